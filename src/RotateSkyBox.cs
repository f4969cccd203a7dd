using UnityEngine;

public class RotateSkyBox : MonoBehaviour {

	public float Speed_Rotate;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(Vector3.back * Time.deltaTime * Done_PlayerController.speed_forwardMove * Speed_Rotate);
	}
}
