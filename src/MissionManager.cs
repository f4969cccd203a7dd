/*
 * Runs a rotating set of five missions whose state lives in PlayerPrefs, read and written through
 * PlayerPrefsX. Start decides whether a new mission is due. UpdateMission then picks one and
 * raises its target, and GenerateMission shows its indicator and starts a once-per-second poller.
 * Each poller compares a SpeedoMeter counter with the target loaded into a Counter_ field. Once
 * the target is met it calls MissionCompletionEvent, which adds the reward to the caps total and
 * sets the completed flag so the next Start rolls a new mission. Every read uses the shared
 * prefs_IntData fields as out targets, so a value must be used before the next GetInt overwrites
 * it.
 */
using UnityEngine;
using AISX;
public class MissionManager : MonoBehaviour
{
	#region Private Variables

	/// <summary>
	/// Scratch target for every PlayerPrefsX.GetInt out parameter in this class. Each read
	/// overwrites it, so each branch uses it right after its own GetInt.
	/// </summary>
	int prefs_IntData;
	/// <summary>
	/// Extra scratch slots, used only by MissionCompletionEvent to hold the caps total and the
	/// reward alongside prefs_IntData.
	/// </summary>
	int prefs_IntData_1;
	int prefs_IntData_2;

	#endregion

	#region PUBLIC Variables

	//PLAYER REF SCRIPTS
	public SpeedoMeter Obj_SpeedoMeter_Script;

	//GAMEOBJECTS
	public GameObject[] Obj_MissionIndicator;

	//TRANSFORMS
	public Transform Transform_MissionIndicator_UP;
	/// <summary>
	/// Indicators are first placed at the UP marker, then animated to this marker's localPosition
	/// and back to UP's localPosition.
	/// </summary>
	public Transform Transform_MissionIndicator_Down;

	//MESHES
	public TextMesh Text_Mission_Indicator_Kilometer;
	/// <summary>
	/// Each label shows its mission's target as read from PlayerPrefs, turned into text with
	/// string.Empty + value.
	/// </summary>
	public TextMesh Text_Mission_Indicator_CloseCalls;
	public TextMesh Text_Mission_Indicator_BoostCaps;
	public TextMesh Text_Mission_Indicator_CloseCallsHighScore;
	/// <summary>
	/// Shows the reward granted by the latest completion, prefixed with "+".
	/// </summary>
	public TextMesh Text_Mission_Indicator_RewardValue;

	//ANYMATION CURVES
	public PRIDALINAnimationCurve Curve_MissionObjectAnimation;

	//CHECKS
	int Counter_Mission_2_Kilometer;
	/// <summary>
	/// Like Counter_Mission_2_Kilometer, these targets are filled by GenerateMission and read every
	/// second by the matching check method.
	/// </summary>
	int Counter_Mission_3_CloseCalls;
	int Counter_Mission_4_BoostCaps;
	/// <summary>
	/// Mission 5 compares against this value with a strict &gt;, so the stored high score must be
	/// beaten, not matched.
	/// </summary>
	int Counter_Mission_5_CloseCallsHighScore;

	#endregion

	#region LOCAL Functions

	/// <summary>
	/// Start is public because PlayAreaResetter.Reset_Whole_Scene calls it again, which reruns the
	/// whole mission choice.
	/// </summary>
	public void Start () {
		RandomMissionManager();

	}

	void Update () {
	
	}

