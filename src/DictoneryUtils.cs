/*
 * Reads typed values from a parsed JSON object: a missing key or null value gives a null string,
 * and a missing, null or non-integer value gives -999 as an int.
 */
using System;
using System.Collections.Generic;

public class DictoneryUtils
{
	public static string tryGetString(Dictionary<string,object> Dict,string key)
	{
		object val = null;
		if(Dict.TryGetValue(key,out val))
			return val == null ? null : val.ToString();
		return null;
	}
	
	public static int tryGetInt(Dictionary<string,object> Dict,string key)
	{
		object val = null;
		if(Dict.TryGetValue(key,out val))
		{
			int i = 0;
			if(val != null && Int32.TryParse(val.ToString(),out i))
				return i;
			return -999;
		}
		return -999;
	}
}
