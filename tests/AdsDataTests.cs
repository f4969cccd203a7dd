/*
 * Checks the ads parsing and saved-value helpers directly, without starting the game:
 * WebData.Parse on the raw ads.json, the AlertData button text, DictoneryUtils lookups, defaults
 * written at menu start and the cached portal answer.
 */
using System.Collections.Generic;
using System.IO;
using AISX;
using UnityEngine;
using Xunit;

public class AdsDataTests : GameTest {
	/// <summary>
	/// Reads the file as it is, so URLs keep the literal {portal} that the running portal would
	/// replace with its address.
	/// </summary>
	static string PortalAnswer() {
		return File.ReadAllText(Path.Combine(Paths.Root, "stubs", "AdPortal", "ads.json"));
	}

	[Fact]
	public void ParseFillsEachDisplayTypeAndPopupKind() {
		WebData wd = new GameObject("WebData").AddComponent<WebData>();
		// The test gives WebData an empty OtherAds for Parse to fill with the exit, start and home
		// popups.
		wd.OtherAds = new Dictionary<string, object>();

		WebData.Parse(PortalAnswer(), wd);

		Assert.Equal(2, wd.bannerData.adType);
		Assert.Equal(1, wd.interstitialData.AdType);
		Assert.True(wd.interstitialData.loadFirstTime);
		Assert.Equal(30000, wd.interstitialData.refreshRate);

		Assert.Equal(1, wd.exitAdType);
		AlertData exit = (AlertData)wd.OtherAds[WebData._EXIT];
		Assert.Equal("Install", exit.buttonYesText);
		Assert.Equal("Later", exit.buttonNoText);
		Assert.Equal("Truck Rider", exit.gameName);
		Assert.Equal("https://store.example/truckrider", exit.url);
		Assert.Equal(1f, exit.buttonColor.r);
		// Colour channels are expected as 0–255 values divided by 255: 128 gives about 0.502,
		// compared to four decimal places.
		Assert.Equal(128 / 255f, exit.buttonColor.g, 4);
		Assert.Equal(0f, exit.buttonColor.b);

		Assert.Equal("{portal}/more_background.png", wd.moreButtonData.bgUrl);
		Assert.Equal(new[] { "{portal}/more_image.png" }, wd.moreButtonData.urls);
		Assert.Equal("More Games", wd.moreButtonData.headerText);
		Assert.Equal(204 / 255f, wd.moreButtonData.bgTextColor.g, 4);
		MoreElement game = Assert.Single(wd.moreButtonData.moreElements);
		Assert.Equal("com.example.cityrider", game.package);
		Assert.Equal("{portal}/more_banner.png", Assert.Single(wd.moreButtonData.moreBannerElements).url);

		Assert.Equal(2, wd.gameStartAdType);
		ImagePopUpData start = (ImagePopUpData)wd.OtherAds[WebData._START];
		Assert.Equal(new[] { "{portal}/start_popup.png" }, start.imageUrls);

		Assert.Equal(4, wd.homeAdType);
		DoublePopupData home = (DoublePopupData)wd.OtherAds[WebData._HOME];
		Assert.Equal("Our games", home.headerText);
		Assert.Equal(1f, home.headerColor.b);
		Assert.Equal(new[] { "City Rider", "Truck Rider" }, home.ads.ConvertAll(a => a.gamename));

		PRIDALINBanner banner = Assert.Single(wd.bannerData.banners);
		Assert.Equal(15000, banner.IntervalMiliseconds);
		Assert.Equal("{portal}/interstitial.png", Assert.Single(wd.interstitialData.interstitials).imageUrl);
	}

	[Fact]
	public void ButtonTextSplitsIntoYesAndNo() {
		AlertData alert = new AlertData { buttonYesText = "Yes", buttonNoText = "No" };
		// The suffix picks the button: Later_0 sets the No text and Get it_1 the Yes text. Close
		// has no suffix and leaves both texts as they were.
		alert.setButtonText("Later_0,Get it_1");
		Assert.Equal("Get it", alert.buttonYesText);
		Assert.Equal("Later", alert.buttonNoText);

		alert.setButtonText("Close");
		Assert.Equal("Get it", alert.buttonYesText);
		Assert.Equal("Later", alert.buttonNoText);
	}

	[Fact]
	public void MissingOrUnreadableKeysReadAsNothing() {
		Dictionary<string, object> dict = new Dictionary<string, object> { { "AdsType", "two" }, { "Url", 5L }, { "IntervalMiliseconds", null } };
		// -999 is expected alike for a missing key, a string that isn't a number and a null value.
		// tryGetString turns the long 5 into "5" and gives null for a missing key.
		Assert.Equal(-999, DictoneryUtils.tryGetInt(dict, "DisplayType"));
		Assert.Equal(-999, DictoneryUtils.tryGetInt(dict, "AdsType"));
		Assert.Equal(-999, DictoneryUtils.tryGetInt(dict, "IntervalMiliseconds"));
		Assert.Null(DictoneryUtils.tryGetString(dict, "HeaderText"));
		Assert.Equal("5", DictoneryUtils.tryGetString(dict, "Url"));
	}

	[Fact]
	public void UnreadableSavedValueGetsItsDefault() {
		MainScreenCamHandler menu = new GameObject("Menu").AddComponent<MainScreenCamHandler>();
		menu.Start_CapCoinsValue = 2500;
		// "lots" fails PlayerPrefsX.GetInt's integer parse, so it reads as missing and start-up
		// writes Start_CapCoinsValue, 2500. The readable 0 for isSoundOn is kept.
		PlayerPrefs.SetString("AvailabelCapsCounter", "lots");
		PlayerPrefsX.SetInt("isSoundOn", 0);

		menu.setPlayerPrefsX_At_Start();

		int value;
		Assert.True(PlayerPrefsX.GetInt("AvailabelCapsCounter", out value));
		Assert.Equal(2500, value);
		Assert.True(PlayerPrefsX.GetInt("isSoundOn", out value));
		Assert.Equal(0, value);
	}

	[Fact]
	public void CachedResponseOutlivesAReloadOfThePreferences() {
		string cached;
		// False first shows the fresh folder holds no cached answer. UseFolder on the same folder
		// then re-reads the prefs, and the answer is still expected there.
		Assert.False(Caching.tryGetCachedResponse(out cached));

		Caching.CacheResponse("[{\"DisplayType\": 0}]");
		PlayerPrefs.UseFolder(prefsFolder);

		Assert.True(Caching.tryGetCachedResponse(out cached));
		Assert.Equal("[{\"DisplayType\": 0}]", cached);
	}
}
