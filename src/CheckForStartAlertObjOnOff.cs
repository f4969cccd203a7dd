/*
 * Static flag mirrors whether this component is enabled; it reads true even before any instance
 * runs.
 */
using UnityEngine;

public class CheckForStartAlertObjOnOff : MonoBehaviour {
	
	public static bool isAlertPopupOn = true;
	
	void Start()
	{
		isAlertPopupOn = true;
	}
	
	void OnEnable()
	{
		isAlertPopupOn = true;	
	}
	
	void OnDisable()
	{
		isAlertPopupOn = false;	
	}
}
