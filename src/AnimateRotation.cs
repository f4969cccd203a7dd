/*
 * Turns its object about the x axis by differenceVar degrees per second, except when paused or
 * after an accident.
 */
using UnityEngine;

public class AnimateRotation : MonoBehaviour {

	public static float differenceVar;

	void Update () {
		if (UIHandeler.GOD_TIME == 0 || UIHandeler.isDoneAccident) {
			return;
		}
		transform.Rotate(Vector3.right * Time.deltaTime * differenceVar);
	}
}
