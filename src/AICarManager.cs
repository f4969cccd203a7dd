/*
 * Keeps a pool of police cars and, on a repeating timer, moves the first inactive one to the
 * manager's position and activates it. Spawning pauses while game time is 0 or after an accident,
 * but the timer keeps running.
 */
using UnityEngine;
using System.Collections.Generic;

public class AICarManager : MonoBehaviour {

	public float policeCarSpwanTime = 2f;

	public GameObject[] PoliceCarPool;

	public Dictionary<Transform, AiCarBehaviour> transToAICarDiction = new Dictionary<Transform, AiCarBehaviour>();

	/// <summary>
	/// −1 marks "not yet recorded". The first Start stores the configured interval, and later Start
	/// calls restore it.
	/// </summary>
	float startSpwanTime = -1;

	public void Start () {
		if (startSpwanTime < 0)
			startSpwanTime = policeCarSpwanTime;
		policeCarSpwanTime = startSpwanTime;

		for (int i = 0; i < PoliceCarPool.Length; i++)
			PoliceCarPool[i].SetActive(false);

		// Cancelling first keeps a repeated Start from running two spawn chains.
		CancelInvoke("spawnPoliceCar");
		Invoke("spawnPoliceCar", policeCarSpwanTime);
	}

	void spawnPoliceCar () {
		if (UIHandeler.GOD_TIME != 0 && !UIHandeler.isDoneAccident) {
			for (int i = 0; i < PoliceCarPool.Length; i++) {
				// If every car is already active, nothing spawns this round.
				if (!PoliceCarPool[i].activeSelf) {
					PoliceCarPool[i].transform.position = transform.position;
					PoliceCarPool[i].SetActive(true);
					break;
				}
			}
		}
		Invoke("spawnPoliceCar", policeCarSpwanTime);
	}

	public void despawnPoliceCar (GameObject policeCar) {
		policeCar.SetActive(false);
	}
}
