using UnityEngine;

/// <summary>
/// This logs Awake and then Start to show the lifecycle order.
/// </summary>
public class StartCheck : MonoBehaviour {

	// Use this for initialization
	void Awake () {

		Debug.Log ("Awake Called!");
	}
	
	void Start () {

		Debug.Log ("Start Called!");
	}

	// Update is called once per frame
	void Update () {
	
	}
}
