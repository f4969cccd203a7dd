/*
 * Serializable data for a more-items screen: image URLs, element and banner lists, and background
 * and header settings.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[Serializable()]
public class MoreData
{
	public List<string> urls;
	
	public string bgUrl;
	
	public List<MoreElement> moreElements;
	
	public List<MoreBannerElement> moreBannerElements;
	
	public string headerText;
	
	public Color bgTextColor;
	
	/// <summary>
	/// Creates the lists so the Add methods work at once; only AddMoreImage skips null.
	/// </summary>
	public MoreData()
	{
		urls = new List<string>();
		moreElements = new List<MoreElement>();
		moreBannerElements = new List<MoreBannerElement>();
	}
	
	public void AddMoreImage(string url)
	{
		if(url!=null)
			urls.Add(url);
	}
	
	public void AddMoreElememt(MoreElement el)
	{
		moreElements.Add(el);
	}
	
	public void AddMoreBannerElement(MoreBannerElement el)
	{
		moreBannerElements.Add(el);
	}
}
