/*
 * Drives the main menu through typed commands (clicks, keys, hovers and waits) and checks the
 * screens shown, the prefs saved, and the texts and textures set. Prefs written before Play are
 * read when the menu starts. Prefs written later count from the next click that reads them.
 * Counters on the ad and promotion singletons are read before acting and compared against that
 * value.
 */
using AISX;
using AISX.Ads;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {
	// The menu loads after 2 s of game time and takes input 2 s later.
	const string Ready = "wait 4.5";

	/// <summary>
	/// Find prefers an active object, so this returns the shown handler even if an inactive object
	/// has the same name.
	/// </summary>
	static MainScreenCamHandler Menu { get { return Get<MainScreenCamHandler>("MainScreenCamHandler"); } }

	static int Caps { get { return Pref("AvailabelCapsCounter"); } }

	[Fact]
	public void FirstStartSavesDefaultsAndShowsThem() {
		Play(Ready);

		Assert.Equal("MainMenu", Application.loadedLevelName);
		// Re-reading the prefs folder shows the defaults were saved, not only held: 2500 caps, 3
		// boost tanks, map 2 open and map 3 locked.
		PlayerPrefs.UseFolder(prefsFolder);
		Assert.Equal(2500, Caps);
		Assert.Equal(3, Pref("AvailabelGasBoostCounter"));
		Assert.Equal(1, Pref("IsMap_2_Unlocked"));
		Assert.Equal(0, Pref("IsMap_3_Unlocked"));
		Assert.Equal("2500", Text("Text_capIndicatorTexts_1"));
		Assert.Equal("3", Text("Text_BoostTanksAvilable_Indicator"));
		Assert.Equal("750", Text("Text_CharacterPurchasePriceIndicatorTexts_1"));
		Assert.True(Active("Rider_1"));
		Assert.False(Active("Rider_2"));
		// No hover has happened yet, so the button is expected at its default scale.
		Assert.Equal(Menu.Obj_Button_LetsRide_DefaultTransform.x, Find("Button_GoRide").transform.localScale.x, 4);
		Assert.NotEqual(0f, Find("Truck").transform.position.x);
		Assert.StartsWith("Stunt_", Get<Animator>("Rider_1").state);
	}

	[Fact]
	public void StartAppliesTheSavedRiderOutfitsSoundAndTheme() {
		// These are set before Play so start-up reads them. Indexes are zero-based, so favourite 3
		// shows Rider_4 and map 1 shows Map_1_Theme_2. Outfit counter 2 picks
		// Textures_Characters[3], and player 2's bike counter 2 picks Harley texture 4.
		PlayerPrefsX.SetInt("My_current_Favorite_Player_prefs", 3);
		PlayerPrefsX.SetInt("My_Player_1_Cloths_Counter_prefs", 2);
		PlayerPrefsX.SetInt("My_Player_2_Bike_Counter_prefs", 2);
		PlayerPrefsX.SetInt("isSoundOn", 0);
		PlayerPrefsX.SetInt("My_current_Favorite_Map_prefs", 1);

		Play(Ready);

		Assert.True(Active("Rider_4"));
		Assert.False(Active("Rider_1"));
		Assert.Same(Menu.Textures_Characters[3], Menu.Materails_Characters[0].mainTexture);
		Assert.Same(Menu.Textures_Characters_Bike_Harley[4], Menu.Materails_Characters_Bike[1].mainTexture);
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Active("Map_1_Theme_2"));
		Assert.False(Active("Map_1_Theme_1"));
	}

	[Fact]
	public void ScreensOpenAndReturn() {
		// The check counts from this value, so earlier interstitial requests don't affect it.
		int interstitials = PRIDALINAdmanager.Instance.interstitialsAsked;
		Play(Ready, "click Button_GoRide", "wait 2.5");
		Assert.True(Active("Button_Arcade"));
		Assert.True(Active("Button_LoadTheme_1"));
		Assert.False(Active("Button_GoRide"));
		Assert.Equal(interstitials + 1, PRIDALINAdmanager.Instance.interstitialsAsked);

		Play("key Escape", "wait 2.5");
		Assert.True(Active("Button_GoRide"));
		Assert.False(Active("Button_Arcade"));

		Play("click Button_Characters", "wait 2.5");
		Assert.True(Active("Button_Character_1"));
		// Next brings in the set starting at character 6 and hides character 1; Previous brings
		// character 1 back.
		Play("click Button_Next", "wait 1");
		Assert.True(Active("Button_Character_6"));
		Assert.False(Active("Button_Character_1"));
		Play("click Button_Previous", "wait 1.5");
		Assert.True(Active("Button_Character_1"));

		Play("click Button_Back_FromCloseLook", "wait 2.5");
		Assert.False(Active("Button_Character_1"));
		Assert.True(Active("Button_GoRide"));
	}

	[Fact]
	public void TitleRiderAndCameraKeysAnswer() {
		Play(Ready);
		// The clip and, further down, the animator state are cleared first, so the asserts prove
		// the clicks set them again.
		Menu.AudioSource_PlayerVocal.clip = null;
		Play("click TitleObject");
		Assert.Same(Menu.clip_PlayeVocal[4], Menu.AudioSource_PlayerVocal.clip);

		Get<Animator>("Rider_1").state = null;
		Play("click GameObject");
		Assert.StartsWith("Stunt_", Get<Animator>("Rider_1").state);

		Play("key A");
		Assert.False(Menu.OBJ_TRUCK_RandomMovement.enabled);
		Play("key B");
		Assert.True(Menu.OBJ_TRUCK_RandomMovement.enabled);
	}

	[Fact]
	public void LockedRiderIsBoughtWithCaps() {
		Play(Ready, "click Button_Characters", "wait 2.5", "click Button_Character_2");
		Assert.True(Active("Button_CloseLook_UnlockCharacter_2"));
		Play("click Button_CloseLook_UnlockCharacter_2");
		Assert.True(Active("PopUp_Buy_Player_2"));
		// The locked rider costs 500, so buying from 2500 leaves 2000. Favourite indexes are
		// zero-based: 0 for character 1 and 1 for character 2.
		Assert.Equal("500", Text("PopUp_Buy_Player_2"));

		Play("click Button_Yes_Buy_Player_2");
		Assert.False(Active("PopUp_Buy_Player_2"));
		Assert.Equal(2000, Caps);
		Assert.Equal(1, Pref("IsCharacter_2_Unlocked"));
		Assert.Equal("2000", Text("Text_capIndicatorTexts_0"));

		Play("click Button_Character_1");
		Assert.Equal(0, Pref("My_current_Favorite_Player_prefs"));
		Play("click Button_Character_2");
		Assert.Equal(1, Pref("My_current_Favorite_Player_prefs"));
		Assert.True(Active("Rider_2"));
	}

	[Fact]
	public void TooFewCapsBuyNoRider() {
		// 400 caps is under the 500 price, so the not-enough popup opens instead of the buy popup
		// and nothing is spent.
		PlayerPrefsX.SetInt("AvailabelCapsCounter", 400);
		Play(Ready, "click Button_Characters", "wait 2.5", "click Button_Character_2", "click Button_CloseLook_UnlockCharacter_2");
		Assert.True(Active("PopUp_NotEnoughGasCaps"));
		Assert.False(Active("PopUp_Buy_Player_2"));

		Play("click Button_No_BuyMoreGasCaps");
		Assert.False(Active("PopUp_NotEnoughGasCaps"));
		Assert.Equal(400, Caps);
		Assert.Equal(0, Pref("IsCharacter_2_Unlocked"));
	}

	[Fact]
	public void OutfitAndBikePaintToggleAndAreSaved() {
		Play(Ready, "click Button_Characters", "wait 2.5", "click Button_CloseLook_ChangePlayerCloths");
		// Each click toggles the outfit counter between 2 and 1: counter 2 shows
		// Textures_Characters[3] and counter 1 shows Textures_Characters[1]. Player 1's bike uses
		// the HCBR textures, index 4 for counter 2.
		Assert.Equal(2, Pref("My_Player_1_Cloths_Counter_prefs"));
		Assert.Same(Menu.Textures_Characters[3], Menu.Materails_Characters[0].mainTexture);
		Play("click Button_CloseLook_ChangePlayerCloths");
		Assert.Equal(1, Pref("My_Player_1_Cloths_Counter_prefs"));
		Assert.Same(Menu.Textures_Characters[1], Menu.Materails_Characters[0].mainTexture);

		Play("click Button_CloseLook_ChangeBikeColor");
		Assert.Equal(2, Pref("My_Player_1_Bike_Counter_prefs"));
		Assert.Same(Menu.Textures_Characters_Bike_HCBR[4], Menu.Materails_Characters_Bike[0].mainTexture);
	}

	[Fact]
	public void BoostTanksAreBoughtWithCaps() {
		// Two Next pages reach the boost shop. Ten tanks cost 100, so 3 + 10 = 13 tanks and 2500 -
		// 100 = 2400 caps. Later, 50 caps can't pay for 100 tanks.
		Play(Ready, "click Button_Characters", "wait 2.5", "click Button_Next", "wait 1", "click Button_Next", "wait 1", "click Button_Boost_10");
		Assert.True(Active("PopUp_Buy_10Boosts"));
		Assert.Equal("100", Text("PopUp_Buy_10Boosts"));
		Play("click Button_Yes_Buy_10Boosts");
		Assert.Equal(13, Pref("AvailabelGasBoostCounter"));
		Assert.Equal(2400, Caps);
		Assert.Equal("13", Text("Text_BoostTanksAvilable_Indicator"));

		PlayerPrefsX.SetInt("AvailabelCapsCounter", 50);
		Play("click Button_Boost_100");
		Assert.True(Active("PopUp_NotEnoughGasCaps"));
		Assert.False(Active("PopUp_Buy_100Boosts"));
		Assert.Equal(13, Pref("AvailabelGasBoostCounter"));
	}

	[Fact]
	public void MapThemesSelectAndLockedOnesAreBought() {
		// Theme 2 is map index 1. Theme 4 costs 4000, more than the 2500 caps, so Yes opens the
		// in-app purchase popup and changes nothing. Theme 3 leaves 500, so it costs 2000.
		Play(Ready, "click Button_GoRide", "wait 2.5", "click Button_LoadTheme_2");
		Assert.Equal(1, Pref("My_current_Favorite_Map_prefs"));
		Assert.True(Active("Map_1_Theme_2"));
		Assert.False(Active("Map_1_Theme_1"));

		Play("click Button_LoadTheme_4");
		Assert.True(Active("PopUp_Buy_Map_4"));
		Assert.Equal("4000", Text("PopUp_Buy_Map_4"));
		Play("click Button_Yes_Buy_Map_4");
		Assert.True(Active("PopUp_InAppPurchase"));
		Assert.Equal(0, Pref("IsMap_4_Unlocked"));
		Assert.Equal(2500, Caps);
		Play("click Button_ClosePurchasePopup");
		Assert.True(Active("Button_Arcade"));

		Play("click Button_LoadTheme_3", "click Button_No_Buy_Map_3");
		Assert.True(Active("Map_1_Theme_2"));
		Play("click Button_LoadTheme_3", "click Button_Yes_Buy_Map_3");
		Assert.Equal(1, Pref("IsMap_3_Unlocked"));
		Assert.Equal(500, Caps);
		Assert.Equal(2, Pref("My_current_Favorite_Map_prefs"));
		Assert.True(Active("Map_1_Theme_3"));
	}

	[Fact]
	public void SoundTogglesAndIsSaved() {
		Play(Ready, "click Button_SoundToggler");
		Assert.Equal(0, Pref("isSoundOn"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("Texture_SoundOff", Get<Renderer>("Button_SoundToggler_Image").material.mainTexture.name);
		Play("click Button_SoundToggler");
		Assert.Equal(1, Pref("isSoundOn"));
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void TitleFollowsTheChosenLanguage() {
		Play(Ready);
		Assert.True(Active("Title_English"));
		Assert.False(Active("Title_French"));

		// Language_French is the entry the language menu builds for French. Choosing it hides the
		// whole menu, so Language_German is inactive too, and the choice is saved.
		Play("click Button_MultiLanguage", "click Language_French");
		Assert.True(Active("Title_French"));
		Assert.False(Active("Title_English"));
		Assert.False(Active("Language_German"));
		PlayerPrefs.UseFolder(prefsFolder);
		Assert.Equal(Language.French, PRIDALINLocalizationController.GetSelectedLanguage);
	}

	[Fact]
	public void FugitiveSavesTheRiderAndModeAndLoadsTheRide() {
		PlayerPrefsX.SetInt("My_current_Favorite_Player_prefs", 2);
		// Fugitive shows the loading panel and sets the mode flag, with the favourite rider left
		// at 2; Level_1 loads 1.1 s later.
		Play(Ready, "click Button_GoRide", "wait 2.5", "click Button_Fugitive");
		Assert.True(Active("Obj_LodingPerent"));
		Assert.True(MainScreenCamHandler.is_fugitiveMode_Selected);
		Assert.Equal(2, Pref("My_current_Favorite_Player_prefs"));
		Play("wait 1.1");
		Assert.Equal("Level_1", Application.loadedLevelName);
	}

	[Fact]
	public void HoverMoreGamesAndNextRider() {
		Play(Ready, "hover Button_GoRide", "wait 0.5");
		// Hovering scales the Lets Ride button to 5.553901; moving the hover to another button
		// brings it to 4.763789.
		Assert.Equal(5.553901f, Find("Button_GoRide").transform.localScale.x, 4);
		Play("hover Button_Characters", "wait 0.5");
		Assert.Equal(4.763789f, Find("Button_GoRide").transform.localScale.x, 4);

		int opened = MoreButtonManager.instance.opened;
		PRIDALINAdmanager.Instance.isBannerShown = true;
		Play("click Button_AIS_More");
		Assert.Equal(opened + 1, MoreButtonManager.instance.opened);
		Assert.False(PRIDALINAdmanager.Instance.isBannerShown);

		CharacterSelectionManager selection = Get<CharacterSelectionManager>("CharacterSelectionManager");
		selection.changePlayer();
		Assert.True(Active("Rider_2"));
		Assert.False(Active("Rider_1"));
		// One call moved Rider_1 to Rider_2. Seven more make eight calls in all and wrap back to
		// Rider_1, so the cycle holds eight riders.
		for (int i = 0; i < 7; i++)
			selection.changePlayer();
		Assert.True(Active("Rider_1"));
		Assert.False(Active("Rider_8"));
	}

	[Fact]
	public void EscapeClosesEachScreenAndPopup() {
		Play(Ready, "click Button_GoRide", "wait 2.5", "click Button_LoadTheme_3", "key Escape");
		Assert.False(Active("PopUp_Buy_Map_3"));
		Assert.True(Active("Button_Arcade"));
		// 10 caps can't pay the 2000 for theme 3, so Yes opens the in-app popup. Escape closes it
		// and keeps the map screen; a further Escape returns to the main menu.
		PlayerPrefsX.SetInt("AvailabelCapsCounter", 10);
		Play("click Button_LoadTheme_3", "click Button_Yes_Buy_Map_3", "key Escape");
		Assert.False(Active("PopUp_InAppPurchase"));
		Assert.True(Active("Button_Arcade"));
		Play("key Escape", "wait 2.5");
		Assert.True(Active("Button_GoRide"));

		// On the rider screen, Escape likewise closes the not-enough popup, the buy popup at 5000
		// caps and the boost popups. A last Escape leaves the close-look screen.
		Play("click Button_Characters", "wait 2.5", "click Button_Character_3", "click Button_CloseLook_UnlockCharacter_3", "key Escape");
		Assert.False(Active("PopUp_NotEnoughGasCaps"));
		PlayerPrefsX.SetInt("AvailabelCapsCounter", 5000);
		Play("click Button_CloseLook_UnlockCharacter_3", "key Escape");
		Assert.False(Active("PopUp_Buy_Player_3"));
		Play("click Button_Next", "wait 1", "click Button_Next", "wait 1", "click Button_Boost_10", "key Escape");
		Assert.False(Active("PopUp_Buy_10Boosts"));
		PlayerPrefsX.SetInt("AvailabelCapsCounter", 0);
		Play("click Button_Boost_10", "key Escape");
		Assert.False(Active("PopUp_NotEnoughGasCaps"));
		Play("key Escape", "wait 2.5");
		Assert.False(Active("CloseLook_LowerUI"));
		Assert.True(Active("Button_GoRide"));
	}
}