	/// <summary>
	/// Reads isCurrentMissionCompleted. If it is missing or unreadable, 1 is stored and nothing is
	/// shown this time. A value of 1 rolls a new mission, and any other value replays the stored
	/// one.
	/// </summary>
	void RandomMissionManager() {
		#region INITIAL RESETTING

		// Hides every indicator, including the completion one at index 5, before any mission is
		// shown.
		for (int i = 0; i < Obj_MissionIndicator.Length; ++i)
			Obj_MissionIndicator[i].SetActive(false);

		#endregion

		#region ACTUAL MAIN CODE

		// On a first run the flag starts as 1, so the next Start, not this one, rolls and shows
		// the first mission.
		if (!PlayerPrefs.HasKey ("isCurrentMissionCompleted") || !PlayerPrefsX.GetInt("isCurrentMissionCompleted", out prefs_IntData)) {
			PlayerPrefsX.SetInt("isCurrentMissionCompleted", 1);
			PlayerPrefsX.Save();
		}
		else if (PlayerPrefsX.GetInt("isCurrentMissionCompleted", out prefs_IntData)) {
			if (prefs_IntData == 1) {
				// The flag is cleared before rolling, so this mission is only replaced after
				// MissionCompletionEvent sets it back to 1.
				PlayerPrefsX.SetInt("isCurrentMissionCompleted", 0);
				UpdateMission();
				// This Save persists the cleared flag together with the values UpdateMission
				// wrote, since UpdateMission saves only on a few first-run branches.
				PlayerPrefsX.Save();
				// GenerateMission must run after UpdateMission because it reads the
				// Current_Mission_Counter just written.
				GenerateMission();
			}
			else {
				// An unfinished mission is shown again with its stored target, which is not
				// raised.
				GenerateMission();
			}
		}

		#endregion
	}

	/// <summary>
	/// Random.Range with ints excludes the upper bound, so the first roll is 1 to 5.
	/// </summary>
	void UpdateMission() {
		int nextMission = Random.Range(1, 6);

		// Mission 5 is kept only if the high score for the selected mode is nonzero. Otherwise the
		// key is created as 0 if missing, and the roll is redone over 1 to 4.
		if (nextMission == 5) {
			if (!MainScreenCamHandler.is_fugitiveMode_Selected) {
				if (!PlayerPrefs.HasKey("Arcade_HighScore_1") || !PlayerPrefsX.GetInt("Arcade_HighScore_1", out prefs_IntData)) {
					PlayerPrefsX.SetInt("Arcade_HighScore_1", 0);
					PlayerPrefsX.Save();
					nextMission = Random.Range(1, 5);
				}
				else {
					if (PlayerPrefsX.GetInt("Arcade_HighScore_1", out prefs_IntData)) {
						if (prefs_IntData == 0)
							nextMission = Random.Range(1, 5);
					}
				}
			}
			else {
				if (!PlayerPrefs.HasKey("Fugitive_HighScore_1") || !PlayerPrefsX.GetInt("Fugitive_HighScore_1", out prefs_IntData)) {
					PlayerPrefsX.SetInt("Fugitive_HighScore_1", 0);
					PlayerPrefsX.Save();
					nextMission = Random.Range(1, 5);
				}
				else {
					if (PlayerPrefsX.GetInt("Fugitive_HighScore_1", out prefs_IntData)) {
						if (prefs_IntData == 0)
							nextMission = Random.Range(1, 5);
					}
				}
			}
		}

		// Stores the chosen number. Cases 2 to 4 also raise that mission's target each time it is
		// picked.
		switch (nextMission) {
			case 1:
				PlayerPrefsX.SetInt("Current_Mission_Counter", 1);
				break;

			case 2:
				PlayerPrefsX.SetInt("Current_Mission_Counter", 2);
				// The distance target starts at 2 and then grows by 1 to 3 per pick; a stored 4
				// with a roll of 2 becomes 6.
				if (!PlayerPrefs.HasKey("Mission_Counter_KM") || !PlayerPrefsX.GetInt("Mission_Counter_KM", out prefs_IntData)) {
					PlayerPrefsX.SetInt("Mission_Counter_KM", 2);
				}
				else {
					if (PlayerPrefsX.GetInt("Mission_Counter_KM", out prefs_IntData)) {
						prefs_IntData += Random.Range(1, 4);
						PlayerPrefsX.SetInt("Mission_Counter_KM", prefs_IntData);
					}
				}
				break;

			case 3:
				PlayerPrefsX.SetInt("Current_Mission_Counter", 3);
				// The close-call target starts at 10 and then grows by 10 to 16 per pick; a stored
				// 10 with a roll of 13 becomes 23.
				if (!PlayerPrefs.HasKey("Mission_Counter_CloseCalls") || !PlayerPrefsX.GetInt("Mission_Counter_CloseCalls", out prefs_IntData)) {
					PlayerPrefsX.SetInt("Mission_Counter_CloseCalls", 10);
				}
				else {
					if (PlayerPrefsX.GetInt("Mission_Counter_CloseCalls", out prefs_IntData)) {
						prefs_IntData += Random.Range(10, 17);
						PlayerPrefsX.SetInt("Mission_Counter_CloseCalls", prefs_IntData);
					}
				}
				break;

			case 4:
				PlayerPrefsX.SetInt("Current_Mission_Counter", 4);
				// The boost-cap target starts at 25 and then grows by 25 to 34 per pick.
				if (!PlayerPrefs.HasKey("Mission_Counter_BoostCaps") || !PlayerPrefsX.GetInt("Mission_Counter_BoostCaps", out prefs_IntData)) {
					PlayerPrefsX.SetInt("Mission_Counter_BoostCaps", 25);
					PlayerPrefsX.Save();
				}
				else {
					if (PlayerPrefsX.GetInt("Mission_Counter_BoostCaps", out prefs_IntData)) {
						prefs_IntData += Random.Range(25, 35);
						PlayerPrefsX.SetInt("Mission_Counter_BoostCaps", prefs_IntData);
					}
				}
				break;

			// No target is stored; GenerateMission uses the current high score as the target.
			case 5:
				PlayerPrefsX.SetInt("Current_Mission_Counter", 5);
				break;
		}
	}

