/*
 * Runs the loading scene against a local ads portal that serves ads.json on a free port. It checks
 * the ad data handed to the ad singletons, the images loaded from the portal, a blank for an image
 * that fails, and the cached answer once the portal is gone.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using AISX;
using AISX.Ads;
using UnityEngine;
using Xunit;

public class AdPortalTests : GameTest {
	readonly HttpListener portal;
	readonly string address;

	/// <summary>
	/// Binding a TcpListener to port 0 lets the system pick a free port; it is stopped at once so
	/// the HttpListener can take that port.
	/// </summary>
	public AdPortalTests() {
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		address = "http://127.0.0.1:" + port;
		portal = AdPortal.Start(port, Path.Combine(Paths.Root, "stubs", "AdPortal", "ads.json"));
		// This runs after GameTest's constructor, so it replaces the default address, where
		// nothing answers, with this test's portal.
		Environment.SetEnvironmentVariable(PRIDALINHttpClient.PortalSetting, address);
	}

	public override void Dispose() {
		portal.Close();
		base.Dispose();
	}

	[Fact]
	public void LoadingSceneReadsThePortalAndLoadsTheMenu() {
		Play("wait 0.5");

		WebData wd = WebData.instance;
		Assert.Equal(4, wd.homeAdType);
		ImagePopUpData start = (ImagePopUpData)wd.OtherAds[WebData._START];
		// The texture names carry the portal's own address because the portal replaces {portal} in
		// its POST answer; AdsDataTests parses the raw file and sees the literal text.
		Assert.Equal(address + "/start_popup.png", Assert.Single(start.textures).name);
		DoublePopupData home = (DoublePopupData)wd.OtherAds[WebData._HOME];
		Assert.Equal(new[] { address + "/icon_cityrider.png", address + "/icon_truckrider.png" }, home.textures.Select(t => t.name));
		Assert.Same(wd.bannerData, PRIDALINAdmanager.Instance.bannerData);
		Assert.Same(wd.interstitialData, PRIDALINAdmanager.Instance.interstitialData);
		Assert.Same(wd.bannerData, PRIDALINBannerAd.Instance.data);
		Assert.Same(wd.interstitialData, PRIDALINInterstitialAd.Instance.data);
		Assert.Single(wd.interstitialData.textures);
		Assert.Same(wd.moreButtonData, MoreButtonManager.instance.moreData);

		string cached;
		Assert.True(Caching.tryGetCachedResponse(out cached));
		Assert.Contains(address + "/banner.png", cached);
		Play("wait 2");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void AnImageThatFailsToLoadLeavesABlankInItsPlace() {
		Play("wait 0.5");
		ImagePopUpData popup = new ImagePopUpData();
		popup.imageUrls.Add(address + "/missing.png");
		popup.imageUrls.Add(address + "/banner.png");
		bool loaded = false;
		popup.onImagePopUpLoaded = () => loaded = true;
		WebData.instance.StartCoroutine(popup.loadPopupTextures());
		Play("wait 0.5");
		Assert.True(loaded);
		Assert.Equal(new[] { "black", address + "/banner.png" }, popup.textures.Select(t => t.name));
	}

	[Fact]
	public void WithThePortalGoneTheCachedAnswerIsUsed() {
		Play("wait 0.5");
		// With the portal closed and the engine restarted on the same prefs folder, the game is
		// expected to use the answer cached during the first load.
		portal.Close();
		Engine.Reset();
		PlayerPrefs.UseFolder(prefsFolder);

		Play("wait 0.5");
		Assert.Contains("Loaded from cache", Log);
		Assert.Equal(4, WebData.instance.homeAdType);
		Assert.Same(WebData.instance.bannerData, PRIDALINAdmanager.Instance.bannerData);

		Engine.Reset();
		// An empty subfolder stands for a new player with no cache; Dispose's recursive delete
		// removes it with prefsFolder. Without portal or cache, homeAdType stays 0 but the menu
		// loads.
		PlayerPrefs.UseFolder(Path.Combine(prefsFolder, "new player"));
		Play("wait 2.1");
		Assert.Equal(0, WebData.instance.homeAdType);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
