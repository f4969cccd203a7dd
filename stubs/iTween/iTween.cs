// Stand-in for iTween: ShakePosition moves the object by random offsets within the amount for the
// given time, then puts it back.
using System.Collections;
using UnityEngine;

public class iTween {
	public static void ShakePosition(GameObject target, Vector3 amount, float time) {
		AISX.CallBackDelay.Instance.StartCoroutine(Shake(target.transform, amount, time));
	}

	static IEnumerator Shake(Transform target, Vector3 amount, float time) {
		Vector3 start = target.localPosition;
		for (float elapsed = 0; elapsed < time && target; elapsed += Time.deltaTime) {
			target.localPosition = start + Vector3.Scale(amount, new Vector3(Random.value * 2 - 1, Random.value * 2 - 1, Random.value * 2 - 1));
			yield return null;
		}
		if (target)
			target.localPosition = start;
	}
}