	/// <summary>
	/// If Current_Mission_Counter is missing or unreadable, 1 is stored and nothing is shown.
	/// Stored values outside 1 to 5 show nothing and start no poller.
	/// </summary>
	void GenerateMission() {
		if (!PlayerPrefs.HasKey("Current_Mission_Counter") || !PlayerPrefsX.GetInt("Current_Mission_Counter", out prefs_IntData)) {
			PlayerPrefsX.SetInt("Current_Mission_Counter", 1);
			PlayerPrefsX.Save();
		}
		else {
			if (PlayerPrefsX.GetInt("Current_Mission_Counter", out prefs_IntData)) {
				// The cases reuse prefs_IntData for their own reads, which is harmless because the
				// switch value has already been taken.
				switch (prefs_IntData) {
					case 1:
						// Each case places its indicator at UP, activates it, queues the move down
						// and back, and hides the other four. Obj_MissionIndicator needs five
						// entries here and a sixth for MissionCompletionEvent.
						Obj_MissionIndicator[0].transform.position = Transform_MissionIndicator_UP.position;
						Obj_MissionIndicator[0].SetActive(true);
						Animation2D.DoAnimate (Obj_MissionIndicator[0].transform, Transform_MissionIndicator_Down.localPosition,
							                  Animation2D.AnimationMode.LocalPosition, false, 1.0f, 
							                  Curve_MissionObjectAnimation, 0.5f, new Vector3(1f, 1f, 1f));
						Animation2D.DoAnimate (Obj_MissionIndicator[0].transform, Transform_MissionIndicator_UP.localPosition,
							                  Animation2D.AnimationMode.LocalPosition, false, 4.0f, 
							                  Curve_MissionObjectAnimation, 0.5f, new Vector3(1f, 1f, 1f));

						// Mission 1 starts no poller. It completes only when something else calls
						// check_Mission_1_ReachMaximumSpeed.
						Obj_MissionIndicator[1].SetActive(false);
						Obj_MissionIndicator[2].SetActive(false);
						Obj_MissionIndicator[3].SetActive(false);
						Obj_MissionIndicator[4].SetActive(false);
						break;

					case 2:
						// The target goes into both the label and the counter field, and the
						// default 2 matches UpdateMission's starting value.
						if (!PlayerPrefs.HasKey("Mission_Counter_KM") || !PlayerPrefsX.GetInt("Mission_Counter_KM", out prefs_IntData)) {
							PlayerPrefsX.SetInt("Mission_Counter_KM", 2);
							Text_Mission_Indicator_Kilometer.text = "2";
							Counter_Mission_2_Kilometer = 2;
							PlayerPrefsX.Save();
						}
						else {
							if (PlayerPrefsX.GetInt("Mission_Counter_KM", out prefs_IntData)) {
								Text_Mission_Indicator_Kilometer.text =  string.Empty + prefs_IntData;
								Counter_Mission_2_Kilometer = prefs_IntData;
							}
						}

						Obj_MissionIndicator[1].transform.position = Transform_MissionIndicator_UP.position;
						Obj_MissionIndicator[1].SetActive(true);
						Animation2D.DoAnimate (Obj_MissionIndicator[1].transform, Transform_MissionIndicator_Down.localPosition,
							Animation2D.AnimationMode.LocalPosition, false, 1.0f, 
							Curve_MissionObjectAnimation, 0.5f, new Vector3(1f, 1f, 1f));
						Animation2D.DoAnimate (Obj_MissionIndicator[1].transform, Transform_MissionIndicator_UP.localPosition,
							Animation2D.AnimationMode.LocalPosition, false, 4.0f, 
							Curve_MissionObjectAnimation, 0.5f, new Vector3(1f, 1f, 1f));


						Obj_MissionIndicator[0].SetActive(false);
						Obj_MissionIndicator[2].SetActive(false);
						Obj_MissionIndicator[3].SetActive(false);
						Obj_MissionIndicator[4].SetActive(false);
						
						// Polls every second after a one-second delay. The check cancels this
						// repeat by the same method-name string, so the names must stay in step.
						InvokeRepeating("check_Mission_2_DriveN_KM" , 1f, 1f);
						break;

					case 3:
						if (!PlayerPrefs.HasKey("Mission_Counter_CloseCalls") || !PlayerPrefsX.GetInt("Mission_Counter_CloseCalls", out prefs_IntData)) {
							PlayerPrefsX.SetInt("Mission_Counter_CloseCalls", 10);
							Text_Mission_Indicator_CloseCalls.text = "10";
							Counter_Mission_3_CloseCalls = 10;
							PlayerPrefsX.Save();
						}
						else {
							if (PlayerPrefsX.GetInt("Mission_Counter_CloseCalls", out prefs_IntData)) {
								Text_Mission_Indicator_CloseCalls.text =  string.Empty + prefs_IntData;
								Counter_Mission_3_CloseCalls = prefs_IntData;
							}
						}

						Obj_MissionIndicator[2].transform.position = Transform_MissionIndicator_UP.position;
						Obj_MissionIndicator[2].SetActive(true);
						Animation2D.DoAnimate (Obj_MissionIndicator[2].transform, Transform_MissionIndicator_Down.localPosition,
							Animation2D.AnimationMode.LocalPosition, false, 1.0f, 
							Curve_MissionObjectAnimation, 0.5f, new Vector3(1f, 1f, 1f));
						Animation2D.DoAnimate (Obj_MissionIndicator[2].transform, Transform_MissionIndicator_UP.localPosition,
							Animation2D.AnimationMode.LocalPosition, false, 4.0f, 
							Curve_MissionObjectAnimation, 0.5f, new Vector3(1f, 1f, 1f));


						Obj_MissionIndicator[0].SetActive(false);
						Obj_MissionIndicator[1].SetActive(false);
						Obj_MissionIndicator[3].SetActive(false);
						Obj_MissionIndicator[4].SetActive(false);
						
						// Same polling pattern, comparing CloseCallsCounter with the close-call
						// target.
						InvokeRepeating("check_Mission_3_MakeNCloseCalls" , 1f, 1f);
						break;

					case 4:
						if (!PlayerPrefs.HasKey("Mission_Counter_BoostCaps") || !PlayerPrefsX.GetInt("Mission_Counter_BoostCaps", out prefs_IntData)) {
							PlayerPrefsX.SetInt("Mission_Counter_BoostCaps", 25);
							Text_Mission_Indicator_BoostCaps.text = "25";
							Counter_Mission_4_BoostCaps = 25;
							PlayerPrefsX.Save();
						}
						else {
							if (PlayerPrefsX.GetInt("Mission_Counter_BoostCaps", out prefs_IntData)) {
								Text_Mission_Indicator_BoostCaps.text =  string.Empty + prefs_IntData;
								Counter_Mission_4_BoostCaps = prefs_IntData;
							}
						}

						Obj_MissionIndicator[3].transform.position = Transform_MissionIndicator_UP.position;
						Obj_MissionIndicator[3].SetActive(true);
						Animation2D.DoAnimate (Obj_MissionIndicator[3].transform, Transform_MissionIndicator_Down.localPosition,
							Animation2D.AnimationMode.LocalPosition, false, 1.0f, 
							Curve_MissionObjectAnimation, 0.5f, new Vector3(1f, 1f, 1f));
						Animation2D.DoAnimate (Obj_MissionIndicator[3].transform, Transform_MissionIndicator_UP.localPosition,
							Animation2D.AnimationMode.LocalPosition, false, 4.0f, 
							Curve_MissionObjectAnimation, 0.5f, new Vector3(1f, 1f, 1f));


						Obj_MissionIndicator[0].SetActive(false);
						Obj_MissionIndicator[1].SetActive(false);
						Obj_MissionIndicator[2].SetActive(false);
						Obj_MissionIndicator[4].SetActive(false);
						
						// Same polling pattern, comparing CapEarnedCounter with the boost-cap
						// target.
						InvokeRepeating("check_Mission_4_GetNBoostCaps" , 1f, 1f);
						break;

					case 5:
						
						Obj_MissionIndicator[4].transform.position = Transform_MissionIndicator_UP.position;
						Obj_MissionIndicator[4].SetActive(true);
						Animation2D.DoAnimate (Obj_MissionIndicator[4].transform, Transform_MissionIndicator_Down.localPosition,
						                      Animation2D.AnimationMode.LocalPosition, false, 1.0f, 
						                      Curve_MissionObjectAnimation, 0.5f, new Vector3(1f, 1f, 1f));
						Animation2D.DoAnimate (Obj_MissionIndicator[4].transform, Transform_MissionIndicator_UP.localPosition,
						                      Animation2D.AnimationMode.LocalPosition, false, 4.0f, 
						                      Curve_MissionObjectAnimation, 0.5f, new Vector3(1f, 1f, 1f));

						Obj_MissionIndicator[0].SetActive(false);
						Obj_MissionIndicator[1].SetActive(false);
						Obj_MissionIndicator[2].SetActive(false);
						Obj_MissionIndicator[3].SetActive(false);

						// The target is the stored high score of the mode selected on the main
						// screen, arcade or fugitive.
						if (!MainScreenCamHandler.is_fugitiveMode_Selected) {
							if (!PlayerPrefs.HasKey("Arcade_HighScore_1") || !PlayerPrefsX.GetInt("Arcade_HighScore_1", out prefs_IntData)) {
								PlayerPrefsX.SetInt("Arcade_HighScore_1", 0);
								Text_Mission_Indicator_CloseCallsHighScore.text = "0";
								Counter_Mission_5_CloseCallsHighScore = 0;
								PlayerPrefsX.Save();
							}
							else {
								if (PlayerPrefsX.GetInt("Arcade_HighScore_1", out prefs_IntData)) {
									Counter_Mission_5_CloseCallsHighScore = prefs_IntData;
									Text_Mission_Indicator_CloseCallsHighScore.text = string.Empty + prefs_IntData;
								}
							}
						}
						else {
							if (!PlayerPrefs.HasKey("Fugitive_HighScore_1") || !PlayerPrefsX.GetInt("Fugitive_HighScore_1", out prefs_IntData)) {
								PlayerPrefsX.SetInt("Fugitive_HighScore_1", 0);
								Text_Mission_Indicator_CloseCallsHighScore.text = "0";
								Counter_Mission_5_CloseCallsHighScore = 0;
								PlayerPrefsX.Save();
							}
							else {
								if (PlayerPrefsX.GetInt("Fugitive_HighScore_1", out prefs_IntData)) {
									Counter_Mission_5_CloseCallsHighScore = prefs_IntData;
									Text_Mission_Indicator_CloseCallsHighScore.text = string.Empty + prefs_IntData;
								}
							}
						}

						// Same polling pattern, with the strict comparison against the high score.
						InvokeRepeating("check_Mission_5_BeatCloseCallHighScore", 1f, 1f);
						break;
				}
			}
		}
	}

