/*
 * Moves the player forward, scaled by the global time factor, and stops when paused or after an
 * accident. Touching a wall tagged LevelGeneration_Wall asks the level generator to continue the
 * road.
 */
using UnityEngine;

public class Done_PlayerController : MonoBehaviour {

	public static float speed_forwardMove;

	public LevelGenerator Obj_LevelGenerator_Script;

	Vector3 startPosition;
	bool InitCalled;

	/// <summary>
	/// The first Awake records the start position; later calls put the player back there.
	/// </summary>
	public void Awake () {
		if (!InitCalled) {
			InitCalled = true;
			startPosition = transform.position;
		}
		transform.position = startPosition;
	}

	void Update () {
		if (UIHandeler.GOD_TIME == 0 || UIHandeler.isDoneAccident) {
			return;
		}
		transform.Translate(Vector3.forward * Time.deltaTime * speed_forwardMove * UIHandeler.GOD_TIME);
	}

	void OnTriggerEnter (Collider LevelCube) {
		if (LevelCube.CompareTag("LevelGeneration_Wall")) {
			Obj_LevelGenerator_Script.generateLevel_DuringGamePlay(LevelCube.transform);
		}
	}
}
