/*
 * Runs the menu scene. Clicks are resolved by raycasting from Obj_Camera onto colliders in the
 * world, and the collider name picks the action: open the mode buttons, enter the character
 * close-look view, or load Level_1 in arcade or fugitive mode. Start first seeds any missing
 * PlayerPrefsX keys, then fills the cap and price texts, restores the saved cloth and bike
 * textures, and starts the repeating stunt and horn timers. Each screen change pairs an exit
 * method with an entry method scheduled by Invoke, while the animation helper moves or scales
 * buttons between source and destination transforms. Each transition clears InputX.enabled and a
 * delayed SetOnInput sets it back; every scheduling call cancels the pending one first, so only
 * the latest delay counts.
 */
using UnityEngine;
using System.Collections;
using AISX;
using AISX.Ads;


/// <summary>
/// Holds every menu reference as an inspector field. The static fields below are shared with other
/// scripts and keep their values across scene loads, so Start resets the ones this screen relies
/// on.
/// </summary>
public class MainScreenCamHandler : MonoBehaviour 
{

	/// <summary>
	/// Set to Time.time in Awake, which is the seconds elapsed since the application started at the
	/// moment this menu object loads.
	/// </summary>
	public static float startTime;

	/// <summary>
	/// Static default of true; the PlayerPrefs key "isSoundOn" is seeded separately with 1 in
	/// setPlayerPrefsX_At_Start.
	/// </summary>
	public static bool isSoundOn=true;

	/// <summary>
	/// Shared click gate: Update stops handling mouse-up selections while this is false. Start sets
	/// it back to true each time the scene starts.
	/// </summary>
	public static bool isGuiEnable=true;

	/// <summary>
	/// Update only dispatches button clicks when this is 1; any other value makes tagged clicks do
	/// nothing. Start does not reset it.
	/// </summary>
	public static int CurrentScreenNumber=1;

	/// <summary>
	/// Runs before Start, so startTime is recorded before any menu setup happens.
	/// </summary>
	private void Awake()
	{

		startTime = Time.time;


		// ========================To prevent screen from dimming to off=========
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
	}

	/// <summary>
	/// Written to AvailabelCapsCounter only when that key is absent or unreadable, so an existing
	/// save keeps its count.
	/// </summary>
	public int	Start_CapCoinsValue;

	/// <summary>
	/// Written to AvailabelGasBoostCounter only when that key is absent or unreadable.
	/// </summary>
	public int Start_GasBoostValue;
	
	/// <summary>
	/// Shared out-target for every PlayerPrefsX.GetInt call here. Each read overwrites it, so a
	/// value must be used straight after the read that filled it, as setCapIndicatorTexts does.
	/// </summary>
	int prefs_IntData;
	/// <summary>
	/// Out-target for the single float read in setPlayerPrefsX_At_Start.
	/// </summary>
	float prefs_IntData_Float;
	
	
	
	/// <summary>
	/// Index 0 to 7 of the chosen character. It picks the stunt script in both stunt methods and
	/// the engine clip in setDefaultBikeSound. It is copied to
	/// ButtonHandeler.current_Selected_Player when bunch 1 opens, and written to
	/// My_current_Favorite_Player_prefs before Level_1 loads.
	/// </summary>
	public	int My_current_Favorite_Player;

	/// <summary>
	/// Static, so the choice is still readable after Application.LoadLevel replaces the scene. The
	/// Fugitive button sets it true; Arcade and Start set it false.
	/// </summary>
	public static bool is_fugitiveMode_Selected;

	/// <summary>
	/// Name of the last collider hit on mouse-up. It is recorded before the GUI and input gates are
	/// checked, so it updates even when the click is then ignored.
	/// </summary>
	public string MouseClickObjectName;
	
	/// <summary>
	/// Order matters here. Defaults are seeded before the cap texts and textures read them. The
	/// camera is placed at the far view before EntryToMainScreen animates the main buttons in.
	/// </summary>
	void Start () 
	{
		isOnLetsRideScreen = false;
		// Hides the loading popup and shrinks its animated child to zero, so LoadPlayAreaScene can
		// grow it from nothing.
		Obj_LodingPerent.SetActive(false);

		Obj_LoadingAnimation_Transform.transform.localScale =Vector3.zero;
		
		is_fugitiveMode_Selected=false;

		

		

		setPlayerPrefsX_At_Start();

		setCapIndicatorTexts();


		setCharacterPurchaseTextWithDefinedPriceList();



		isGuiEnable=true;

		// Both background movers run in the far view; setCamFocus_CloseLook later stops the truck.
		OBJ_TRUCK_RandomMovement.enabled=true;

		OBJ_BIKE_RandomMovement.enabled=true;
		

		// Snaps the camera and its focus to the far-view marks, without animating, so the scene
		// opens there.
		Obj_Camera.position=cam_position_1.position;



		Obj_Camera_Focus.position=Focus_position_1.position;
		
		// Resets button scales, hides the Arcade/Fugitive buttons and the second-screen UI, and
		// parks the slide-in buttons at their source marks. EntryToMainScreen then grows the main
		// buttons from 0.01.
		SetButtonToDefaultTransform();
		
		EntryToMainScreen();
		
		
		setDefaultTextureInMaterail();


		setDefaultBikeSound();
		
			// ========================Repeatative process=========================
		
		InvokeRepeating("StuntAtIntraction",0,10);
		
		// The stunt timer fires at once and then every 10 s. This horn timer starts after 1 s and
		// repeats every 15 s.
		InvokeRepeating("play_RandomHornSounds",1,15);


		// Plays vocal clip 4 only if nothing is already playing, so an earlier line is not cut
		// off. clip_PlayeVocal needs at least five entries; the title collider click in Update
		// does the same.
		if(!AudioSource_PlayerVocal.isPlaying)
		{
			AudioSource_PlayerVocal.clip=clip_PlayeVocal[4];
			AudioSource_PlayerVocal.Play();
		}





	}

	/// <summary>
	/// Uses the integer Random.Range, whose upper bound is exclusive, so indices run 0 to Length-1.
	/// PlayClipAtPoint plays the clip once at the focus point without using a scene AudioSource.
	/// clip_HornList must hold at least one clip.
	/// </summary>
	void play_RandomHornSounds()
	{
		int HornNo = Random.Range(0,clip_HornList.Length);
		
		AudioSource.PlayClipAtPoint(clip_HornList[HornNo],Obj_Camera_Focus.position);
	}

