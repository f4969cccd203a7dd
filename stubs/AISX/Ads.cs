// Stand-ins for the maker's ad and promotion SDK (AISX.Ads, AISX.Promotion and the PRIDALIN classes):
// they log and keep what they are handed and show nothing. PRIDALINHttpClient really posts, through WWW,
// to the ads portal that the AD_PORTAL_URL setting names (by default the stand-in portal on this machine).
using System;
using System.Collections;
using UnityEngine;

namespace AISX {

	public class PRIDALINHttpClient {
		public const string PortalSetting = "AD_PORTAL_URL";
		public const string DefaultPortal = "http://127.0.0.1:8989";
		readonly string url;
		byte[] data;

		// The portal address the game names is replaced by the setting's; the path is kept.
		public PRIDALINHttpClient(string url) {
			string portal = Environment.GetEnvironmentVariable(PortalSetting);
			this.url = (string.IsNullOrEmpty(portal) ? DefaultPortal : portal).TrimEnd('/') + new Uri(url).AbsolutePath;
		}

		public void SendData(byte[] data) { this.data = data; }

		public void GetResponse(Action<WWW, bool> onResponse) { CallBackDelay.Instance.StartCoroutine(Respond(onResponse)); }

		IEnumerator Respond(Action<WWW, bool> onResponse) {
			WWW www = new WWW(url, data);
			yield return www;
			onResponse(www, www.error == null);
		}
	}
}

namespace AISX.Ads {

	public class PRIDALINAdmanager {
		public static readonly PRIDALINAdmanager Instance = new PRIDALINAdmanager();
		public BannerAdData bannerData;
		public InterstitialAdData interstitialData;
		public bool isBannerShown;
		public int interstitialsAsked;

		public void Init(BannerAdData banner, InterstitialAdData interstitial) {
			bannerData = banner;
			interstitialData = interstitial;
			isBannerShown = true;
			Debug.Log("Ads: banner type " + banner.adType + ", interstitial type " + interstitial.AdType);
		}

		public void ShowInterstitial() {
			interstitialsAsked++;
			Debug.Log("Ads: interstitial asked for");
		}

		public void HideBannerAd() {
			isBannerShown = false;
			Debug.Log("Ads: banner hidden");
		}
	}

	public class PRIDALINInterstitialAd {
		public static readonly PRIDALINInterstitialAd Instance = new PRIDALINInterstitialAd();
		public InterstitialAdData data;
		public void Init(InterstitialAdData data) { this.data = data; }
	}

	public class PRIDALINBannerAd {
		public static readonly PRIDALINBannerAd Instance = new PRIDALINBannerAd();
		public BannerAdData data;
		public void Init(BannerAdData data) { this.data = data; }
	}
}

namespace AISX.Promotion {

	public class AISPromotionExtraConfig {
		public static readonly AISPromotionExtraConfig Instance = new AISPromotionExtraConfig();
		public AudioClip clickSound;
		public float volume;

		public void SetConfig(AudioClip clickSound, float volume) {
			this.clickSound = clickSound;
			this.volume = volume;
		}
	}
}

public class MoreButtonManager {
	public static readonly MoreButtonManager instance = new MoreButtonManager();
	public MoreData moreData;
	public int opened;

	public void LoadMoreData() {
		moreData = WebData.instance.getMoreButtonData();
		Debug.Log("More games: " + moreData.moreElements.Count + " games, " + moreData.moreBannerElements.Count + " banners");
	}

	public void OnMoreClicked() {
		opened++;
		Debug.Log("More games asked for");
	}
}

public static class PRIDALINExitPopupInteraction {
	public static bool isHomeView;

	public static void HomeViewStarted() {
		isHomeView = true;
		Debug.Log("Home view started");
	}

	public static void HomeViewEnded() {
		isHomeView = false;
		Debug.Log("Home view ended");
	}
}

public static class PRIDALINPromotionContants {
	public static string bundleID = "com.example.ridergame";
}

// No Android device here: there is no device id.
public class PRIDALINAndroidProcedures {
	public static readonly PRIDALINAndroidProcedures Instance = new PRIDALINAndroidProcedures();
	public string GetDeviceID() { return null; }
}
