/*
 * Lazily caches a device ID and reports the store as installed only when that ID has at least
 * three characters.
 */
using UnityEngine;

public class PRIDALINAdMobConstants
{
	static string admobTestID = null;
	public static string AdMobTestDevices
	{
		get{
			if(admobTestID == null)
			{
				
				admobTestID = PRIDALINAndroidProcedures.Instance.GetDeviceID();
			}
			return admobTestID;						
		}	
	}

	public static bool isPRIDALINStoreInstalled
	{
		get
		{
			if(AdMobTestDevices == null || AdMobTestDevices.Length < 3 )
				return false;
			else
				return true;
		}
	}

}