	/// <summary>
	/// Keys A and B jump straight to the close and far camera views. Mouse-down hits on the bike
	/// and title objects act at once, while menu buttons react on mouse-up after the gates.
	/// </summary>
	void Update()
	{

		if(InputX.GetKeyUp(KeyCode.A))
		{
			setCamFocus_CloseLook();
		}

		if(InputX.GetKeyUp(KeyCode.B))
		{
			setCamFocus_FarLook();
		}




		// The raycast goes through the camera's Camera component. Hits are matched by collider
		// name, not tag, and skip the isGuiEnable and InputX.enabled gates.
		if(InputX.GetMouseButtonDown(0))
		{
			RaycastHit hitInfo;
            if (Physics.Raycast(Obj_Camera.GetComponent<Camera>().ScreenPointToRay(InputX.mousePosition), out hitInfo))
			{
				if(hitInfo.collider.name=="GameObject")
				{
					// Triggers the same stunt and vocal as the 10-second timer.
					StuntAtIntraction();
				}
				else if(hitInfo.collider.name=="TitleObject")
				{
					if(!AudioSource_PlayerVocal.isPlaying)
					{
					AudioSource_PlayerVocal.clip=clip_PlayeVocal[4];
					AudioSource_PlayerVocal.Play();
					}
				}
			}
		}

		


		// Buttons fire on release, and only when the release ray hits a collider, so dragging off
		// a button before releasing cancels it.
		if(InputX.GetMouseButtonUp(0))
		{
			RaycastHit hitInfo;
            if (Physics.Raycast(Obj_Camera.GetComponent<Camera>().ScreenPointToRay(InputX.mousePosition), out hitInfo))
			{
				MouseClickObjectName=hitInfo.collider.name;

				// return ends Update for this frame; nothing follows this block, so only the
				// button dispatch is skipped.
				if(isGuiEnable==false)
				{
					return;
				}


				if(InputX.enabled==false)
				{
					return;
				}

				// Only colliders tagged MouseOver count as buttons, and only screen 1 has cases.
				// Button_Leaderboard and Button_MultiPlayer just play the UI clip.
				if(hitInfo.collider.tag=="MouseOver")
				{
					switch(CurrentScreenNumber)
					{
				
						case 1:
							if(MouseClickObjectName=="Button_GoRide")
							{
								// Moves to the mode-choice screen, tells the exit-popup class the
								// home view ended, and asks the ad manager singleton for an
								// interstitial. ButtonHandeler.screenCounter becomes 1 here, 2 for
								// close look, and 0 back on main.
								isOnLetsRideScreen = true;
								ExitFrom_MainSreen_To_LetsRide_Screen();


								PRIDALINExitPopupInteraction.HomeViewEnded();

								AudioSource.PlayClipAtPoint(clip_Truck_UI,Obj_Camera_Focus.position);
								
								
								AISX.Ads.PRIDALINAdmanager.Instance.ShowInterstitial();

								ButtonHandeler.screenCounter = 1;
							}
							else if (MouseClickObjectName=="Button_Characters")
							{
								// Opens the close-look view; From_Main_To_Close handles the
								// camera, input and UI timing.
								From_Main_To_Close();
								AudioSource.PlayClipAtPoint(clip_Truck_UI,Obj_Camera_Focus.position);
							}
							else if (MouseClickObjectName=="Button_Leaderboard") 
							{
								AudioSource.PlayClipAtPoint(clip_Truck_UI,Obj_Camera_Focus.position);
							}
							else if (MouseClickObjectName=="Button_Arcade") 
							{
								// Writes My_current_Favorite_Player only when the key already
								// holds a readable int, otherwise 0. The Save runs before the
								// coroutine, so the value is stored before the scene change.
								if (! PlayerPrefs.HasKey ("My_current_Favorite_Player_prefs") || !PlayerPrefsX.GetInt("My_current_Favorite_Player_prefs",out prefs_IntData))
								{
									PlayerPrefsX.SetInt ("My_current_Favorite_Player_prefs", 0);
								}
								else
								{
									PlayerPrefsX.SetInt ("My_current_Favorite_Player_prefs",My_current_Favorite_Player);
								}
								
								PlayerPrefsX.Save();		
								
								is_fugitiveMode_Selected=false;
								
								StartCoroutine("LoadPlayAreaScene");
								
								AudioSource.PlayClipAtPoint(clip_Truck_UI,Obj_Camera_Focus.position);
							}
							else if (MouseClickObjectName=="Button_MultiPlayer") 
							{
								AudioSource.PlayClipAtPoint(clip_Truck_UI,Obj_Camera_Focus.position);
							}
							else if (MouseClickObjectName=="Button_Fugitive") 
							{
								if (! PlayerPrefs.HasKey ("My_current_Favorite_Player_prefs") || !PlayerPrefsX.GetInt("My_current_Favorite_Player_prefs",out prefs_IntData))
								{
									PlayerPrefsX.SetInt ("My_current_Favorite_Player_prefs", 0);
								}
								else
								{
									PlayerPrefsX.SetInt ("My_current_Favorite_Player_prefs",My_current_Favorite_Player);
								}
								
								PlayerPrefsX.Save();		
								
								// Arcade and Fugitive differ only in this flag; both then start
								// the one-second loading sequence.
								is_fugitiveMode_Selected=true;
								
								StartCoroutine("LoadPlayAreaScene");
								AudioSource.PlayClipAtPoint(clip_Truck_UI,Obj_Camera_Focus.position);
							}
							
							break;
						
					}
				}
			}
		}
	}

	/// <summary>
	/// Blocks input, shows the loading popup and grows its child from zero towards scale 2. After
	/// one second of scaled time it re-enables InputX and replaces the scene with Level_1. It is
	/// started by string name, so renaming it still compiles but breaks both StartCoroutine calls.
	/// </summary>
	IEnumerator LoadPlayAreaScene()
	{
		InputX.enabled=false;
		Obj_LodingPerent.SetActive(true);

		Obj_LoadingAnimation_Transform.transform.localScale =Vector3.zero;

		AISX.Animation2D.DoAnimate(Obj_LoadingAnimation_Transform,new Vector3(2f,2f,2f),
		                           AISX.Animation2D.AnimationMode.LocalScale,false,0,LoadingPopupCurve,speed_Loading_PopupAnimation,new Vector3(1,1,1));

		yield return new WaitForSeconds(1f);

		InputX.enabled=true;

		Application.LoadLevel("Level_1");
	}

	/// <summary>
	/// Characters 0, 2, 4 and 7 get the CBR clip; 1, 3, 5 and 6 get the Harly clip. This is the
	/// same split as ChangeStateTime versus ChangeStateTime_FatGuy in the stunt tables. Outside 0–7
	/// the clip is unchanged, but Play still runs. setBikeSoundAtCharacterChangeevent repeats this
	/// table, so keep the two in step.
	/// </summary>
	public void setDefaultBikeSound()
	{

		switch (My_current_Favorite_Player) 
		{
		case 0:
		case 2:
		case 4:
		case 7:
			AudioSource_PlayerBike.clip=clip_Bike_CBR;
			break;
			
		case 1:
		case 3:
		case 5:
		case 6:
			AudioSource_PlayerBike.clip=clip_Bike_Harly;
			break;
		}

		AudioSource_PlayerBike.Play();

	}

	/// <summary>
	/// Same table as setDefaultBikeSound, but for a passed index. For example, no = 5 selects
	/// clip_Bike_Harly and restarts the bike source.
	/// </summary>
	public void setBikeSoundAtCharacterChangeevent(int no)
	{
	
		
		switch (no) 
		{
		case 0:
		case 2:
		case 4:
		case 7:
			AudioSource_PlayerBike.clip=clip_Bike_CBR;
			break;
			
		case 1:
		case 3:
		case 5:
		case 6:
			AudioSource_PlayerBike.clip=clip_Bike_Harly;
			break;
		}

		AudioSource_PlayerBike.Play();
	}

	void StuntAtIntraction()
	{
		// Random.Range(0, Length-1) excludes its upper bound, so with 6 clips it yields 0 to 4.
		// The clip only changes when the vocal source is idle, but the stunt runs regardless.
		int VocalNo = Random.Range(0,clip_PlayeVocal.Length-1);
		
		if(!AudioSource_PlayerVocal.isPlaying)
		{
			AudioSource_PlayerVocal.clip=clip_PlayeVocal[VocalNo];
			AudioSource_PlayerVocal.Play();
		}

		
		
		// Characters 0, 2, 4 and 7 map to ChangeStateTime[0..3]; 1, 3, 5 and 6 map to
		// ChangeStateTime_FatGuy[0..3]. For example, 6 calls FatGuy[3]. Each array needs four
		// entries, and other indices do nothing.
		switch (My_current_Favorite_Player) 
		{
		case 0:
			Obj_Script_ChangeStateTime[0].Do_Stunts();
			break;
			
		case 1:
			Obj_Script_ChangeStateTime_FatGuy[0].Do_Stunts();
			break;

		case 2:
			Obj_Script_ChangeStateTime[1].Do_Stunts();
			break;

		case 3:
			Obj_Script_ChangeStateTime_FatGuy[1].Do_Stunts();
			break;

		case 4:
			Obj_Script_ChangeStateTime[2].Do_Stunts();
			break;

		case 5:
			Obj_Script_ChangeStateTime_FatGuy[2].Do_Stunts();
			break;

		case 6:
			Obj_Script_ChangeStateTime_FatGuy[3].Do_Stunts();
			break;

		case 7:
			Obj_Script_ChangeStateTime[3].Do_Stunts();
			break;
			
		default:
			break;
		}
	}


	/// <summary>
	/// Exit version called from ExitFromCloseLook. The vocal index spans the whole array (0 to
	/// Length-1), and the same character table calls Do_Stunt_By_Value instead of Do_Stunts.
	/// </summary>
	void Stunt_At_Exit_CloseLook()
	{
		int VocalNo = Random.Range(0,clip_PlayeVocal.Length);
			
		if(!AudioSource_PlayerVocal.isPlaying)
		{
			AudioSource_PlayerVocal.clip=clip_PlayeVocal[VocalNo];
			AudioSource_PlayerVocal.Play();
		}
		
		switch (My_current_Favorite_Player) 
		{
		case 0:
			Obj_Script_ChangeStateTime[0].Do_Stunt_By_Value();
			break;
			
		case 1:
			Obj_Script_ChangeStateTime_FatGuy[0].Do_Stunt_By_Value();
			break;

		case 2:
			Obj_Script_ChangeStateTime[1].Do_Stunt_By_Value();
			break;

		case 3:
			Obj_Script_ChangeStateTime_FatGuy[1].Do_Stunt_By_Value();
			break;

		case 4:
			Obj_Script_ChangeStateTime[2].Do_Stunt_By_Value();
			break;

		case 5:
			Obj_Script_ChangeStateTime_FatGuy[2].Do_Stunt_By_Value();
			break;

		case 6:
			Obj_Script_ChangeStateTime_FatGuy[3].Do_Stunt_By_Value();
			break;

		case 7:
			Obj_Script_ChangeStateTime[3].Do_Stunt_By_Value();
			break;
			
		default:
			break;
		}
	}

	// =======================Set Character Purchase Texts with price list===========================
	public ButtonHandeler OBJ_Script_ButtonHandeler;

	public TextMesh[] Text_capIndicatorTexts;

