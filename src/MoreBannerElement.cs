/*
 * Serializable record with one public URL string and no behaviour.
 */
using System;

[Serializable()]
public class MoreBannerElement {

	public string url;
}
