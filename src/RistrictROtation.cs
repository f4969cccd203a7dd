/*
 * Each frame, places this object at the target's x, a fixed y, and the target's z plus OffSet_Z,
 * facing straight down with only the target's yaw.
 */
using UnityEngine;

public class RistrictROtation : MonoBehaviour {

	Vector3 tempPosition , tempRotation;
	public float default_Y;
    public float OffSet_Z;
    public Transform  Target;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        tempPosition = Target.position;
        
		tempPosition.y = default_Y;
        tempPosition.z += OffSet_Z;
        tempRotation = Target.eulerAngles;

		transform.position = tempPosition;

        transform.eulerAngles = new Vector3(90, tempRotation.y, 0);

    }
}