	public TextMesh[] Text_CharacterPurchasePriceIndicatorTexts;


	/// <summary>
	/// Writes each price from OBJ_Script_ButtonHandeler.characterPurchasePrize into the text with
	/// the same index, so the price list must be at least as long as the text array. string.Empty +
	/// value turns the price into a string.
	/// </summary>
	void setCharacterPurchaseTextWithDefinedPriceList()
	{
		for(int i=0;i<Text_CharacterPurchasePriceIndicatorTexts.Length;i++)
		{
			Text_CharacterPurchasePriceIndicatorTexts[i].text = string.Empty+ OBJ_Script_ButtonHandeler.characterPurchasePrize[i];
		}
	}
	
	// =======================To Set Buttons To Default Transform (Scale)============================
	
	void SetButtonToDefaultTransform()
	{
		// Main buttons return to the scales captured by OnDrawGizmos. Arcade and Fugitive are also
		// reset, but stay hidden until the ride screen shows them.
		Obj_Button_LetsRide.localScale =Obj_Button_LetsRide_DefaultTransform;
		Obj_Button_Characters.localScale =Obj_Button_Characters_DefaultTransform;
		
		Obj_Button_Arcade.localScale =Obj_Button_Arcade_DefaultTransform;
		Obj_Button_Fugitive.localScale =Obj_Button_Fugitive_DefaultTransform;
		
		
		Obj_Button_Arcade.gameObject.SetActive(false);
		Obj_Button_Fugitive.gameObject.SetActive(false);
		
		
		// Both back buttons are placed at their source marks, so later entry animations slide them
		// from a known start.
		Btn_Ride_Back.position=Btn_Ride_Back_SourcePosition.position;
		Btn_CloseFocus_Back.position=Btn_CloseFocus_Back_SourcePosition.position;
		
		
		// ==========Set Up Close Look Things============
		
		CloseLook_LowerUI.SetActive(false);
		
		// =========Set Up Far Look/Ride Main things & second screen==============
		FarLook_SecondScreen.SetActive(false);
		
		FarLook_MainScreen.SetActive(false);
		
		
		
		// =========Set Up Themes for Ride Mode================
		
		for(int i=0;i< Btn_ThemeSelection.Length;i++)
		{
			// themeSelection_Buttons_SourcePosition needs at least as many entries as
			// Btn_ThemeSelection.
			Btn_ThemeSelection[i].position=themeSelection_Buttons_SourcePosition[i].position;
		}
	}

	// =======================Set Cam Focus=========================================================
	
	public void setCamFocus_CloseLook()
	{
		// Unparents the focus first. If an earlier close look attached it to the bike, the new
		// animation would otherwise be pulled along by the bike.
		Obj_Camera_Focus.transform.parent=null;
		
		OBJ_TRUCK_RandomMovement.enabled=false;
		
		// Disabling the truck mover does not stop its rigidbody, so velocity is zeroed to halt it.
		OBJ_TRUCK_RandomMovement.GetComponent<Rigidbody>().velocity=Vector3.zero;
		
		// The bike mover is off while the bike is animated to its idle mark, then restarted with
		// the close-look clamp range.
		OBJ_BIKE_RandomMovement.enabled=false;
		
		AISX.Animation2D.DoAnimate(Bike,BikeAtIdlePosition_FocusTime.position,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0,BikeMovementCurve,speed_BikeLurp,new Vector3(1,1,1));
		
		OBJ_BIKE_RandomMovement.Min_ClampFactor=min_ClampFactor_CloseLook;
		
		OBJ_BIKE_RandomMovement.Max_ClampFactor=max_ClampFactor_CloseLook;
		
		OBJ_BIKE_RandomMovement.enabled=true;
		
		
		
		// Removes running animations on camera and focus first, so a half-finished move towards
		// the other view cannot fight the new one.
		AISX.Animation2D.StopAndRemoveAllAnimations(Obj_Camera);
		
		
		AISX.Animation2D.StopAndRemoveAllAnimations(Obj_Camera_Focus);
		
		AISX.Animation2D.DoAnimate(Obj_Camera,cam_position_2.position,AISX.Animation2D.AnimationMode.LocalPosition,false,0,CameraMovementCurve,speed_cameraLurp,new Vector3(1,1,1));
		
		AISX.Animation2D.DoAnimate(Obj_Camera_Focus,Focus_position_2.position,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0,CameraMovementCurve,speed_camFocusLurp,new Vector3(1,1,1));
		
		
		// Keeps only one parenting call pending. It fires speed_camFocusLurp + 0.2 s later (1.0
		// gives 1.2 s), and from then on the focus follows the bike.
		CancelInvoke("setFocusObjectasChieldOfBike_AtCloseFocusTime");
		
		Invoke("setFocusObjectasChieldOfBike_AtCloseFocusTime",speed_camFocusLurp+0.2f);
		
		
	}
	
	public void setCamFocus_FarLook()
	{
		// Cancels a pending close-look parenting, so the focus is not reattached to the bike after
		// switching to the far view.
		CancelInvoke("setFocusObjectasChieldOfBike_AtCloseFocusTime");
		
		Obj_Camera_Focus.transform.parent=null;
		

		// The truck resumes. The bike mover keeps running and only gets the far-view clamp range;
		// the bike is not animated back.
		OBJ_TRUCK_RandomMovement.enabled=true;
		// ================= Reset Clamp values for bike move=============
		
		OBJ_BIKE_RandomMovement.Min_ClampFactor=min_ClampFactor_FarLook;
		
		OBJ_BIKE_RandomMovement.Max_ClampFactor=max_ClampFactor_FarLook;
		

		
		AISX.Animation2D.StopAndRemoveAllAnimations(Obj_Camera);
		
		
		AISX.Animation2D.StopAndRemoveAllAnimations(Obj_Camera_Focus);
		
		AISX.Animation2D.DoAnimate(Obj_Camera,cam_position_1.position,AISX.Animation2D.AnimationMode.LocalPosition,false,0,CameraMovementCurve,speed_cameraLurp,new Vector3(1,1,1));
		
		AISX.Animation2D.DoAnimate(Obj_Camera_Focus,Focus_position_1.position,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0,CameraMovementCurve,speed_camFocusLurp,new Vector3(1,1,1));
	}
	
	/// <summary>
	/// Parents the focus to Bike so the close-look camera keeps tracking the moving bike.
	/// </summary>
	void setFocusObjectasChieldOfBike_AtCloseFocusTime()
	{
		Obj_Camera_Focus.transform.parent=Bike;
	}

	// ===================Entry/Exit Screen logic Start===========================
	
	void ExitFrom_MainSreen_To_LetsRide_Screen()
	{
		// Input stays off for 2 s. ButtonHandeler prepares the selected map before the theme
		// buttons appear.
		InputX.enabled=false;
		
		CancelInvoke("SetOnInput");
		Invoke("SetOnInput",2);
		
		OBJ_Script_ButtonHandeler.setSelectedMapAtStart_EntryTime();
		
		
		Obj_Button_LetsRide.GetComponent<Collider>().enabled=false;
		
		Obj_Button_Characters.GetComponent<Collider>().enabled=false;
		
		
		
		Obj_Button_LetsRide.gameObject.SetActive(false);
		Obj_Button_Characters.gameObject.SetActive(false);
		
		
		// Arcade and Fugitive start at scale 0.01 and grow to their captured default scales, with
		// timing arguments 0.7 and 1.3.
		Obj_Button_Arcade.localScale =new Vector3(0.01f,0.01f,0.01f);
		Obj_Button_Fugitive.localScale =new Vector3(0.01f,0.01f,0.01f);
		
		Obj_Button_Arcade.gameObject.SetActive(true);
		Obj_Button_Fugitive.gameObject.SetActive(true);
		
		Obj_Button_Arcade.GetComponent<Collider>().enabled=true;
		Obj_Button_Fugitive.GetComponent<Collider>().enabled=true;
		
		AISX.Animation2D.DoAnimate(Obj_Button_Arcade,Obj_Button_Arcade_DefaultTransform,
		                           AISX.Animation2D.AnimationMode.LocalScale,false,0.7f,ScaleCurve,speed_ScaleUpDown,new Vector3(1,1,1));
		
		AISX.Animation2D.DoAnimate(Obj_Button_Fugitive,Obj_Button_Fugitive_DefaultTransform,
		                           AISX.Animation2D.AnimationMode.LocalScale,false,1.3f,ScaleCurve,speed_ScaleUpDown,new Vector3(1,1,1));
		
		FarLook_MainScreen.SetActive(false);
		
		FarLook_SecondScreen.SetActive(true);
		
		// Theme buttons go back to their source marks on every entry, so each slide starts from
		// the same point. Indices 0–3 are animated with timing values 0.7 to 1.0, so
		// Btn_ThemeSelection and both mark arrays need at least four entries.
		for(int i=0;i< Btn_ThemeSelection.Length;i++)
		{
			Btn_ThemeSelection[i].position=themeSelection_Buttons_SourcePosition[i].position;
		}
		
		AISX.Animation2D.DoAnimate(Btn_ThemeSelection[0],themeSelection_Buttons_DestinationPosition[0].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.7f,FarLookSecondScreenUICurve,speed_FarLook_SecondScreen_ButtonMovement,new Vector3(1,1,1));
		
		AISX.Animation2D.DoAnimate(Btn_ThemeSelection[1],themeSelection_Buttons_DestinationPosition[1].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.8f,FarLookSecondScreenUICurve,speed_FarLook_SecondScreen_ButtonMovement,new Vector3(1,1,1));
		
		AISX.Animation2D.DoAnimate(Btn_ThemeSelection[2],themeSelection_Buttons_DestinationPosition[2].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.9f,FarLookSecondScreenUICurve,speed_FarLook_SecondScreen_ButtonMovement,new Vector3(1,1,1));
		
		AISX.Animation2D.DoAnimate(Btn_ThemeSelection[3],themeSelection_Buttons_DestinationPosition[3].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,1f,FarLookSecondScreenUICurve,speed_FarLook_SecondScreen_ButtonMovement,new Vector3(1,1,1));
		
		
		// The ride back button moves to its actual mark last, with timing argument 1.7.
		AISX.Animation2D.DoAnimate(Btn_Ride_Back,Btn_Ride_Back_ActualPosition.localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,1.7f,ButtonMovementCurve,speed_ButtonMovement,new Vector3(1,1,1));
	}
	
