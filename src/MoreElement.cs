/*
 * Serializable record of one listed game: name, package, icon, store link, texture.
 */
using System;
using UnityEngine;

[Serializable()]
public class MoreElement
{
	public string iconUrl;
	
	public string GameName;
	
	public string package;
	
	public string storeUrl;
	
	public Texture texture;
}
