/*
 * Holds the global time factor and accident flag; Start resets them to running and no accident.
 */
using UnityEngine;

public class UIHandeler : MonoBehaviour {

	public static float GOD_TIME = 1;

	public static bool isDoneAccident;

	public void Start () {
		GOD_TIME = 1;
		isDoneAccident = false;
	}
}