	void setoff_FarLookMainUIButtons()
	{
		FarLook_MainScreen.SetActive(false);
	}
	
	public void CallPridalinMoreView()
	{
	}

	/// <summary>
	/// Reverses the ride entry. Arcade and Fugitive are hidden, the main buttons grow from 0.01,
	/// the social buttons slide in again, and the back button returns to its source mark with
	/// timing argument 0. Input comes back after 2 s.
	/// </summary>
	public void ExitFrom_Ride_To_MainScreen()
	{
		InputX.enabled=false;
		
		CancelInvoke("SetOnInput");
		Invoke("SetOnInput",2);
		
		CancelInvoke("CallPridalinMoreView");
		Invoke("CallPridalinMoreView",2.25f);
		
		Obj_Button_Arcade.GetComponent<Collider>().enabled=false;
		Obj_Button_Fugitive.GetComponent<Collider>().enabled=false;
		
		
		
		Obj_Button_Arcade.gameObject.SetActive(false);
		Obj_Button_Fugitive.gameObject.SetActive(false);
		
		
		Obj_Button_LetsRide.localScale =new Vector3(0.01f,0.01f,0.01f);
		Obj_Button_Characters.localScale =new Vector3(0.01f,0.01f,0.01f);
		
		Obj_Button_LetsRide.gameObject.SetActive(true);
		Obj_Button_Characters.gameObject.SetActive(true);
		
		Obj_Button_LetsRide.GetComponent<Collider>().enabled=true;
		Obj_Button_Characters.GetComponent<Collider>().enabled=true;
		
		AISX.Animation2D.DoAnimate(Obj_Button_LetsRide,Obj_Button_LetsRide_DefaultTransform,
		                           AISX.Animation2D.AnimationMode.LocalScale,false,0.7f,ScaleCurve,speed_ScaleUpDown,new Vector3(1,1,1));
		
		AISX.Animation2D.DoAnimate(Obj_Button_Characters,Obj_Button_Characters_DefaultTransform,
		                           AISX.Animation2D.AnimationMode.LocalScale,false,1f,ScaleCurve,speed_ScaleUpDown,new Vector3(1,1,1));
		
		FarLook_SecondScreen.SetActive(false);
		
		FarLook_MainScreen.SetActive(true);
		
		// =================Animate Socials and Extra buttons ===========
		
		for(int i=0;i< Btn_SocialsAndExtras.Length;i++)
		{
			// Indices 0–3 are animated, so each of the three social arrays needs at least four
			// entries.
			Btn_SocialsAndExtras[i].position=SocialsAndExtras_Buttons_SourcePosition[i].position;
		}
		
		
		AISX.Animation2D.DoAnimate(Btn_SocialsAndExtras[0],SocialsAndExtras_Buttons_DestinationPosition[0].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.7f,FarLookSecondScreenUICurve,speed_FarLook_SecondScreen_ButtonMovement,new Vector3(1,1,1));
		
		AISX.Animation2D.DoAnimate(Btn_SocialsAndExtras[1],SocialsAndExtras_Buttons_DestinationPosition[1].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.8f,FarLookSecondScreenUICurve,speed_FarLook_SecondScreen_ButtonMovement,new Vector3(1,1,1));
		
		AISX.Animation2D.DoAnimate(Btn_SocialsAndExtras[2],SocialsAndExtras_Buttons_DestinationPosition[2].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.9f,FarLookSecondScreenUICurve,speed_FarLook_SecondScreen_ButtonMovement,new Vector3(1,1,1));
		
		AISX.Animation2D.DoAnimate(Btn_SocialsAndExtras[3],SocialsAndExtras_Buttons_DestinationPosition[3].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,1f,FarLookSecondScreenUICurve,speed_FarLook_SecondScreen_ButtonMovement,new Vector3(1,1,1));
		
		AISX.Animation2D.DoAnimate(Btn_Ride_Back,Btn_Ride_Back_SourcePosition.localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0,ButtonMovementCurve,speed_ButtonMovement,new Vector3(1,1,1));
	}
	
	void setOff_FarLookSecondUIButtons()
	{
		FarLook_SecondScreen.SetActive(false);
	}
	
	/// <summary>
	/// Enables the Arcade and Fugitive hit areas and shrinks the main buttons to zero scale, with
	/// timing values 0.1 and 0.3.
	/// </summary>
	void setOnCollider()
	{
		Obj_Button_Arcade.gameObject.GetComponent<Collider>().enabled=true;
		
		
		Obj_Button_Fugitive.gameObject.GetComponent<Collider>().enabled=true;
		
		
		
		AISX.Animation2D.DoAnimate(Obj_Button_LetsRide,new Vector3(0f,0f,0f),
		                           AISX.Animation2D.AnimationMode.LocalScale,false,0.1f,ScaleCurve,speed_ScaleUpDown,new Vector3(1,1,1));
		
		AISX.Animation2D.DoAnimate(Obj_Button_Characters,new Vector3(0f,0f,0f),
		                           AISX.Animation2D.AnimationMode.LocalScale,false,0.3f,ScaleCurve,speed_ScaleUpDown,new Vector3(1,1,1));
	}
	
	/// <summary>
	/// Also runs by Invoke from From_Close_To_Main. It does not disable InputX itself; it only
	/// schedules SetOnInput 1.7 s ahead, replacing any pending one.
	/// </summary>
	void EntryToMainScreen()
	{
		CancelInvoke("SetOnInput");
		Invoke("SetOnInput",1.7f);
		
		Obj_Button_LetsRide.localScale =new Vector3(0.01f,0.01f,0.01f);
		Obj_Button_Characters.localScale =new Vector3(0.01f,0.01f,0.01f);
		
		Obj_Button_LetsRide.gameObject.SetActive(true);
		Obj_Button_Characters.gameObject.SetActive(true);
		
		Obj_Button_LetsRide.GetComponent<Collider>().enabled=true;
		Obj_Button_Characters.GetComponent<Collider>().enabled=true;
		
		AISX.Animation2D.DoAnimate(Obj_Button_LetsRide,Obj_Button_LetsRide_DefaultTransform,
		                           AISX.Animation2D.AnimationMode.LocalScale,false,0.7f,ScaleCurve,speed_ScaleUpDown,new Vector3(1,1,1));
		
		AISX.Animation2D.DoAnimate(Obj_Button_Characters,Obj_Button_Characters_DefaultTransform,
		                           AISX.Animation2D.AnimationMode.LocalScale,false,1f,ScaleCurve,speed_ScaleUpDown,new Vector3(1,1,1));
		
		// ===========Set On Main Scree=========
		
		FarLook_MainScreen.SetActive(true);
		
		
		
		// =================Animate Socials and Extra buttons ===========
		
		for(int i=0;i< Btn_SocialsAndExtras.Length;i++)
		{
			Btn_SocialsAndExtras[i].position=SocialsAndExtras_Buttons_SourcePosition[i].position;
		}
		
		
		AISX.Animation2D.DoAnimate(Btn_SocialsAndExtras[0],SocialsAndExtras_Buttons_DestinationPosition[0].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.7f,FarLookSecondScreenUICurve,speed_FarLook_SecondScreen_ButtonMovement,new Vector3(1,1,1));
		
		AISX.Animation2D.DoAnimate(Btn_SocialsAndExtras[1],SocialsAndExtras_Buttons_DestinationPosition[1].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.8f,FarLookSecondScreenUICurve,speed_FarLook_SecondScreen_ButtonMovement,new Vector3(1,1,1));
		
		AISX.Animation2D.DoAnimate(Btn_SocialsAndExtras[2],SocialsAndExtras_Buttons_DestinationPosition[2].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.9f,FarLookSecondScreenUICurve,speed_FarLook_SecondScreen_ButtonMovement,new Vector3(1,1,1));
		
		AISX.Animation2D.DoAnimate(Btn_SocialsAndExtras[3],SocialsAndExtras_Buttons_DestinationPosition[3].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,1f,FarLookSecondScreenUICurve,speed_FarLook_SecondScreen_ButtonMovement,new Vector3(1,1,1));
		
		
	}
	
	
	/// <summary>
	/// Only hides and disables. Input comes back through the SetOnInput that a later entry method
	/// schedules.
	/// </summary>
	void ExitFromMainScreen()
	{
		InputX.enabled=false;
		
		Obj_Button_LetsRide.GetComponent<Collider>().enabled=false;
		
		Obj_Button_Characters.GetComponent<Collider>().enabled=false;
		
		Obj_Button_LetsRide.gameObject.SetActive(false);
		
		Obj_Button_Characters.gameObject.SetActive(false);
		
		FarLook_MainScreen.SetActive(false);
	}

