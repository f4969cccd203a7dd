/*
 * Scales the object up while the mouse hovers over it and back down when the mouse leaves, using
 * Animation2D with the inspector curve and speed.
 */
using UnityEngine;
using AISX;

public class MouseOverEffectCode : MonoBehaviour 
{
	public	PRIDALINAnimationCurve ScaleCurve;
	public  float             speed_ScaleUpDown;
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnMouseEnter()
	{
		// Only the enlarging animation checks InputX.enabled; the shrink in OnMouseExit runs
		// regardless.
		if(InputX.enabled)
			Animation2D.DoAnimate (transform, new Vector3 (5.553901f, 1.088496f, 1.246075f), Animation2D.AnimationMode.LocalScale,false, 0, ScaleCurve, speed_ScaleUpDown, new Vector3 (1, 1, 1));

	}

	void OnMouseExit()
	{
		Animation2D.DoAnimate (transform, new Vector3 (4.763789f, 0.933644f, 1.068805f), Animation2D.AnimationMode.LocalScale,false, 0, ScaleCurve, speed_ScaleUpDown, new Vector3 (1, 1, 1));
	}
}
