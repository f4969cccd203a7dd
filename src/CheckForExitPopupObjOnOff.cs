/*
 * Static flag mirrors whether this component is enabled; it reads true even before any instance
 * runs.
 */
using UnityEngine;

public class CheckForExitPopupObjOnOff : MonoBehaviour {
	
	public static bool isExitPopupOn = true;
	
	void Start()
	{
		isExitPopupOn = true;
	}
	
	void OnEnable()
	{
		isExitPopupOn = true;	
	}
	
	void OnDisable()
	{
		isExitPopupOn = false;	
	}
}