	// ==================Entry/Exit For Close Look==============================

	void EntryToCloseLook()
	{
		// Runs 0.8 s after From_Main_To_Close. ButtonHandeler switches off the buy buttons before
		// the lower UI is shown.
		OBJ_Script_ButtonHandeler.set_OffAllBuyButtonAtCloseLookEntry();

		CloseLook_LowerUI.SetActive(true);

		// This 1.7 s timer is replaced at once: CloseLookUI_AnimateBunch_1 cancels it and
		// schedules its own at 1.2 s, so input returns 1.2 s after entry.
		CancelInvoke("SetOnInput");
		Invoke("SetOnInput",1.7f);

		// Previous and Next start from the shared source mark and slide to their own marks with
		// timing argument 1.4; the back button follows with 1.5.
		CloseLook_LowerUI_Previous.position=CloseLook_LowerUI_SourcePosition.position;
		CloseLook_LowerUI_Next.position=CloseLook_LowerUI_SourcePosition.position;

		CloseLookUI_AnimateBunch_1();

		AISX.Animation2D.DoAnimate(CloseLook_LowerUI_Previous,CloseLook_LowerUI_Previous_ActualPosition.localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,1.4f,CloseLookUICurve,speed_CloseLookButtonMovement,new Vector3(1,1,1));

		AISX.Animation2D.DoAnimate(CloseLook_LowerUI_Next,CloseLook_LowerUI_Next_ActualPosition.localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,1.4f,CloseLookUICurve,speed_CloseLookButtonMovement,new Vector3(1,1,1));

		Btn_CloseFocus_Back.position=Btn_CloseFocus_Back_SourcePosition.position;

		AISX.Animation2D.DoAnimate(Btn_CloseFocus_Back,Btn_CloseFocus_Back_ActualPosition.localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,1.5f,ButtonMovementCurve,speed_CloseLookButtonMovement,new Vector3(1,1,1));
	}

	/// <summary>
	/// Target of every delayed Invoke that ends an input lock. It is invoked by string name, so a
	/// rename still compiles but input would no longer come back.
	/// </summary>
	void SetOnInput()
	{
		InputX.enabled=true;
	}

	/// <summary>
	/// Plays the exit stunt, turns input off and slides the back button from its actual mark to its
	/// source mark. Through From_Close_To_Main, input returns about 2.1 s after the click: 0.4 s
	/// until EntryToMainScreen, then 1.7 s until SetOnInput.
	/// </summary>
	void ExitFromCloseLook()
	{
		Stunt_At_Exit_CloseLook();

		InputX.enabled=false;

		CloseLook_LowerUI.SetActive(false);

		Btn_CloseFocus_Back.position=Btn_CloseFocus_Back_ActualPosition.position;

		AISX.Animation2D.DoAnimate(Btn_CloseFocus_Back,Btn_CloseFocus_Back_SourcePosition.localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0,ButtonMovementCurve,speed_CloseLookButtonMovement,new Vector3(1,1,1));
	}

	// ==================Store current button scales as defaults (editor)==============================

	void OnDrawGizmos()
	{
		// Runs in the editor when gizmos are drawn. Ticking Execute_ButtonDefaultScalling in the
		// inspector works as a one-shot: the current button scales are copied into the default
		// fields and the flag clears itself. Those defaults are the targets of every button grow
		// animation.
		if(Execute_ButtonDefaultScalling)
		{
			Execute_ButtonDefaultScalling=false;

			Obj_Button_LetsRide_DefaultTransform=Obj_Button_LetsRide.localScale;
			Obj_Button_Characters_DefaultTransform=Obj_Button_Characters.localScale;

			Obj_Button_Arcade_DefaultTransform=Obj_Button_Arcade.localScale;
			Obj_Button_MultiPlayer_DefaultTransform=Obj_Button_MultiPlayer.localScale;
			Obj_Button_Fugitive_DefaultTransform=Obj_Button_Fugitive.localScale;
		}
	}
	
	public void From_Close_To_Main()
	{
		// screenCounter 0 marks the main screen for ButtonHandeler. Two ButtonHandeler hooks run
		// before the close-look UI is torn down.
		ButtonHandeler.screenCounter = 0;

		CancelInvoke("CallPridalinMoreView");
		Invoke("CallPridalinMoreView",2.25f);

		OBJ_Script_ButtonHandeler.setOnAISMoreButton();

		OBJ_Script_ButtonHandeler.SetUpTime_ExitCloseLookCharacterSelection();

		ExitFromCloseLook();
		
		CancelInvoke("EntryToMainScreen");
		// EntryToMainScreen waits 0.4 s so the close-look exit starts first; a pending entry is
		// cancelled so repeated clicks schedule only one.
		Invoke("EntryToMainScreen",0.4f);
	}

	/// <summary>
	/// The camera starts its close move, the main UI hides at once, and the close-look UI enters
	/// 0.8 s later. The pending EntryToCloseLook is cancelled first, so double clicks do not queue
	/// two entries.
	/// </summary>
	public void From_Main_To_Close()
	{
		ButtonHandeler.screenCounter = 2;

		OBJ_Script_ButtonHandeler.SetUpTime_EntryCloseLookCharacterSelection();
		
		setCamFocus_CloseLook();
		
		CancelInvoke("EntryToCloseLook");
		
		ExitFromMainScreen();
		
		Invoke("EntryToCloseLook",0.8f);
	}

	// ==================Close Look character bunches==============================

	public void CloseLookUI_AnimateBunch_1()
	{
		// Input locks for 1.2 s: the last button's timing value, 1.0, plus 0.2. Bunch 2 uses 0.6 +
		// 0.2 = 0.8 s and bunch 3 uses 0.4 + 0.2 = 0.6 s.
		InputX.enabled=false;

		CancelInvoke("SetOnInput");
		Invoke("SetOnInput",1.2f);

		// Syncs the selection in ButtonHandeler with the current favourite each time bunch 1 is
		// shown.
		OBJ_Script_ButtonHandeler.current_Selected_Player=My_current_Favorite_Player;

		// Records which bunch (1, 2 or 3) is visible; after each bunch call exactly one bunch
		// object is active.
		CloseLook_LowerUI_Activation_Counter=1;

		CloseLook_LowerUI_Character_Bunch_1.SetActive(true);
		CloseLook_LowerUI_Character_Bunch_2.SetActive(false);
		CloseLook_LowerUI_Character_Bunch_3.SetActive(false);

		for(int i=0;i<CloseLook_LowerUI_characterButtons.Length;i++)
		{
			CloseLook_LowerUI_characterButtons[i].position=CloseLook_LowerUI_SourcePosition.position;
		}

		// Indices 0–4 are animated with timing values 0.2 to 1.0 in steps of 0.2, so both arrays
		// need five entries.
		AISX.Animation2D.DoAnimate(CloseLook_LowerUI_characterButtons[0],closeLook_LowerUI_ActualPosition[0].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.2f,CloseLookUICurve,speed_CloseLookButtonMovement,new Vector3(1,1,1));

		AISX.Animation2D.DoAnimate(CloseLook_LowerUI_characterButtons[1],closeLook_LowerUI_ActualPosition[1].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.4f,CloseLookUICurve,speed_CloseLookButtonMovement,new Vector3(1,1,1));

		AISX.Animation2D.DoAnimate(CloseLook_LowerUI_characterButtons[2],closeLook_LowerUI_ActualPosition[2].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.6f,CloseLookUICurve,speed_CloseLookButtonMovement,new Vector3(1,1,1));

		AISX.Animation2D.DoAnimate(CloseLook_LowerUI_characterButtons[3],closeLook_LowerUI_ActualPosition[3].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.8f,CloseLookUICurve,speed_CloseLookButtonMovement,new Vector3(1,1,1));

		AISX.Animation2D.DoAnimate(CloseLook_LowerUI_characterButtons[4],closeLook_LowerUI_ActualPosition[4].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,1f,CloseLookUICurve,speed_CloseLookButtonMovement,new Vector3(1,1,1));
	}

