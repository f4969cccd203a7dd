/*
 * Adds banners while keeping the banner, image URL and store URL lists in step. Loading installs
 * the banner callback and then runs the shared texture loader.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable()]
public class BannerAdData : ImagePopUpData {

	public int adType;

	public List<PRIDALINBanner> banners = new List<PRIDALINBanner>();

	public OnImagePopUpLoaded onPRIDALINBannerLoaded;

	public void AddBanner(PRIDALINBanner banner)
	{
		banners.Add(banner);
		imageUrls.Add(banner.BannerAdUrl);
		urls.Add(banner.StoreURL);
	}

	public IEnumerator LoadPRIDALINBannerTextures()
	{
		onImagePopUpLoaded = onPRIDALINBannerLoaded;
		return loadPopupTextures();
	}
}