	/// <summary>
	/// Returns the stored mission number, or 1 after storing that default when the key is missing
	/// or unreadable. It returns 0 if the second read fails.
	/// </summary>
	int FetchCurrentMissionCounter() {
		int tempCurrentMission = 0;
		if (!PlayerPrefs.HasKey("Current_Mission_Counter") || !PlayerPrefsX.GetInt("Current_Mission_Counter", out prefs_IntData)) {
			PlayerPrefsX.SetInt("Current_Mission_Counter", 1);
			PlayerPrefsX.Save();
			tempCurrentMission = 1;
		}
		else {
			if (PlayerPrefsX.GetInt("Current_Mission_Counter", out prefs_IntData)) {
				tempCurrentMission = prefs_IntData;
			}
		}

		return tempCurrentMission;
	}

	#endregion

	#region BELOW ARE THE CHECKINNG CONDITIONS

	/// <summary>
	/// This is the only check with no target; it completes as soon as it is called while mission 1
	/// is current.
	/// </summary>
	public void check_Mission_1_ReachMaximumSpeed() {
		if (FetchCurrentMissionCounter() == 1) {
			MissionCompletionEvent();
		}
	}

	public void check_Mission_2_DriveN_KM() {
		// The guard makes a poll left over from another mission do nothing. Each check cancels its
		// own repeat before MissionCompletionEvent, so the reward is paid once per run.
		if (FetchCurrentMissionCounter() == 2) {
			// DistanceCovered is compared with the distance target loaded by GenerateMission.
			if (Obj_SpeedoMeter_Script.DistanceCovered >= Counter_Mission_2_Kilometer) {
				CancelInvoke("check_Mission_2_DriveN_KM");
				MissionCompletionEvent();
			}
		}
	}