	/// <summary>
	/// Three buttons, indices 0–2, so both bunch-2 arrays need three entries.
	/// </summary>
	public void CloseLookUI_AnimateBunch_2()
	{
		InputX.enabled=false;

		CancelInvoke("SetOnInput");
		Invoke("SetOnInput",0.8f);

		CloseLook_LowerUI_Activation_Counter=2;

		CloseLook_LowerUI_Character_Bunch_1.SetActive(false);
		CloseLook_LowerUI_Character_Bunch_2.SetActive(true);
		CloseLook_LowerUI_Character_Bunch_3.SetActive(false);

		for(int i=0;i<CloseLook_LowerUI_CharacterButtons_Bunch_2.Length;i++)
		{
			CloseLook_LowerUI_CharacterButtons_Bunch_2[i].position=CloseLook_LowerUI_SourcePosition.position;
		}

		AISX.Animation2D.DoAnimate(CloseLook_LowerUI_CharacterButtons_Bunch_2[0],CloseLook_LowerUI_CharacterButtons_Bunch_2_ActualPosition[0].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.2f,CloseLookUICurve,speed_CloseLookButtonMovement,new Vector3(1,1,1));

		AISX.Animation2D.DoAnimate(CloseLook_LowerUI_CharacterButtons_Bunch_2[1],CloseLook_LowerUI_CharacterButtons_Bunch_2_ActualPosition[1].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.4f,CloseLookUICurve,speed_CloseLookButtonMovement,new Vector3(1,1,1));

		AISX.Animation2D.DoAnimate(CloseLook_LowerUI_CharacterButtons_Bunch_2[2],CloseLook_LowerUI_CharacterButtons_Bunch_2_ActualPosition[2].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.6f,CloseLookUICurve,speed_CloseLookButtonMovement,new Vector3(1,1,1));
	}

	/// <summary>
	/// Two buttons, indices 0–1, so both bunch-3 arrays need two entries.
	/// </summary>
	public void CloseLookUI_AnimateBunch_3()
	{
		InputX.enabled=false;

		CancelInvoke("SetOnInput");
		Invoke("SetOnInput",0.6f);

		CloseLook_LowerUI_Activation_Counter=3;

		CloseLook_LowerUI_Character_Bunch_1.SetActive(false);
		CloseLook_LowerUI_Character_Bunch_2.SetActive(false);
		CloseLook_LowerUI_Character_Bunch_3.SetActive(true);

		for(int i=0;i<CloseLook_LowerUI_CharacterButtons_Bunch_3.Length;i++)
		{
			CloseLook_LowerUI_CharacterButtons_Bunch_3[i].position=CloseLook_LowerUI_SourcePosition.position;
		}

		AISX.Animation2D.DoAnimate(CloseLook_LowerUI_CharacterButtons_Bunch_3[0],CloseLook_LowerUI_CharacterButtons_Bunch_3_ActualPosition[0].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.2f,CloseLookUICurve,speed_CloseLookButtonMovement,new Vector3(1,1,1));

		AISX.Animation2D.DoAnimate(CloseLook_LowerUI_CharacterButtons_Bunch_3[1],CloseLook_LowerUI_CharacterButtons_Bunch_3_ActualPosition[1].localPosition,
		                           AISX.Animation2D.AnimationMode.LocalPosition,false,0.4f,CloseLookUICurve,speed_CloseLookButtonMovement,new Vector3(1,1,1));
	}

	// ==================Character cloth / bike textures==============================

	int loadTextureCounter(string prefsKey,int currentCounter)
	{
		// A missing or unreadable key is written as 1, saved and returned as 1. Otherwise the
		// stored value is returned as is, even outside 1–2. currentCounter is only returned if the
		// second read fails.
		if(!PlayerPrefs.HasKey(prefsKey) || !PlayerPrefsX.GetInt(prefsKey,out prefs_IntData))
		{
			PlayerPrefsX.SetInt(prefsKey,1);
			PlayerPrefsX.Save();
			return 1;
		}

		if(PlayerPrefsX.GetInt(prefsKey,out prefs_IntData))
		{
			return prefs_IntData;
		}

		return currentCounter;
	}

	/// <summary>
	/// Counter 1 applies textures[firstTextureIndex] and counter 2 applies
	/// textures[secondTextureIndex]; any other counter leaves the material untouched.
	/// </summary>
	void applyTextureByCounter(Material[] materials,int materialIndex,int counter,Texture[] textures,int firstTextureIndex,int secondTextureIndex)
	{
		switch(counter)
		{
		case 1:
			materials[materialIndex].mainTexture=textures[firstTextureIndex];
			break;

		case 2:
			materials[materialIndex].mainTexture=textures[secondTextureIndex];
			break;
		}
	}

	/// <summary>
	/// Flips between the two textures and saves the new counter. Counter 1 with indices 1 and 3
	/// puts Textures_Characters[3] on the material and returns 2; a second call restores [1] and
	/// returns 1. Any other counter changes nothing but is still saved.
	/// </summary>
	int toggleTextureCounter(Material[] materials,int materialIndex,int counter,Texture[] textures,int firstTextureIndex,int secondTextureIndex,string prefsKey)
	{
		switch(counter)
		{
		case 2:
			materials[materialIndex].mainTexture=textures[firstTextureIndex];
			counter=1;
			break;

		case 1:
			materials[materialIndex].mainTexture=textures[secondTextureIndex];
			counter=2;
			break;
		}

		PlayerPrefsX.SetInt(prefsKey,counter);
		PlayerPrefsX.Save();

		return counter;
	}

	/// <summary>
	/// Loads all ten counters, then applies them. The index pairs must match those in
	/// change_Character_Cloths and change_Character_bike, or a toggle would switch away from a
	/// different texture than the one loaded. Materials 5–7 get fixed textures, so both material
	/// arrays need eight entries, Textures_Characters ten, and each bike texture array five.
	/// </summary>
	public void setDefaultTextureInMaterail()
	{
		player_1_Cloths_Texture_Counter=loadTextureCounter("My_Player_1_Cloths_Counter_prefs",player_1_Cloths_Texture_Counter);
		player_2_Cloths_Texture_Counter=loadTextureCounter("My_Player_2_Cloths_Counter_prefs",player_2_Cloths_Texture_Counter);
		player_3_Cloths_Texture_Counter=loadTextureCounter("My_Player_3_Cloths_Counter_prefs",player_3_Cloths_Texture_Counter);
		player_4_Cloths_Texture_Counter=loadTextureCounter("My_Player_4_Cloths_Counter_prefs",player_4_Cloths_Texture_Counter);
		player_5_Cloths_Texture_Counter=loadTextureCounter("My_Player_5_Cloths_Counter_prefs",player_5_Cloths_Texture_Counter);

		player_1_Bike_Texture_Counter=loadTextureCounter("My_Player_1_Bike_Counter_prefs",player_1_Bike_Texture_Counter);
		player_2_Bike_Texture_Counter=loadTextureCounter("My_Player_2_Bike_Counter_prefs",player_2_Bike_Texture_Counter);
		player_3_Bike_Texture_Counter=loadTextureCounter("My_Player_3_Bike_Counter_prefs",player_3_Bike_Texture_Counter);
		player_4_Bike_Texture_Counter=loadTextureCounter("My_Player_4_Bike_Counter_prefs",player_4_Bike_Texture_Counter);
		player_5_Bike_Texture_Counter=loadTextureCounter("My_Player_5_Bike_Counter_prefs",player_5_Bike_Texture_Counter);

		applyTextureByCounter(Materails_Characters,0,player_1_Cloths_Texture_Counter,Textures_Characters,1,3);
		applyTextureByCounter(Materails_Characters,1,player_2_Cloths_Texture_Counter,Textures_Characters,0,1);
		applyTextureByCounter(Materails_Characters,2,player_3_Cloths_Texture_Counter,Textures_Characters,4,5);
		applyTextureByCounter(Materails_Characters,3,player_4_Cloths_Texture_Counter,Textures_Characters,3,5);
		applyTextureByCounter(Materails_Characters,4,player_5_Cloths_Texture_Counter,Textures_Characters,7,9);

		applyTextureByCounter(Materails_Characters_Bike,0,player_1_Bike_Texture_Counter,Textures_Characters_Bike_HCBR,1,4);
		applyTextureByCounter(Materails_Characters_Bike,1,player_2_Bike_Texture_Counter,Textures_Characters_Bike_Harley,3,4);
		applyTextureByCounter(Materails_Characters_Bike,2,player_3_Bike_Texture_Counter,Textures_Characters_Bike_HCBR,0,2);
		applyTextureByCounter(Materails_Characters_Bike,3,player_4_Bike_Texture_Counter,Textures_Characters_Bike_Harley,0,1);
		applyTextureByCounter(Materails_Characters_Bike,4,player_5_Bike_Texture_Counter,Textures_Characters_Bike_HCBR,3,4);

		Materails_Characters[5].mainTexture=Textures_Characters[6];
		Materails_Characters[6].mainTexture=Textures_Characters[8];
		Materails_Characters[7].mainTexture=Textures_Characters[2];

		Materails_Characters_Bike[5].mainTexture=Textures_Characters_Bike_Harley[3];
		Materails_Characters_Bike[6].mainTexture=Textures_Characters_Bike_Harley[2];
		Materails_Characters_Bike[7].mainTexture=Textures_Characters_Bike_HCBR[3];
	}

