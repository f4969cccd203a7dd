/*
 * Serializable alert settings: colors and texts for the header, body and buttons, plus link
 * fields.
 */
using UnityEngine;
using System;

[Serializable()]
public class AlertData : OtherAdData{
	//content table data
	public Color buttonColor;
	public Color buttonTextColor;
	public string buttonYesText;
	public string buttonNoText;
	
	public Color headerColor;
	public Color headerTextColor;
	
	public Color backGroundColor;
	public Color backGroundTextColor;
	
	public string gameName;
	public string package;
	public string backGroundMessage;
	public string url;
	
	//header data
	public string headerText;
	
	/// <summary>
	/// Splits on commas; a part ending "_0" sets the No text, "_1" the Yes text, suffix dropped:
	/// "Later_0,Go_1" gives No "Later", Yes "Go". Other parts are skipped.
	/// </summary>
	public void setButtonText(string text)
	{
		string[] splits = text.Split(',');
		for(int i=0;i<splits.Length;i++)
		{
			if(splits[i].EndsWith("_0"))
			{
				buttonNoText = splits[i].Substring(0,splits[i].Length - 2);
			}
			else if(splits[i].EndsWith("_1"))
			{
				buttonYesText = splits[i].Substring(0,splits[i].Length - 2);
			}
		}
	}
}
