/*
 * Serializable description of one advertised game, with its icon, name, link and package.
 */
using System;

[Serializable()]
public class DoublePopupAd {

	public string iconUrl;

	public string gamename;

	public string url;

	public string package;
}