	/// <summary>
	/// character_No 1–5 maps to material 0–4; other numbers do nothing. For example, character 3 at
	/// counter 1 gets Textures_Characters[5] and counter 2.
	/// </summary>
	public void change_Character_Cloths(int character_No)
	{
		switch(character_No)
		{
		case 1:
			player_1_Cloths_Texture_Counter=toggleTextureCounter(Materails_Characters,0,player_1_Cloths_Texture_Counter,Textures_Characters,1,3,"My_Player_1_Cloths_Counter_prefs");
			break;

		case 2:
			player_2_Cloths_Texture_Counter=toggleTextureCounter(Materails_Characters,1,player_2_Cloths_Texture_Counter,Textures_Characters,0,1,"My_Player_2_Cloths_Counter_prefs");
			break;

		case 3:
			player_3_Cloths_Texture_Counter=toggleTextureCounter(Materails_Characters,2,player_3_Cloths_Texture_Counter,Textures_Characters,4,5,"My_Player_3_Cloths_Counter_prefs");
			break;

		case 4:
			player_4_Cloths_Texture_Counter=toggleTextureCounter(Materails_Characters,3,player_4_Cloths_Texture_Counter,Textures_Characters,3,5,"My_Player_4_Cloths_Counter_prefs");
			break;

		case 5:
			player_5_Cloths_Texture_Counter=toggleTextureCounter(Materails_Characters,4,player_5_Cloths_Texture_Counter,Textures_Characters,7,9,"My_Player_5_Cloths_Counter_prefs");
			break;
		}
	}

	/// <summary>
	/// Same mapping for bikes. Characters 1, 3 and 5 toggle within the HCBR array; characters 2 and
	/// 4 toggle within the Harley array.
	/// </summary>
	public void change_Character_bike(int character_No)
	{
		switch(character_No)
		{
		case 1:
			player_1_Bike_Texture_Counter=toggleTextureCounter(Materails_Characters_Bike,0,player_1_Bike_Texture_Counter,Textures_Characters_Bike_HCBR,1,4,"My_Player_1_Bike_Counter_prefs");
			break;

		case 2:
			player_2_Bike_Texture_Counter=toggleTextureCounter(Materails_Characters_Bike,1,player_2_Bike_Texture_Counter,Textures_Characters_Bike_Harley,3,4,"My_Player_2_Bike_Counter_prefs");
			break;

		case 3:
			player_3_Bike_Texture_Counter=toggleTextureCounter(Materails_Characters_Bike,2,player_3_Bike_Texture_Counter,Textures_Characters_Bike_HCBR,0,2,"My_Player_3_Bike_Counter_prefs");
			break;

		case 4:
			player_4_Bike_Texture_Counter=toggleTextureCounter(Materails_Characters_Bike,3,player_4_Bike_Texture_Counter,Textures_Characters_Bike_Harley,0,1,"My_Player_4_Bike_Counter_prefs");
			break;

		case 5:
			player_5_Bike_Texture_Counter=toggleTextureCounter(Materails_Characters_Bike,4,player_5_Bike_Texture_Counter,Textures_Characters_Bike_HCBR,3,4,"My_Player_5_Bike_Counter_prefs");
			break;
		}
	}

	// ==================Default preferences==============================

	void setIntPrefIfMissing(string prefsKey,int defaultValue)
	{
		// Writes defaultValue only when the key is absent or does not read back as an int, so
		// existing progress is kept. The caller saves.
		if(!PlayerPrefs.HasKey(prefsKey) || !PlayerPrefsX.GetInt(prefsKey,out prefs_IntData))
		{
			PlayerPrefsX.SetInt(prefsKey,defaultValue);
		}
	}

	public void setPlayerPrefsX_At_Start()
	{
		// Seeds each listed key only if it is missing, and one Save at the end commits them all.
		// Maps 1 and 2 start unlocked, characters 2–8 locked, and the mission counter at 1 with
		// reward value 15.
		setIntPrefIfMissing("isSoundOn",1);
		setIntPrefIfMissing("MyCurrentCamView",1);
		setIntPrefIfMissing("AvailabelCapsCounter",Start_CapCoinsValue);
		setIntPrefIfMissing("AvailabelGasBoostCounter",Start_GasBoostValue);

		// The gas boost fill is a float, so it uses the float read and write, with default 1.
		if(!PlayerPrefs.HasKey("AvailabelGasBoost_FillValue") || !PlayerPrefsX.GetFloat("AvailabelGasBoost_FillValue",out prefs_IntData_Float))
		{
			PlayerPrefsX.SetFloat("AvailabelGasBoost_FillValue",1f);
		}

		setIntPrefIfMissing("My_current_Favorite_Map_prefs",0);
		setIntPrefIfMissing("My_current_Favorite_Player_prefs",0);
		setIntPrefIfMissing("TotalKiloMeterCovered",0);
		setIntPrefIfMissing("TotalAccidentOccured",0);

		setIntPrefIfMissing("Arcade_HighScore_1",0);
		setIntPrefIfMissing("Arcade_HighScore_2",0);
		setIntPrefIfMissing("Arcade_HighScore_3",0);
		setIntPrefIfMissing("Arcade_HighScore_1_PlayerCount",0);
		setIntPrefIfMissing("Arcade_HighScore_2_PlayerCount",0);
		setIntPrefIfMissing("Arcade_HighScore_3_PlayerCount",0);

		setIntPrefIfMissing("Fugitive_HighScore_1",0);
		setIntPrefIfMissing("Fugitive_HighScore_2",0);
		setIntPrefIfMissing("Fugitive_HighScore_3",0);
		setIntPrefIfMissing("Fugitive_HighScore_1_PlayerCount",0);
		setIntPrefIfMissing("Fugitive_HighScore_2_PlayerCount",0);
		setIntPrefIfMissing("Fugitive_HighScore_3_PlayerCount",0);

		setIntPrefIfMissing("My_Player_1_Cloths_Counter_prefs",1);
		setIntPrefIfMissing("My_Player_2_Cloths_Counter_prefs",1);
		setIntPrefIfMissing("My_Player_3_Cloths_Counter_prefs",1);
		setIntPrefIfMissing("My_Player_4_Cloths_Counter_prefs",1);
		setIntPrefIfMissing("My_Player_5_Cloths_Counter_prefs",1);

		setIntPrefIfMissing("My_Player_1_Bike_Counter_prefs",1);
		setIntPrefIfMissing("My_Player_2_Bike_Counter_prefs",1);
		setIntPrefIfMissing("My_Player_3_Bike_Counter_prefs",1);
		setIntPrefIfMissing("My_Player_4_Bike_Counter_prefs",1);
		setIntPrefIfMissing("My_Player_5_Bike_Counter_prefs",1);

		setIntPrefIfMissing("IsCharacter_2_Unlocked",0);
		setIntPrefIfMissing("IsCharacter_3_Unlocked",0);
		setIntPrefIfMissing("IsCharacter_4_Unlocked",0);
		setIntPrefIfMissing("IsCharacter_5_Unlocked",0);
		setIntPrefIfMissing("IsCharacter_6_Unlocked",0);
		setIntPrefIfMissing("IsCharacter_7_Unlocked",0);
		setIntPrefIfMissing("IsCharacter_8_Unlocked",0);

		setIntPrefIfMissing("IsMap_1_Unlocked",1);
		setIntPrefIfMissing("IsMap_2_Unlocked",1);
		setIntPrefIfMissing("IsMap_3_Unlocked",0);
		setIntPrefIfMissing("IsMap_4_Unlocked",0);

		setIntPrefIfMissing("Current_Mission_Counter",1);
		setIntPrefIfMissing("Current_Mission_RewardValue",15);
		setIntPrefIfMissing("isCurrentMissionCompleted",1);
		setIntPrefIfMissing("Mission_Counter_KM",0);
		setIntPrefIfMissing("Mission_Counter_CloseCalls",0);
		setIntPrefIfMissing("Mission_Counter_BoostCaps",0);

		PlayerPrefsX.Save();
	}