	public void check_Mission_3_MakeNCloseCalls() {
		if (FetchCurrentMissionCounter() == 3) {
			if (Obj_SpeedoMeter_Script.CloseCallsCounter >= Counter_Mission_3_CloseCalls) {
				CancelInvoke("check_Mission_3_MakeNCloseCalls");
				MissionCompletionEvent();
			}
		}
	}

	public void check_Mission_4_GetNBoostCaps() {
		if (FetchCurrentMissionCounter() == 4) {
			if (Obj_SpeedoMeter_Script.CapEarnedCounter >= Counter_Mission_4_BoostCaps) {
				CancelInvoke("check_Mission_4_GetNBoostCaps");
				MissionCompletionEvent();
			}
		}
	}

	public void check_Mission_5_BeatCloseCallHighScore() {
		if (FetchCurrentMissionCounter() == 5) {
			// Strict >: with a high score of 12, a count of 13 is needed.
			if (Obj_SpeedoMeter_Script.CloseCallsCounter > Counter_Mission_5_CloseCallsHighScore) {
				CancelInvoke("check_Mission_5_BeatCloseCallHighScore");
				MissionCompletionEvent();
			}
		}
	}

	#endregion

	#region MISSION COMPLETION EVENT

	/// <summary>
	/// Pays the reward into AvailabelCapsCounter and raises the next reward. With a stored reward
	/// of 20 and 100 caps, caps become 120 and the next reward becomes 25 to 34.
	/// </summary>
	void MissionCompletionEvent() {
		if (!PlayerPrefs.HasKey("Current_Mission_RewardValue") || !PlayerPrefsX.GetInt("Current_Mission_RewardValue", out prefs_IntData)) {
			PlayerPrefsX.SetInt("Current_Mission_RewardValue", 20);
			// On the first completion 20 is stored for next time, but 15 is shown and granted now.
			Text_Mission_Indicator_RewardValue.text = "+" + 15;

			if (!PlayerPrefs.HasKey("AvailabelCapsCounter") || !PlayerPrefsX.GetInt("AvailabelCapsCounter", out prefs_IntData_1)) {
				PlayerPrefsX.SetInt("AvailabelCapsCounter", 15);
			}
			else {
				if (PlayerPrefsX.GetInt("AvailabelCapsCounter", out prefs_IntData_2) && PlayerPrefsX.GetInt("Current_Mission_RewardValue", out prefs_IntData_1)) {
					// The reward just read into prefs_IntData_1 is replaced by 15, so the first
					// payout is 15 whatever was read.
					prefs_IntData_1 = 15;
					prefs_IntData_2 += prefs_IntData_1;
					PlayerPrefsX.SetInt("AvailabelCapsCounter", prefs_IntData_2);
				}
			}
		}
		else {
			if (PlayerPrefsX.GetInt("Current_Mission_RewardValue", out prefs_IntData)) {
				Text_Mission_Indicator_RewardValue.text = "+" + prefs_IntData;

				if (!PlayerPrefs.HasKey("AvailabelCapsCounter") || !PlayerPrefsX.GetInt("AvailabelCapsCounter", out prefs_IntData_1)) {
					PlayerPrefsX.SetInt("AvailabelCapsCounter", prefs_IntData);
				}
				else {
					if (PlayerPrefsX.GetInt("AvailabelCapsCounter", out prefs_IntData_2) && PlayerPrefsX.GetInt("Current_Mission_RewardValue", out prefs_IntData_1)) {
						// Adds the reward read before this branch; the value read again into
						// prefs_IntData_1 is replaced by it.
						prefs_IntData_1 = prefs_IntData;
						prefs_IntData_2 += prefs_IntData_1;
						PlayerPrefsX.SetInt("AvailabelCapsCounter", prefs_IntData_2);
					}
				}

				// Random.Range(5, 15) with ints adds 5 to 14 to the reward for the next
				// completion.
				prefs_IntData += Random.Range (5, 15);
				PlayerPrefsX.SetInt("Current_Mission_RewardValue", prefs_IntData);
			}
		}

		// Index 5 is the completion indicator; it is shown while the four mission indicators are
		// hidden.
		Obj_MissionIndicator[5].transform.position = Transform_MissionIndicator_UP.position;
		Obj_MissionIndicator[5].SetActive(true);
		Animation2D.DoAnimate (Obj_MissionIndicator[5].transform, Transform_MissionIndicator_Down.localPosition,
			Animation2D.AnimationMode.LocalPosition, false, 1.0f, 
			Curve_MissionObjectAnimation, 0.5f, new Vector3(1f, 1f, 1f));
		Animation2D.DoAnimate (Obj_MissionIndicator[5].transform, Transform_MissionIndicator_UP.localPosition,
			Animation2D.AnimationMode.LocalPosition, false, 4.0f, 
			Curve_MissionObjectAnimation, 0.5f, new Vector3(1f, 1f, 1f));

		Obj_MissionIndicator[0].SetActive(false);
		Obj_MissionIndicator[1].SetActive(false);
		Obj_MissionIndicator[2].SetActive(false);
		Obj_MissionIndicator[3].SetActive(false);
		Obj_MissionIndicator[4].SetActive(false);

		//Setting the key that mission is completed and now a new mission should come
		PlayerPrefsX.SetInt("isCurrentMissionCompleted", 1);
		// Saving the flag as 1 makes the next Start roll a new mission instead of replaying this
		// one.
		PlayerPrefsX.Save();
	}

	#endregion
}
