/*
 * Holds the double popup's colours, texts and ads. Loading clears the image URL list, refills it
 * from each ad's icon, then runs the shared texture loader.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable()]
public class DoublePopupData : ImagePopUpData {

	public Color buttonColor;
	public Color headerColor;
	public Color buttonTextColor;

	public string headerText;
	public string buttonText;

	public List<DoublePopupAd> ads = new List<DoublePopupAd>();

	public IEnumerator loadDoublePopupTetxures()
	{
		imageUrls.Clear();
		foreach (DoublePopupAd ad in ads)
			imageUrls.Add(ad.iconUrl);
		return loadPopupTextures();
	}
}
