/*
 * Serializable record pairing a store URL with an image URL, and nothing more.
 */
using System;

[Serializable()]
public class PRIDALINInterstitial {

	public string storeURL;

	public string imageUrl;
}