	public void setCapIndicatorTexts()
	{
		// A missing or unreadable key is reset to 0, shown as "0" and saved. Otherwise the second
		// GetInt fills prefs_IntData, which is printed on every indicator; for example, 250 shows
		// as "250".
		if(!PlayerPrefs.HasKey("AvailabelCapsCounter") || !PlayerPrefsX.GetInt("AvailabelCapsCounter",out prefs_IntData))
		{
			PlayerPrefsX.SetInt("AvailabelCapsCounter",0);

			for(int i=0;i<Text_capIndicatorTexts.Length;i++)
			{
				Text_capIndicatorTexts[i].text="0";
			}

			PlayerPrefsX.Save();
		}
		else if(PlayerPrefsX.GetInt("AvailabelCapsCounter",out prefs_IntData))
		{
			for(int i=0;i<Text_capIndicatorTexts.Length;i++)
			{
				Text_capIndicatorTexts[i].text=string.Empty+prefs_IntData;
			}
		}
	}
	
	/// <summary>
	/// Scale targets for SetButtonToDefaultTransform and the grow animations, captured in the
	/// editor by OnDrawGizmos.
	/// </summary>
	public Vector3 Obj_Button_LetsRide_DefaultTransform;
	public Vector3 Obj_Button_Characters_DefaultTransform;
	public Vector3 Obj_Button_Leaderboard_DefaultTransform;

	public Vector3 Obj_Button_Arcade_DefaultTransform;
	public Vector3 Obj_Button_MultiPlayer_DefaultTransform;
	public Vector3 Obj_Button_Fugitive_DefaultTransform;

	/// <summary>
	/// Index 1 marks the far view and index 2 the close view. Start snaps to 1, and the two focus
	/// methods animate between them.
	/// </summary>
	public Transform cam_position_1;
	public Transform cam_position_2; 

	public Transform Focus_position_1;
	public Transform Focus_position_2;


	public Transform Obj_Camera;

	public Transform Obj_Camera_Focus;

	public PRIDALINAnimationCurve CameraMovementCurve ;
	public PRIDALINAnimationCurve BikeMovementCurve;
	public PRIDALINAnimationCurve ScaleCurve ;
	
	public PRIDALINAnimationCurve ButtonMovementCurve ;
	public PRIDALINAnimationCurve CloseLookUICurve;
	public PRIDALINAnimationCurve FarLookSecondScreenUICurve;
	public PRIDALINAnimationCurve LoadingPopupCurve;
	
	/// <summary>
	/// Inspector values, 0 by default. speed_camFocusLurp also sets the delay before the focus is
	/// parented to the bike.
	/// </summary>
	public float speed_cameraLurp = 0;
	public float speed_camFocusLurp = 0;
	public float speed_BikeLurp = 0;
	public float speed_ScaleUpDown = 0;
	public float speed_ButtonMovement = 0;
	public float speed_CloseLookButtonMovement = 0;
	public float speed_FarLook_SecondScreen_ButtonMovement=0;
	public float speed_Loading_PopupAnimation=0;


	public bool Execute_ButtonDefaultScalling;


	public Transform Bike;
	public Transform BikeAtIdlePosition_FocusTime;

	/// <summary>
	/// Background movers; the bike mover's clamp range is replaced on each view switch.
	/// </summary>
	public RandomMovement OBJ_TRUCK_RandomMovement;
	
	public RandomMovement OBJ_BIKE_RandomMovement;
	
	/// <summary>
	/// Clamp ranges copied into OBJ_BIKE_RandomMovement: close look in setCamFocus_CloseLook, far
	/// look in setCamFocus_FarLook.
	/// </summary>
	public Vector3 min_ClampFactor_CloseLook;
	public Vector3 max_ClampFactor_CloseLook;
	
	public Vector3 min_ClampFactor_FarLook;
	public Vector3 max_ClampFactor_FarLook;

	public Transform Obj_Button_LetsRide;
	
	public Transform Obj_Button_Characters;
	
	public Transform Obj_Button_Leaderboard;

	public GameObject FarLook_MainScreen;

	/// <summary>
	/// Slid from source to destination marks each time the main screen is entered; index-aligned
	/// with the two arrays below.
	/// </summary>
	public Transform[] Btn_SocialsAndExtras;

	public Transform[] SocialsAndExtras_Buttons_SourcePosition;
	public Transform[] SocialsAndExtras_Buttons_DestinationPosition;

	/// <summary>
	/// Which close-look character bunch is showing (1, 2 or 3), set by the three bunch methods.
	/// </summary>
	public int CloseLook_LowerUI_Activation_Counter;
	public GameObject CloseLook_LowerUI;
	
	public Transform	Btn_CloseFocus_Back;
	public Transform CloseLook_LowerUI_Previous;
	public Transform CloseLook_LowerUI_Next;
	

	
	public Transform Btn_CloseFocus_Back_ActualPosition;
	public Transform Btn_CloseFocus_Back_SourcePosition;
	public Transform CloseLook_LowerUI_Previous_ActualPosition;
	public Transform CloseLook_LowerUI_Next_ActualPosition;
	
	public GameObject CloseLook_LowerUI_Character_Bunch_1;
	public GameObject CloseLook_LowerUI_Character_Bunch_2;
	public GameObject CloseLook_LowerUI_Character_Bunch_3;
	
	/// <summary>
	/// Shared start mark for every close-look slide, including Previous and Next.
	/// </summary>
	public Transform CloseLook_LowerUI_SourcePosition;
	
	public Transform[] CloseLook_LowerUI_characterButtons;
	
	public Transform[] closeLook_LowerUI_ActualPosition;
	
	public  Transform[] CloseLook_LowerUI_CharacterButtons_Bunch_2;
	public  Transform[] CloseLook_LowerUI_CharacterButtons_Bunch_2_ActualPosition;
	
	public  Transform[] CloseLook_LowerUI_CharacterButtons_Bunch_3;
	public  Transform[] CloseLook_LowerUI_CharacterButtons_Bunch_3_ActualPosition;

	public Transform	Obj_Button_Arcade;
	
	public Transform	Obj_Button_MultiPlayer;
	
	public Transform	Obj_Button_Fugitive;
	
	public Transform 		Btn_Ride_Back_ActualPosition;
	public Transform			Btn_Ride_Back_SourcePosition;
	public Transform 		Btn_Ride_Back;
	
	public GameObject FarLook_SecondScreen;
	
	/// <summary>
	/// Index-aligned with the source and destination arrays; entries 0–3 are animated.
	/// </summary>
	public Transform[] Btn_ThemeSelection;
	
	public Transform[] themeSelection_Buttons_SourcePosition;
	public Transform[] themeSelection_Buttons_DestinationPosition;
	
	

	/// <summary>
	/// After loading, 1 or 2: which of each character's two cloth textures is shown. Mirrored in
	/// My_Player_N_Cloths_Counter_prefs.
	/// </summary>
	public int player_1_Cloths_Texture_Counter;
	public int player_2_Cloths_Texture_Counter;
	public int player_3_Cloths_Texture_Counter;
	public int player_4_Cloths_Texture_Counter;
	public int player_5_Cloths_Texture_Counter;

	/// <summary>
	/// Same scheme for bike textures, mirrored in My_Player_N_Bike_Counter_prefs.
	/// </summary>
	public int player_1_Bike_Texture_Counter;
	public int player_2_Bike_Texture_Counter;
	public int player_3_Bike_Texture_Counter;
	public int player_4_Bike_Texture_Counter;
	public int player_5_Bike_Texture_Counter;

	public Material[] Materails_Characters;
	public Material[] Materails_Characters_Bike;

	public Texture[] Textures_Characters;

	public Texture[] Textures_Characters_Bike_Harley;
	public Texture[] Textures_Characters_Bike_HCBR;

	/// <summary>
	/// Used for characters 1, 3, 5 and 6 in the stunt tables; ChangeStateTime below serves 0, 2, 4
	/// and 7.
	/// </summary>
	public ChangeStateTime_FatGuy[] Obj_Script_ChangeStateTime_FatGuy;
	
	public ChangeStateTime[] Obj_Script_ChangeStateTime;

	public AudioSource AudioSource_PlayerVocal;
	public AudioSource AudioSource_PlayerBike;

	public AudioClip clip_Truck_UI;

	/// <summary>
	/// Needs at least five entries, since index 4 is played directly.
	/// </summary>
	public AudioClip[] clip_PlayeVocal;
	public AudioClip[] clip_HornList;
	public AudioClip clip_Bike_CBR;
	public AudioClip clip_Bike_Harly;


	/// <summary>
	/// Loading popup parent, hidden at Start and shown by LoadPlayAreaScene.
	/// </summary>
	public GameObject Obj_LodingPerent;
	public Transform Obj_LoadingAnimation_Transform;

	/// <summary>
	/// Set true when Button_GoRide opens the mode screen and false in Start.
	/// </summary>
	public bool isOnLetsRideScreen;

}
