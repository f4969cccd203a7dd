/*
 * Stores the last web response in PlayerPrefs, where it outlives the program, and keeps downloaded
 * images keyed by URL. An empty stored response counts as none.
 */
using UnityEngine;
using System.Collections.Generic;

public class Caching
{
	const string ResponseKey = "Cached_WebData_Response";

	/// <summary>
	/// Images live only in memory and are gone when the program exits.
	/// </summary>
	static Dictionary<string, Texture2D> images = new Dictionary<string, Texture2D>();

	public static void CacheResponse(string response)
	{
		PlayerPrefs.SetString(ResponseKey, response);
		PlayerPrefs.Save();
	}

	public static bool tryGetCachedResponse(out string response)
	{
		response = PlayerPrefs.GetString(ResponseKey);
		return !string.IsNullOrEmpty(response);
	}

	public static void Cache(string url, Texture2D texture)
	{
		// Caching the same URL again replaces the stored texture.
		images[url] = texture;
	}

	public static bool tryGetCachedImage(string url, out Texture2D texture)
	{
		return images.TryGetValue(url, out texture);
	}
}
