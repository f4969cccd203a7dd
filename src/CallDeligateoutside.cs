/*
 * Adds a subtracting handler to DaligateDemo's shared delegate, then invokes every handler with 5
 * and 3.
 */
using UnityEngine;

public class CallDeligateoutside : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void mat()
	{
		Debug.Log ("Mat Called");
		DaligateDemo.Instance.obj_Delegate += (f1, f2) =>
		{
			Debug.Log ("Sub : " + (f1 - f2));
		};
		DaligateDemo.Instance.obj_Delegate (5, 3);
	}
}
