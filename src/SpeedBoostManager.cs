/*
 * Turns mouse presses on this object into speed boosts: pressing starts the speedometer's booster,
 * and releasing stops it.
 */
using UnityEngine;
using System.Collections;

public class SpeedBoostManager : MonoBehaviour {

	public SpeedoMeter Obj_SpeedoMeter_script;

	private bool timenotCome;

	public void Awake () {
		// The scene reset calls this again, so no boost carries over into a restarted level.
		Obj_SpeedoMeter_script.StopInvokingSpeedBooster();
	}

	public void Start () {
		
	}
	
	void Update () {}

	void OnMouseDown() {
		Obj_SpeedoMeter_script.StartInvokingSppedBooster();
	}

	void OnMouseUp() {
		Obj_SpeedoMeter_script.StopInvokingSpeedBooster();
	}

	IEnumerator isTimeApplicableforBooster() {
		yield return new WaitForSeconds(2);
		timenotCome = true;
	}
}
