using UnityEngine;

public class PlayAreaResetter : MonoBehaviour
{
	#region PUBLIC Variables

	public static bool isLevelAlreadyLoaded = false;

	//Every objects which will be required to be reset...

	//scripts
	public AICarManager Obj_AICarManager_Script;
	public MissionManager Obj_MissionManager_Script;
	public SpeedBoostManager Obj_SpeedBoostManager_Script;
	public UIHandeler Obj_UIHandeler_Script;
	public Done_PlayerController Obj_Done_PlayerController_Script;
	public LevelGenerator Obj_LevelGenerator_Script;
	public SpeedoMeter Obj_SpeedoMeter_Script;

	#endregion

	void Awake() {
		isLevelAlreadyLoaded = false;
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Reset_Whole_Scene() {
		//set active the PlayerController
		Obj_Done_PlayerController_Script.enabled = true;
		Obj_Done_PlayerController_Script.Awake();

		//Restart LevelGeneration
		Obj_LevelGenerator_Script.Awake ();

		//Calling all the dependent scripts to Awake and Start. This will make them refresh with the Currect level data
		Obj_SpeedBoostManager_Script.Awake();
		Obj_SpeedBoostManager_Script.Start();

		Obj_AICarManager_Script.Start();
		Obj_MissionManager_Script.Start();
		Obj_UIHandeler_Script.Start();

		Obj_LevelGenerator_Script.Start();

		Obj_SpeedoMeter_Script.Start();
	}
}
