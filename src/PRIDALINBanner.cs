/*
 * Serializable record of a banner ad URL, a store URL and an integer interval.
 */
using System;

[Serializable()]
public class PRIDALINBanner {

	public string BannerAdUrl;

	public string StoreURL;

	public int IntervalMiliseconds;
}
