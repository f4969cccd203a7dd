/*
 * On start, applies resolution factor 0.8, then logs once after a 20-second delay.
 */
using UnityEngine;
using AISX;
 
public class SetResolution : MonoBehaviour
{
	void Start()
	{
		ScreenX.SetResolutionWithFactor(0.8f, true);
		
		float delay = 20f;
		CallBackDelay.Instance.WaitAndCall(delay,()=>{print("Called After "+delay+" Seconds");});

	}
	
	void Update()
	{
	}

}
