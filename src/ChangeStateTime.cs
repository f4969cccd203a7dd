/*
 * Plays an Animator state named Stunt_<n>, where n is random from 1 to Total_Stunts or the fixed
 * Stunt_Value.
 */
using UnityEngine;

public class ChangeStateTime : MonoBehaviour {

	public int Total_Stunts = 3;

	public int Stunt_Value = 1;

	public void Do_Stunts () {
		GetComponent<Animator>().Play("Stunt_" + Random.Range(1, Total_Stunts + 1));
	}

	public void Do_Stunt_By_Value () {
		GetComponent<Animator>().Play("Stunt_" + Stunt_Value);
	}
}
