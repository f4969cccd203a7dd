/*
 * Parses a "#RRGGBB"-style hex string into an opaque Unity Color, reading two hex digits per
 * channel through HexToInt.
 */
using System;
using UnityEngine;

public class ColorUtils
{
	public static Color ColorFromHash(string hash)
	{
		Color col = new Color();
		hash = hash.ToUpper();
		// Index starts at 1, so the first character is skipped and the string needs at least seven
		// characters.
		int index = 1;
		
		// Each pair gives 0 to 255, scaled by about 1/255 into 0 to 1: "FF" is 15*16+15=255, times
		// 0.003921569 ≈ 1.0.
		col.r = (HexToInt(hash[index++])*16 + HexToInt(hash[index++]))*0.003921569f;
		col.g = (HexToInt(hash[index++])*16 + HexToInt(hash[index++]))*0.003921569f;
		col.b = (HexToInt(hash[index++])*16 + HexToInt(hash[index++]))*0.003921569f;
		col.a = 1.0f;
		return col;
	}
	
	/// <summary>
	/// Characters outside 0-9 and uppercase A-F return 0, so input is uppercased first.
	/// </summary>
	public static float HexToInt(char hexChar) {
	    switch (hexChar) {
	        case '0':
	            return 0;
	        case '1':
	            return 1;
	        case '2':
	            return 2;
	        case '3':
	            return 3;
	        case '4':
	            return 4;
	        case '5':
	            return 5;
	        case '6':
	            return 6;
	        case '7':
	            return 7;
	        case '8':
	            return 8;
	        case '9':
	            return 9;
	        case 'A':
	            return 10;
	        case 'B':
	            return 11;
	        case 'C':
	            return 12;
	        case 'D':
	            return 13;
	        case 'E':
	            return 14;
	        case 'F':
	            return 15;
	    }
	    return 0;
	}
}
