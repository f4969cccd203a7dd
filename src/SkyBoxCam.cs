using UnityEngine;

/// <summary>
/// Mirrors the rotation of the reference camera from a point far away in x, and moves the fake sky
/// box to that same point.
/// </summary>
public class SkyBoxCam : MonoBehaviour {

	public Transform referenceCam;
	public Transform fakeSkyBox;
	private Vector3 tempVector;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.eulerAngles = referenceCam.eulerAngles;
		tempVector = transform.position;
		// z is pinned to 0 and x is offset by 10000. For example, a reference camera at (50, 3,
		// 200) gives (-9950, 3, 0).
		tempVector.x = referenceCam.position.x - 10000;
		tempVector.y = referenceCam.position.y;
		tempVector.z = 0;
		transform.position = tempVector;

		fakeSkyBox.position = tempVector;
	}
}
