/*
 * Holds a SpeedoMeter reference; Start and Update are empty.
 */
using UnityEngine;

public class CloseCallManager : MonoBehaviour {

    public SpeedoMeter Obj_SpeedoMeter_Script;



	void Start () {
	
	}
	
	void Update () {
	
	}
}
