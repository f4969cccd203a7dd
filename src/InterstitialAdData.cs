/*
 * Describes interstitial ads, with a type, a first-load flag and a refresh rate. Loading installs
 * the interstitial callback before running the shared texture loader.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable()]
public class InterstitialAdData : ImagePopUpData {

	public int AdType;

	public bool loadFirstTime;

	public int refreshRate;

	public List<PRIDALINInterstitial> interstitials = new List<PRIDALINInterstitial>();

	public OnImagePopUpLoaded onPRIDALINInterstitialLoaded;

	/// <summary>
	/// The three lists grow together, so index i in each refers to the same interstitial.
	/// </summary>
	public void AddPRIDALINInterstitial(PRIDALINInterstitial interstitial)
	{
		interstitials.Add(interstitial);
		imageUrls.Add(interstitial.imageUrl);
		urls.Add(interstitial.storeURL);
	}

	public IEnumerator loadInterstitialTextures()
	{
		onImagePopUpLoaded = onPRIDALINInterstitialLoaded;
		return loadPopupTextures();
	}
}
