/*
 * On click, notifies MoreButtonManager, then hides the banner ad.
 */
using UnityEngine;

public class MoreEventHandler : MonoBehaviour {
	public void OnMouseUpAsButton()
	{
		MoreButtonManager.instance.OnMoreClicked();
	   	AISX.Ads.PRIDALINAdmanager.Instance.HideBannerAd();
	}
}
