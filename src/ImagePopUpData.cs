/*
 * Holds one image-popup ad slot as index-aligned lists of image and store URLs, filled one pair
 * per record, plus a coroutine that fetches each image from the cache or the network into textures
 * at the same index and then fires the completion callback.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

[Serializable()]
public class ImagePopUpData {
	
	public delegate void OnImagePopUpLoaded();
	
	public List<Texture> textures;
	
	public int counter = 0;
	
	public List<string> imageUrls;
	public List<string> urls;
	
	public OnImagePopUpLoaded onImagePopUpLoaded;
	
	public ImagePopUpData()
	{
		textures = new List<Texture>();
		urls = new List<string>();
		imageUrls = new List<string>();
		counter = 0;
	}
	
	/// <summary>
	/// Insert at i acts as an append, because the loader fills indices in order starting from an
	/// empty list.
	/// </summary>
	public void AddTexture(int i,Texture t)
	{
		textures.Insert(i,t);
	}
	
	public IEnumerator loadPopupTextures()
	{
		for(int i=0;i<imageUrls.Count;i++)
		{
			var url = imageUrls[i];
			Texture2D t = Texture2D.blackTexture;
			if(Caching.tryGetCachedImage(url,out t)) {
				AddTexture(i, t);
			}
			else
			{
				Debug.Log("Requesting url:"+url);
				WWW getImage = new WWW(url);
				yield return getImage;
				if(getImage.error == null)
				{
					Texture2D tx = getImage.texture;
					AddTexture(i,tx);
					Caching.Cache(url,tx);
				}
				else
					AddTexture(i,Texture2D.blackTexture);
			}
		}
		if(onImagePopUpLoaded != null)
		{
			onImagePopUpLoaded();
		}
	}
}
