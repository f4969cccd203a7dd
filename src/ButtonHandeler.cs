/*
 * Turns taps in the menu scene into method calls. On a mouse release, Update casts a ray from
 * uiCamera and sends "Action_" plus the hit collider's name, so each Action_ method runs only
 * through that name match. Handlers switch popups, character and map highlights, and check or
 * spend a caps balance stored in AISX.PlayerPrefsX; unlock flags, boost count, sound state,
 * favorite player and map are stored under other keys. Start seeds missing keys and restores the
 * saved character and map. The static screenCounter tells the Escape handler which popup to close.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Linq;
using System.Xml.Serialization;

/// <summary>
/// Handlers are located purely by string, so renaming an Action_ method or a button collider breaks
/// the link with no error, because the message is sent with DontRequireReceiver.
/// </summary>
public class ButtonHandeler : MonoBehaviour {
	
	/// <summary>
	/// Screen or popup now open, read by checkforBackButton: 0 main, 1 ride, 2 character close
	/// look, 3 character buy confirmation, 4 not enough caps for a character, 5 boost buy popup, 6
	/// not enough caps for boosts, 7 map buy popup, 8 in-app popup after a failed map purchase. It
	/// is static, so it outlives this instance, and Start resets it to 0.
	/// </summary>
	public static int screenCounter=0;

	/// <summary>
	/// Scratch slot filled by the out parameter of every AISX.PlayerPrefsX.GetInt call in this
	/// class. Nested reads overwrite it, for example the map 4 flag read inside LoadTheme_3's map 3
	/// branch, so it is only meaningful right after the read that filled it.
	/// </summary>
	private int prefs_IntData=0;

	/* ******************Commerce Variables****************** */

	// Store the IDs of the products to purchase here.
	public string[] InAppIds;
	/// <summary>
	/// Map prices in caps. Yes_Buy_Map_3 and Yes_Buy_Map_4 compare them against
	/// "AvailabelCapsCounter" and deduct them, and setSelectedMapAtStart_EntryTime writes them into
	/// the price texts.
	/// </summary>
	public int buyPrice_Map_3=2000;
	public int buyPrice_Map_4=4000;

	/// <summary>
	/// Start shows the price label and hides the purchased label on every scene load.
	/// </summary>
	public GameObject Obj_Ad_Text_Price;
	public GameObject Obj_Ad_Text_Purchased;

	/// <summary>
	/// Index 0 is the ten-boost confirmation and index 1 the hundred-boost one. Handlers address
	/// both indices directly, so two entries are required.
	/// </summary>
	public GameObject[] PopUp_BuyBoostTanks;
	/// <summary>
	/// Cost in caps, with [0] for ten boosts and [1] for a hundred. Start copies each entry into
	/// the text of the same index, so this array needs at least as many entries as
	/// Text_Buy_BoostTanks_PopUp_Price.
	/// </summary>
	public int[] BoostTanksPurchasePrize;
	public TextMesh[] Text_Buy_BoostTanks_PopUp_Price;
	/// <summary>
	/// Shows the stored "AvailabelGasBoostCounter" value. It is rewritten whenever boosts are
	/// bought or seeded.
	/// </summary>
	public TextMesh Text_BoostTanksAvilable_Indicator;

	/// <summary>
	/// One confirmation popup per buyable character, indexed by character number minus 2: character
	/// 2 is index 0 and character 8 is index 6. Handlers touch indices 0 to 6 directly, so at least
	/// seven entries are needed.
	/// </summary>
	public GameObject[] PopUp_getCharacter_Conformation;
	public GameObject PopUp_NotEnoughGasCaps;

	/// <summary>
	/// Caps price per buyable character, using the same minus-2 indexing as the confirmation
	/// popups. Start copies these prices into Text_Buy_Character_PopUp_Price by index.
	/// </summary>
	public int[] characterPurchasePrize;
	public TextMesh[] Text_Buy_Character_PopUp_Price;

	/// <summary>
	/// Camera whose ScreenPointToRay converts the mouse position in Update. A button reacts only if
	/// this camera's ray can hit its collider.
	/// </summary>
	public Camera uiCamera;

	/// <summary>
	/// Holds the favorite player index, the camera transitions, the close-look lower UI counter and
	/// the mode buttons. Many handlers here both read and write its My_current_Favorite_Player.
	/// </summary>
	public MainScreenCamHandler Obj_MainScreenCamHandler;

	public GameObject[] List_Theme_1;
	public GameObject[] List_Theme_2;
	public GameObject[] List_Theme_3;
	public GameObject[] List_Theme_4;

	/// <summary>
	/// One character model per zero-based character index, 0 to 7. setActivatePlayer keeps exactly
	/// the chosen one active, and each entry needs an Animator component.
	/// </summary>
	public GameObject[] Players_SelectionList;
	/// <summary>
	/// Zero-based index of the character model currently shown. It may point at a locked character
	/// being previewed, while the saved favorite stays unchanged.
	/// </summary>
	public int current_Selected_Player=0;
	/// <summary>
	/// One-based number of the committed map (1 to 4), while "My_current_Favorite_Map_prefs" is
	/// zero-based. For example, pref 2 means counter 3, which leads to SetMapTheme(2). The
	/// No_Buy_Map handlers use it to return to the committed map after a locked map was previewed.
	/// </summary>
	public static int lavel_Theme_Selecte_Counter=1;

	/// <summary>
	/// Clothes and bike change buttons. Handlers only turn them on for unlocked characters with
	/// index 0 to 4.
	/// </summary>
	public GameObject Obj_ChagePlayerCloths_Button;
	public GameObject Obj_ChagePlayerBike_Button;
	/// <summary>
	/// Character name labels. They are hidden at start and on leaving the close look, and shown on
	/// entering it.
	/// </summary>
	public GameObject[] Obj_Player_Name_Text;

	//Buy Title
	public GameObject Obj_Buy_Player_2;
	/// <summary>
	/// Buy banners for characters 2 to 8. Each handler that shows one also hides the other six, so
	/// at most one is visible.
	/// </summary>
	public GameObject Obj_Buy_Player_3;
	public GameObject Obj_Buy_Player_4;
	public GameObject Obj_Buy_Player_5;
	public GameObject Obj_Buy_Player_6;
	public GameObject Obj_Buy_Player_7;
	public GameObject Obj_Buy_Player_8;
	/// <summary>
	/// Each of the eight selection buttons has its own selected and unselected material. Every
	/// selection sets one renderer to its selected material and the other seven to unselected.
	/// </summary>
	public Material Mat_PlayerSelection_Selected_1;
	public Material Mat_PlayerSelection_Selected_2;
	public Material Mat_PlayerSelection_Selected_3;
	public Material Mat_PlayerSelection_Selected_4;
	public Material Mat_PlayerSelection_Selected_5;
	public Material Mat_PlayerSelection_Selected_6;
	public Material Mat_PlayerSelection_Selected_7;
	public Material Mat_PlayerSelection_Selected_8;

	public Material Mat_PlayerSelection_UnSelected_1;
	public Material Mat_PlayerSelection_UnSelected_2;
	public Material Mat_PlayerSelection_UnSelected_3;
	public Material Mat_PlayerSelection_UnSelected_4;
	public Material Mat_PlayerSelection_UnSelected_5;
	public Material Mat_PlayerSelection_UnSelected_6;
	public Material Mat_PlayerSelection_UnSelected_7;
	public Material Mat_PlayerSelection_UnSelected_8;

	public Renderer Renderer_PlayerSelection_Buttons_1;
	public Renderer Renderer_PlayerSelection_Buttons_2;
	public Renderer Renderer_PlayerSelection_Buttons_3;
	public Renderer Renderer_PlayerSelection_Buttons_4;
	public Renderer Renderer_PlayerSelection_Buttons_5;
	public Renderer Renderer_PlayerSelection_Buttons_6;
	public Renderer Renderer_PlayerSelection_Buttons_7;
	public Renderer Renderer_PlayerSelection_Buttons_8;

	/// <summary>
	/// Reparented under the parent of whichever character button is selected; see
	/// SetTickMarkAtCurrently_SelectedPlayer.
	/// </summary>
	public GameObject Obj_PlayerSelected_TickMark;

	public TextMesh Text_Price_Map_3;
	public TextMesh Text_Price_Map_4;

	/// <summary>
	/// Parallel arrays where index 0 to 3 stands for map 1 to 4. Handlers use indices 0 to 3
	/// directly, so each array needs at least four entries.
	/// </summary>
	public Renderer[] Renderer_MapSelection_Buttons;

	public Material[] Mat_MapSelection_Selected;
	public Material[] Mat_MapSelection_UnSelected;
	public Material[] Mat_MapSelection_Locked;

	/// <summary>
	/// Moved under the chosen map button's parent, with local offset (0.25, -0.25, -0.4).
	/// </summary>
	public GameObject Obj_MapSelected_TickMark;

	public GameObject PopUp_Buy_Map_3;
	public GameObject PopUp_Buy_Map_4;
	public GameObject PopUp_InAppPurchase;

	/// <summary>
	/// One particle system per character index. The loops below always run over indices 0 to 7, so
	/// at least eight entries are required.
	/// </summary>
	public ParticleSystem[] BoostParticles_Array;

	//Sound & Chat Control
	public Material Material_SoundOnOff;
	/// <summary>
	/// Swapped onto Material_SoundOnOff to show the current sound state.
	/// </summary>
	public Texture2D Texture_SoundOn;
	public Texture2D Texture_SoundOff;
	/// <summary>
	/// Enabled only while sound is on. Its position is also where the boost clip is played.
	/// </summary>
	public AudioSource AudioSource_MainTrack;
	public AudioClip ClickSound;
	public AudioClip clip_BoostTake;

	/// <summary>
	/// Shown by setOnAISMoreButton only when AISMoreBtn_Material has a main texture.
	/// </summary>
	public GameObject AISMoreBtn1;
	public Material AISMoreBtn_Material;
	
	public Collider Collider_adButton;
	public GameObject Obj_ExitPopUp;

	/// <summary>
	/// Runs two seconds after Awake through Invoke, which is why it is reached only by name.
	/// </summary>
	private void EnableInput()
	{
		AISX.InputX.enabled = true; 
	}
	/// <summary>
	/// Blocks all AISX.InputX input for the first two seconds, so taps and Escape during scene
	/// start do not reach the Action_ handlers through Update. CancelInvoke comes first so that
	/// only one pending re-enable exists.
	/// </summary>
	void Awake()
	{
		AISX.InputX.enabled = false;
		CancelInvoke("EnableInput");
		Invoke ("EnableInput",2f);

		// Runs only when the exit popup is already active at wake. The call is scheduled 2.04
		// seconds out, just after input comes back at 2 seconds.
		if(Obj_ExitPopUp.activeSelf)
		{
			CancelInvoke("_Show_Homealertdelay");
			Invoke("_Show_Homealertdelay",2.04f);
			
		}
	}
	
	private void _Show_Homealertdelay()
	{
	}

	
	// Use this for initialization
	IEnumerator Start () {

		screenCounter=0;
		Obj_Ad_Text_Price.SetActive(true);
		Obj_Ad_Text_Purchased.SetActive(false);
		
		Collider_adButton.enabled = true;
		
		UIHandeler.GOD_TIME = 1;
		UIHandeler.isDoneAccident = false;

		AISX.Promotion.AISPromotionExtraConfig.Instance.SetConfig(ClickSound,1f);
		// The main track starts disabled; the sound block below turns it back on when the stored
		// state is on.
		AudioSource_MainTrack.enabled=false;
		PopUp_BuyBoostTanks[0].SetActive(false);
		PopUp_BuyBoostTanks[1].SetActive(false);
		PopUp_Buy_Map_3.SetActive(false);
		PopUp_Buy_Map_4.SetActive(false);
		PopUp_InAppPurchase.SetActive(false);
		PopUp_NotEnoughGasCaps.SetActive(false);

		/*ButtonRules*/

		/*BoostTankAvailability*/
		if(	(!PlayerPrefs.HasKey("AvailabelGasBoostCounter")) ||
		   (!AISX.PlayerPrefsX.GetInt("AvailabelGasBoostCounter",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("AvailabelGasBoostCounter",Obj_MainScreenCamHandler.Start_GasBoostValue);
			Text_BoostTanksAvilable_Indicator.text=""+Obj_MainScreenCamHandler.Start_GasBoostValue;
			AISX.PlayerPrefsX.Save();
		}
		else if(AISX.PlayerPrefsX.GetInt("AvailabelGasBoostCounter",out prefs_IntData) ) 
		{
			Text_BoostTanksAvilable_Indicator.text=""+prefs_IntData;
		}


		/* Sound Availability */
		if ((!PlayerPrefs.HasKey("isSoundOn")) ||
		    (!AISX.PlayerPrefsX.GetInt("isSoundOn",out prefs_IntData)) ) {
			AISX.PlayerPrefsX.SetInt("isSoundOn", 1);
			AISX.PlayerPrefsX.Save();
			MainScreenCamHandler.isSoundOn = true;
			Material_SoundOnOff.mainTexture = Texture_SoundOn;
			AudioSource_MainTrack.enabled = true;
			AudioListener.volume = 1;
		}
		else if (AISX.PlayerPrefsX.GetInt("isSoundOn",out prefs_IntData)) {
			// Only a stored 1 means on; any other readable value is treated as off.
			if (prefs_IntData == 1) {
				MainScreenCamHandler.isSoundOn = true;
				Material_SoundOnOff.mainTexture = Texture_SoundOn;
				AudioSource_MainTrack.enabled = true;
				AudioListener.volume = 1;
			}
			else {
				MainScreenCamHandler.isSoundOn = false;
				Material_SoundOnOff.mainTexture = Texture_SoundOff;
				AudioSource_MainTrack.enabled = false;
				AudioListener.volume = 0;
			}
		}

		// Indexes BoostTanksPurchasePrize by the text array's length, so the price array must not
		// be shorter.
		for(int a=0;a<Text_Buy_BoostTanks_PopUp_Price.Length;a++)
		{
			Text_Buy_BoostTanks_PopUp_Price[a].text=""+BoostTanksPurchasePrize[a];
		}

		for(int a=0;a<PopUp_getCharacter_Conformation.Length;a++)
		{
			PopUp_getCharacter_Conformation[a].SetActive(false);
		}

		for(int a=0;a<Text_Buy_Character_PopUp_Price.Length;a++)
		{
			Text_Buy_Character_PopUp_Price[a].text=""+characterPurchasePrize[a];
		}

		// Restores the saved character before the map, which also sets the favorite on
		// Obj_MainScreenCamHandler.
		setSelected_Character_At_Start();


		// A missing map key is written as 0 (map 1), but not saved in this block. A stored 3 gives
		// counter 4.
		if(	(!PlayerPrefs.HasKey("My_current_Favorite_Map_prefs")) ||
		   (!AISX.PlayerPrefsX.GetInt("My_current_Favorite_Map_prefs",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("My_current_Favorite_Map_prefs",0);
			lavel_Theme_Selecte_Counter=1;
		}
		else if(AISX.PlayerPrefsX.GetInt("My_current_Favorite_Map_prefs",out prefs_IntData) ) 
		{
			lavel_Theme_Selecte_Counter=(prefs_IntData+1);
		}

		// Three frames end before the theme is applied. For example, counter 4 leads to
		// SetMapTheme(3).
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		MapManager.Instance.SetMapTheme((lavel_Theme_Selecte_Counter-1));
	}
	
	// Update is called once per frame
	void Update () {
		// Escape goes through AISX.InputX, so it is also blocked during the two-second window set
		// in Awake.
		if(AISX.InputX.GetKeyUp(KeyCode.Escape)){
			checkforBackButton();
		}
		RaycastHit hitInfo;
		// Acts only on release of mouse button 0, and only on the first collider the ray hits.
		if(AISX.InputX.GetMouseButtonUp(0) && Physics.Raycast(uiCamera.ScreenPointToRay(AISX.InputX.mousePosition),out hitInfo)){
			// A collider named "Button_Next" calls Action_Button_Next. SendMessage reaches private
			// methods too, and with DontRequireReceiver a name with no matching method does
			// nothing.
			SendMessage("Action_"+hitInfo.collider.name,SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Maps each screenCounter value to the handler that the on-screen No or Back button runs for
	/// that view. Values without a case, such as anything above 8, do nothing.
	/// </summary>
	private void checkforBackButton(){
		
		switch(screenCounter){
			
		case 0:	//0-Main Screen
			
			if(!CheckForStartAlertObjOnOff.isAlertPopupOn)
			{
				Debug.Log("Display Exit Popup:");
			}

			break;
			
		case 1:		//1-Ride Screen
			Debug.Log("Back From LetsRide");
			Action_Button_Back();
			break;
			
		case 2:		//2-Character Selection Screen
			Debug.Log("Back From Character Screen");
			Action_Button_Back_FromCloseLook();
			break;
			
		case 3:			//Player 2 Buy Confirmation Screen
			Debug.Log("Back From Character Buy PopUp");
			Action_Button_No_Buy_Player_2();
			break;
			
		case 4:			//Player 2 Insufficient Gas Caps Warning Screen
			Debug.Log("Back From Character Buy Not Enough Gas Caps PopUp");
			Action_Button_No_BuyMoreGasCaps();
			break;
			
		case 5:			//BuyBoostTanks PopUp 
			Debug.Log("Back From Boost Buy PopUp");
			Action_Button_No_Buy_10Boosts();
			break;
			
		case 6:		//Insufficient Gas Caps Warning Screen
			Debug.Log("Back From Boost Buy Not Enough Gas Caps PopUp");
			Action_Button_No_BuyMoreGasCaps();
			break;
			
		// Used for both map popups, because Action_Button_No_Buy_Map_3 hides both map 3 and map 4
		// popups and restores the committed map, as the map 4 version does.
		case 7:		//Unlock Map 3 PopUp
			Debug.Log("Back From Map Buy PopUp");
			Action_Button_No_Buy_Map_3();
			break;
			
		// Closes the in-app popup. The ride buttons come back only when
		// Obj_MainScreenCamHandler.isOnLetsRideScreen is set.
		case 8:		//Insufficient Gas Caps Warning Screen
			Debug.Log("Back From Map Buy Not Enough Gas Caps PopUp");
			Action_Button_ClosePurchasePopup();
			break;
			
		}
	}
	
	/* *****************New Buttons Start*******************/
	//AIS MORE button 
	private void Action_Button_AIS_More(){
	}

	/// <summary>
	/// Public, so it can also be called directly rather than only through the message dispatch.
	/// </summary>
	public void Action_Button_MultiLanguage(){
		AISX.AISMultiLanguageMenu.Instance.Show();
	}
	
	private void Action_Button_FaceBook(){
		Debug.Log ("Share on FaceBook!");
	}
	
	private void Action_Button_Twiter(){
		Debug.Log ("Share on Twitter!");
	}
	
	/// <summary>
	/// Flips the shared sound flag and saves it at once. Setting AudioListener.volume to 0 mutes
	/// every source in the scene, including clips from AudioSource.PlayClipAtPoint, not just the
	/// main track.
	/// </summary>
	public void Action_Button_SoundToggler(){
		if (MainScreenCamHandler.isSoundOn) {
			MainScreenCamHandler.isSoundOn=false;
			
			AISX.PlayerPrefsX.SetInt("isSoundOn", 0);
			AISX.PlayerPrefsX.Save();

			Material_SoundOnOff.mainTexture = Texture_SoundOff;
			AudioSource_MainTrack.enabled = false;
			AudioListener.volume = 0;
			
		}
		else{
			
			MainScreenCamHandler.isSoundOn=true;
			
			AISX.PlayerPrefsX.SetInt("isSoundOn", 1);
			AISX.PlayerPrefsX.Save();

			Material_SoundOnOff.mainTexture = Texture_SoundOn;
			AudioSource_MainTrack.enabled = true;
			AudioListener.volume = 1;
		}
	}
	
	/// <summary>
	/// Opens a fixed address through Application.OpenURL.
	/// </summary>
	private void Action_Button_RateUs(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.ridergame");
	}
	
	/* *****************New Buttons End*******************/
	/* Home Screen Button Executions Start*******************/

	private void Action_Button_GasCaps_FarLook(){
		Debug.Log("Get Gas Caps!");

		// Moves the camera from the main view to the close look; screenCounter is not changed
		// here.
		Obj_MainScreenCamHandler.From_Main_To_Close();
	}

	/* Home Screen Button Executions End*******************/

	//Back From Ride to MainScreen
	public void Action_Button_Back(){

		// Notifies PRIDALINExitPopupInteraction that the home view started, then returns the
		// camera, clears the ride flag and marks the main screen.
		PRIDALINExitPopupInteraction.HomeViewStarted();

		Obj_MainScreenCamHandler.ExitFrom_Ride_To_MainScreen();

		Obj_MainScreenCamHandler.isOnLetsRideScreen=false;
		screenCounter=0;
	}

	//Back From CloseLook Look to MainScreen
	private void Action_Button_Back_FromCloseLook(){

		// Plays a three-second burst of the favorite character's boost particles. Cancelling first
		// means repeated presses restart the three seconds instead of stacking several disable
		// calls.
		Enable_EmitPlayerBoostParticle_Continous();
		CancelInvoke("Disable_EmitPlayerBoostParticle_Continous");
		Invoke("Disable_EmitPlayerBoostParticle_Continous",3f);


		// The camera focus is set to far look before the close-to-main transition starts.
		Obj_MainScreenCamHandler.setCamFocus_FarLook();

		Obj_MainScreenCamHandler.From_Close_To_Main();
		screenCounter=0;
	}


	//Getting Caps In-App from CloseLook Screen
	private void Action_Button_CloseLook_GasCap(){
		Debug.Log("Purchase Gas Caps InApp!");
		// Opens the in-app popup without changing screenCounter, so Escape still acts on the
		// close-look screen underneath.
		PopUp_InAppPurchase.SetActive(true);
	}

	private void Action_Button_CloseLook_GassBoost(){
		Debug.Log("Open GasBoost Screen In CloseLook!");
	}

	private void Action_Button_CloseLook_ChangeBikeColor(){
		// Passes a one-based character number: zero-based index 2 is sent as 3. The clothes
		// handler below does the same.
		Obj_MainScreenCamHandler.change_Character_bike(current_Selected_Player+1);
	}

	private void Action_Button_CloseLook_ChangePlayerCloths(){
		Obj_MainScreenCamHandler.change_Character_Cloths(current_Selected_Player+1);
	}


	/* All Forward Look Button Executions Start*******************/
	private void Action_Button_Character_1(){
		
		Renderer_PlayerSelection_Buttons_1.material=Mat_PlayerSelection_Selected_1;
		SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_1.transform);
		
		Renderer_PlayerSelection_Buttons_2.material=Mat_PlayerSelection_UnSelected_2;
		Renderer_PlayerSelection_Buttons_3.material=Mat_PlayerSelection_UnSelected_3;
		Renderer_PlayerSelection_Buttons_4.material=Mat_PlayerSelection_UnSelected_4;
		Renderer_PlayerSelection_Buttons_5.material=Mat_PlayerSelection_UnSelected_5;
		Renderer_PlayerSelection_Buttons_6.material=Mat_PlayerSelection_UnSelected_6;
		Renderer_PlayerSelection_Buttons_7.material=Mat_PlayerSelection_UnSelected_7;
		Renderer_PlayerSelection_Buttons_8.material=Mat_PlayerSelection_UnSelected_8;
		
		Obj_Buy_Player_2.SetActive(false);
		Obj_Buy_Player_3.SetActive(false);
		Obj_Buy_Player_4.SetActive(false);
		Obj_Buy_Player_5.SetActive(false);
		Obj_Buy_Player_6.SetActive(false);
		Obj_Buy_Player_7.SetActive(false);
		Obj_Buy_Player_8.SetActive(false);
		
		Obj_ChagePlayerCloths_Button.SetActive(true);
		Obj_ChagePlayerBike_Button.SetActive(true);
		
		
		/**********/
		current_Selected_Player=0;
		// The model switches before the favorite is saved; setActivatePlayer also calls
		// setBikeSoundAtCharacterChangeevent for the shown index.
		setActivatePlayer(current_Selected_Player);
		Obj_MainScreenCamHandler.My_current_Favorite_Player = 0;
		AISX.PlayerPrefsX.SetInt("My_current_Favorite_Player_prefs",0);
		AISX.PlayerPrefsX.Save();

		Obj_MainScreenCamHandler.setBikeSoundAtCharacterChangeevent(current_Selected_Player);
		
		
	}
	
	/// <summary>
	/// Pattern for characters 2 to 8: highlight this button, then read "IsCharacter_N_Unlocked". On
	/// 0 the buy banner shows, the change buttons hide and the saved favorite stays. On any other
	/// value the tick moves and the favorite is saved. Either way the model is shown, so locked
	/// characters can be previewed. A missing key is written as 0, which means locked.
	/// </summary>
	private void Action_Button_Character_2(){
		
		Renderer_PlayerSelection_Buttons_1.material=Mat_PlayerSelection_UnSelected_1;
		Renderer_PlayerSelection_Buttons_2.material=Mat_PlayerSelection_Selected_2;
		Renderer_PlayerSelection_Buttons_3.material=Mat_PlayerSelection_UnSelected_3;
		Renderer_PlayerSelection_Buttons_4.material=Mat_PlayerSelection_UnSelected_4;
		Renderer_PlayerSelection_Buttons_5.material=Mat_PlayerSelection_UnSelected_5;
		Renderer_PlayerSelection_Buttons_6.material=Mat_PlayerSelection_UnSelected_6;
		Renderer_PlayerSelection_Buttons_7.material=Mat_PlayerSelection_UnSelected_7;
		Renderer_PlayerSelection_Buttons_8.material=Mat_PlayerSelection_UnSelected_8;
		if(	(!PlayerPrefs.HasKey("IsCharacter_2_Unlocked")) ||
		   (!AISX.PlayerPrefsX.GetInt("IsCharacter_2_Unlocked",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("IsCharacter_2_Unlocked",0);	//For Player 2
			AISX.PlayerPrefsX.Save();
		}
		else if(AISX.PlayerPrefsX.GetInt("IsCharacter_2_Unlocked",out prefs_IntData) ) 
		{	
			if(prefs_IntData==0)
			{
				Obj_Buy_Player_2.SetActive(true);
				
				Obj_Buy_Player_3.SetActive(false);
				Obj_Buy_Player_4.SetActive(false);
				Obj_Buy_Player_5.SetActive(false);
				Obj_Buy_Player_6.SetActive(false);
				Obj_Buy_Player_7.SetActive(false);
				Obj_Buy_Player_8.SetActive(false);
				
				Obj_ChagePlayerCloths_Button.SetActive(false);
				Obj_ChagePlayerBike_Button.SetActive(false);
				
			}
			else
			{
				Obj_Buy_Player_2.SetActive(false);
				
				Obj_Buy_Player_3.SetActive(false);
				Obj_Buy_Player_4.SetActive(false);
				Obj_Buy_Player_5.SetActive(false);
				Obj_Buy_Player_6.SetActive(false);
				Obj_Buy_Player_7.SetActive(false);
				Obj_Buy_Player_8.SetActive(false);
				
				SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_2.transform);
				
				Obj_ChagePlayerCloths_Button.SetActive(true);
				Obj_ChagePlayerBike_Button.SetActive(true);
				
				Obj_MainScreenCamHandler.My_current_Favorite_Player = 1;
				AISX.PlayerPrefsX.SetInt("My_current_Favorite_Player_prefs",1);
				AISX.PlayerPrefsX.Save();
			}
		}
		
		
		// Runs whatever the unlock state is, so current_Selected_Player may refer to a locked
		// character.
		current_Selected_Player=1;
		setActivatePlayer(current_Selected_Player);
	}
	
	private void Action_Button_Character_3(){
		
		Renderer_PlayerSelection_Buttons_1.material=Mat_PlayerSelection_UnSelected_1;
		Renderer_PlayerSelection_Buttons_2.material=Mat_PlayerSelection_UnSelected_2;
		Renderer_PlayerSelection_Buttons_3.material=Mat_PlayerSelection_Selected_3;
		Renderer_PlayerSelection_Buttons_4.material=Mat_PlayerSelection_UnSelected_4;
		Renderer_PlayerSelection_Buttons_5.material=Mat_PlayerSelection_UnSelected_5;
		Renderer_PlayerSelection_Buttons_6.material=Mat_PlayerSelection_UnSelected_6;
		Renderer_PlayerSelection_Buttons_7.material=Mat_PlayerSelection_UnSelected_7;
		Renderer_PlayerSelection_Buttons_8.material=Mat_PlayerSelection_UnSelected_8;

		if(	(!PlayerPrefs.HasKey("IsCharacter_3_Unlocked")) ||
		   (!AISX.PlayerPrefsX.GetInt("IsCharacter_3_Unlocked",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("IsCharacter_3_Unlocked",0);	//For Player 3
			AISX.PlayerPrefsX.Save();
		}
		else if(AISX.PlayerPrefsX.GetInt("IsCharacter_3_Unlocked",out prefs_IntData) ) 
		{	
			if(prefs_IntData==0)
			{
				Obj_Buy_Player_2.SetActive(false);
				
				Obj_Buy_Player_3.SetActive(true);
				Obj_Buy_Player_4.SetActive(false);
				Obj_Buy_Player_5.SetActive(false);
				Obj_Buy_Player_6.SetActive(false);
				Obj_Buy_Player_7.SetActive(false);
				Obj_Buy_Player_8.SetActive(false);

				Obj_ChagePlayerCloths_Button.SetActive(false);
				Obj_ChagePlayerBike_Button.SetActive(false);
				
			}
			else
			{
				Obj_Buy_Player_2.SetActive(false);
				
				Obj_Buy_Player_3.SetActive(false);
				Obj_Buy_Player_4.SetActive(false);
				Obj_Buy_Player_5.SetActive(false);
				Obj_Buy_Player_6.SetActive(false);
				Obj_Buy_Player_7.SetActive(false);
				Obj_Buy_Player_8.SetActive(false);
				
				SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_3.transform);
				
				Obj_ChagePlayerCloths_Button.SetActive(true);
				Obj_ChagePlayerBike_Button.SetActive(true);

				Obj_MainScreenCamHandler.My_current_Favorite_Player = 2;
				AISX.PlayerPrefsX.SetInt("My_current_Favorite_Player_prefs",2);
				AISX.PlayerPrefsX.Save();
			}
		}


		current_Selected_Player=2;
		setActivatePlayer(current_Selected_Player);
	}
	
	private void Action_Button_Character_4(){
		
		Renderer_PlayerSelection_Buttons_1.material=Mat_PlayerSelection_UnSelected_1;
		Renderer_PlayerSelection_Buttons_2.material=Mat_PlayerSelection_UnSelected_2;
		Renderer_PlayerSelection_Buttons_3.material=Mat_PlayerSelection_UnSelected_3;
		Renderer_PlayerSelection_Buttons_4.material=Mat_PlayerSelection_Selected_4;
		Renderer_PlayerSelection_Buttons_5.material=Mat_PlayerSelection_UnSelected_5;
		Renderer_PlayerSelection_Buttons_6.material=Mat_PlayerSelection_UnSelected_6;
		Renderer_PlayerSelection_Buttons_7.material=Mat_PlayerSelection_UnSelected_7;
		Renderer_PlayerSelection_Buttons_8.material=Mat_PlayerSelection_UnSelected_8;

		if(	(!PlayerPrefs.HasKey("IsCharacter_4_Unlocked")) ||
		   (!AISX.PlayerPrefsX.GetInt("IsCharacter_4_Unlocked",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("IsCharacter_4_Unlocked",0);	//For Player 4
			AISX.PlayerPrefsX.Save();
		}
		else if(AISX.PlayerPrefsX.GetInt("IsCharacter_4_Unlocked",out prefs_IntData) ) 
		{	
			if(prefs_IntData==0)
			{
				Obj_Buy_Player_2.SetActive(false);
				
				Obj_Buy_Player_3.SetActive(false);
				Obj_Buy_Player_4.SetActive(true);
				Obj_Buy_Player_5.SetActive(false);
				Obj_Buy_Player_6.SetActive(false);
				Obj_Buy_Player_7.SetActive(false);
				Obj_Buy_Player_8.SetActive(false);

				Obj_ChagePlayerCloths_Button.SetActive(false);
				Obj_ChagePlayerBike_Button.SetActive(false);
				
			}
			else
			{
				Obj_Buy_Player_2.SetActive(false);
				
				Obj_Buy_Player_3.SetActive(false);
				Obj_Buy_Player_4.SetActive(false);
				Obj_Buy_Player_5.SetActive(false);
				Obj_Buy_Player_6.SetActive(false);
				Obj_Buy_Player_7.SetActive(false);
				Obj_Buy_Player_8.SetActive(false);
				SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_4.transform);
				
				Obj_ChagePlayerCloths_Button.SetActive(true);
				Obj_ChagePlayerBike_Button.SetActive(true);

				Obj_MainScreenCamHandler.My_current_Favorite_Player = 3;
				AISX.PlayerPrefsX.SetInt("My_current_Favorite_Player_prefs",3);
				AISX.PlayerPrefsX.Save();
			}
		}


		current_Selected_Player=3;
		setActivatePlayer(current_Selected_Player);
	}
	
	private void Action_Button_Character_5(){
		
		Renderer_PlayerSelection_Buttons_1.material=Mat_PlayerSelection_UnSelected_1;
		Renderer_PlayerSelection_Buttons_2.material=Mat_PlayerSelection_UnSelected_2;
		Renderer_PlayerSelection_Buttons_3.material=Mat_PlayerSelection_UnSelected_3;
		Renderer_PlayerSelection_Buttons_4.material=Mat_PlayerSelection_UnSelected_4;
		Renderer_PlayerSelection_Buttons_5.material=Mat_PlayerSelection_Selected_5;
		Renderer_PlayerSelection_Buttons_6.material=Mat_PlayerSelection_UnSelected_6;
		Renderer_PlayerSelection_Buttons_7.material=Mat_PlayerSelection_UnSelected_7;
		Renderer_PlayerSelection_Buttons_8.material=Mat_PlayerSelection_UnSelected_8;


		if(	(!PlayerPrefs.HasKey("IsCharacter_5_Unlocked")) ||
		   (!AISX.PlayerPrefsX.GetInt("IsCharacter_5_Unlocked",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("IsCharacter_5_Unlocked",0);	//For Player 5
			AISX.PlayerPrefsX.Save();
		}
		else if(AISX.PlayerPrefsX.GetInt("IsCharacter_5_Unlocked",out prefs_IntData) ) 
		{	
			if(prefs_IntData==0)
			{
				Obj_Buy_Player_2.SetActive(false);
				
				Obj_Buy_Player_3.SetActive(false);
				Obj_Buy_Player_4.SetActive(false);
				Obj_Buy_Player_5.SetActive(true);
				Obj_Buy_Player_6.SetActive(false);
				Obj_Buy_Player_7.SetActive(false);
				Obj_Buy_Player_8.SetActive(false);

				Obj_ChagePlayerCloths_Button.SetActive(false);
				Obj_ChagePlayerBike_Button.SetActive(false);

			}
			else
			{
				Obj_Buy_Player_2.SetActive(false);
				
				Obj_Buy_Player_3.SetActive(false);
				Obj_Buy_Player_4.SetActive(false);
				Obj_Buy_Player_5.SetActive(false);
				Obj_Buy_Player_6.SetActive(false);
				Obj_Buy_Player_7.SetActive(false);
				Obj_Buy_Player_8.SetActive(false);
				
				SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_5.transform);
				
				Obj_ChagePlayerCloths_Button.SetActive(true);
				Obj_ChagePlayerBike_Button.SetActive(true);

				Obj_MainScreenCamHandler.My_current_Favorite_Player = 4;
				AISX.PlayerPrefsX.SetInt("My_current_Favorite_Player_prefs",4);
				AISX.PlayerPrefsX.Save();
			}
		}
	

		current_Selected_Player=4;
		setActivatePlayer(current_Selected_Player);
	}
	
	/// <summary>
	/// Characters 6 to 8 hide the clothes and bike buttons after the unlock check, whatever its
	/// result, which matches the 0 to 4 range checked in
	/// SetUpTime_EntryCloseLookCharacterSelection.
	/// </summary>
	private void Action_Button_Character_6(){
		
		Renderer_PlayerSelection_Buttons_1.material=Mat_PlayerSelection_UnSelected_1;
		Renderer_PlayerSelection_Buttons_2.material=Mat_PlayerSelection_UnSelected_2;
		Renderer_PlayerSelection_Buttons_3.material=Mat_PlayerSelection_UnSelected_3;
		Renderer_PlayerSelection_Buttons_4.material=Mat_PlayerSelection_UnSelected_4;
		Renderer_PlayerSelection_Buttons_5.material=Mat_PlayerSelection_UnSelected_5;
		Renderer_PlayerSelection_Buttons_6.material=Mat_PlayerSelection_Selected_6;
		Renderer_PlayerSelection_Buttons_7.material=Mat_PlayerSelection_UnSelected_7;
		Renderer_PlayerSelection_Buttons_8.material=Mat_PlayerSelection_UnSelected_8;

		if(	(!PlayerPrefs.HasKey("IsCharacter_6_Unlocked")) ||
		   (!AISX.PlayerPrefsX.GetInt("IsCharacter_6_Unlocked",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("IsCharacter_6_Unlocked",0);	//For Player 6
			AISX.PlayerPrefsX.Save();
		}
		else if(AISX.PlayerPrefsX.GetInt("IsCharacter_6_Unlocked",out prefs_IntData) ) 
		{	
			if(prefs_IntData==0)
			{
				Obj_Buy_Player_2.SetActive(false);
				
				Obj_Buy_Player_3.SetActive(false);
				Obj_Buy_Player_4.SetActive(false);
				Obj_Buy_Player_5.SetActive(false);
				Obj_Buy_Player_6.SetActive(true);
				Obj_Buy_Player_7.SetActive(false);
				Obj_Buy_Player_8.SetActive(false);
			}
			else
			{
				Obj_Buy_Player_2.SetActive(false);
				
				Obj_Buy_Player_3.SetActive(false);
				Obj_Buy_Player_4.SetActive(false);
				Obj_Buy_Player_5.SetActive(false);
				Obj_Buy_Player_6.SetActive(false);
				Obj_Buy_Player_7.SetActive(false);
				Obj_Buy_Player_8.SetActive(false);
				SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_6.transform);
				Obj_MainScreenCamHandler.My_current_Favorite_Player = 5;
				AISX.PlayerPrefsX.SetInt("My_current_Favorite_Player_prefs",5);
				AISX.PlayerPrefsX.Save();
			}
		}


		Obj_ChagePlayerCloths_Button.SetActive(false);
		Obj_ChagePlayerBike_Button.SetActive(false);
		current_Selected_Player=5;
		setActivatePlayer(current_Selected_Player);
	}
	
	private void Action_Button_Character_7(){
		
		Renderer_PlayerSelection_Buttons_1.material=Mat_PlayerSelection_UnSelected_1;
		Renderer_PlayerSelection_Buttons_2.material=Mat_PlayerSelection_UnSelected_2;
		Renderer_PlayerSelection_Buttons_3.material=Mat_PlayerSelection_UnSelected_3;
		Renderer_PlayerSelection_Buttons_4.material=Mat_PlayerSelection_UnSelected_4;
		Renderer_PlayerSelection_Buttons_5.material=Mat_PlayerSelection_UnSelected_5;
		Renderer_PlayerSelection_Buttons_6.material=Mat_PlayerSelection_UnSelected_6;
		Renderer_PlayerSelection_Buttons_7.material=Mat_PlayerSelection_Selected_7;
		Renderer_PlayerSelection_Buttons_8.material=Mat_PlayerSelection_UnSelected_8;
		
		if(	(!PlayerPrefs.HasKey("IsCharacter_7_Unlocked")) ||
		   (!AISX.PlayerPrefsX.GetInt("IsCharacter_7_Unlocked",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("IsCharacter_7_Unlocked",0);	//For Player 7
			AISX.PlayerPrefsX.Save();
		}
		else if(AISX.PlayerPrefsX.GetInt("IsCharacter_7_Unlocked",out prefs_IntData) ) 
		{	
			if(prefs_IntData==0)
			{
				Obj_Buy_Player_2.SetActive(false);
				
				Obj_Buy_Player_3.SetActive(false);
				Obj_Buy_Player_4.SetActive(false);
				Obj_Buy_Player_5.SetActive(false);
				Obj_Buy_Player_6.SetActive(false);
				Obj_Buy_Player_7.SetActive(true);
				Obj_Buy_Player_8.SetActive(false);
			}
			else
			{
				Obj_Buy_Player_2.SetActive(false);
				
				Obj_Buy_Player_3.SetActive(false);
				Obj_Buy_Player_4.SetActive(false);
				Obj_Buy_Player_5.SetActive(false);
				Obj_Buy_Player_6.SetActive(false);
				Obj_Buy_Player_7.SetActive(false);
				Obj_Buy_Player_8.SetActive(false);
				SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_7.transform);
				Obj_MainScreenCamHandler.My_current_Favorite_Player = 6;
				AISX.PlayerPrefsX.SetInt("My_current_Favorite_Player_prefs",6);
				AISX.PlayerPrefsX.Save();
			}
		}
		
		Obj_ChagePlayerCloths_Button.SetActive(false);
		Obj_ChagePlayerBike_Button.SetActive(false);
		current_Selected_Player=6;
		setActivatePlayer(current_Selected_Player);
	}
	
	private void Action_Button_Character_8(){
		
		Renderer_PlayerSelection_Buttons_1.material=Mat_PlayerSelection_UnSelected_1;
		Renderer_PlayerSelection_Buttons_2.material=Mat_PlayerSelection_UnSelected_2;
		Renderer_PlayerSelection_Buttons_3.material=Mat_PlayerSelection_UnSelected_3;
		Renderer_PlayerSelection_Buttons_4.material=Mat_PlayerSelection_UnSelected_4;
		Renderer_PlayerSelection_Buttons_5.material=Mat_PlayerSelection_UnSelected_5;
		Renderer_PlayerSelection_Buttons_6.material=Mat_PlayerSelection_UnSelected_6;
		Renderer_PlayerSelection_Buttons_7.material=Mat_PlayerSelection_UnSelected_7;
		Renderer_PlayerSelection_Buttons_8.material=Mat_PlayerSelection_Selected_8;
		
		if(	(!PlayerPrefs.HasKey("IsCharacter_8_Unlocked")) ||
		   (!AISX.PlayerPrefsX.GetInt("IsCharacter_8_Unlocked",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("IsCharacter_8_Unlocked",0);	//For Player 8
			AISX.PlayerPrefsX.Save();
		}
		else if(AISX.PlayerPrefsX.GetInt("IsCharacter_8_Unlocked",out prefs_IntData) ) 
		{	
			if(prefs_IntData==0)
			{
				Obj_Buy_Player_2.SetActive(false);
				
				Obj_Buy_Player_3.SetActive(false);
				Obj_Buy_Player_4.SetActive(false);
				Obj_Buy_Player_5.SetActive(false);
				Obj_Buy_Player_6.SetActive(false);
				Obj_Buy_Player_7.SetActive(false);
				Obj_Buy_Player_8.SetActive(true);
			}
			else
			{
				Obj_Buy_Player_2.SetActive(false);
				
				Obj_Buy_Player_3.SetActive(false);
				Obj_Buy_Player_4.SetActive(false);
				Obj_Buy_Player_5.SetActive(false);
				Obj_Buy_Player_6.SetActive(false);
				Obj_Buy_Player_7.SetActive(false);
				Obj_Buy_Player_8.SetActive(false);
				SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_8.transform);
				Obj_MainScreenCamHandler.My_current_Favorite_Player = 7;
				AISX.PlayerPrefsX.SetInt("My_current_Favorite_Player_prefs",7);
				AISX.PlayerPrefsX.Save();
			}
		}
		
		Obj_ChagePlayerCloths_Button.SetActive(false);
		Obj_ChagePlayerBike_Button.SetActive(false);
		current_Selected_Player=7;
		setActivatePlayer(current_Selected_Player);
	}
	
	//Wiil be used for Character Selection
	private void Action_Button_Yes_BuyMoreGasCaps()
	{
		PopUp_NotEnoughGasCaps.SetActive(false);
		PopUp_InAppPurchase.SetActive(true);
	}

	//Wiil be used for Character Selection
	private void Action_Button_No_BuyMoreGasCaps()
	{
		PopUp_NotEnoughGasCaps.SetActive(false);
		screenCounter=2;
	}

	//Player 2 CloseLook UnlockCharacter Button Action
	private void Action_Button_CloseLook_UnlockCharacter_2()
	{
		if(Is_Unough_CapsAvailable_ToBuy_Character(characterPurchasePrize[0]))
		{
			PopUp_getCharacter_Conformation[0].SetActive(true);
			
			PopUp_getCharacter_Conformation[1].SetActive(false);
			PopUp_getCharacter_Conformation[2].SetActive(false);
			PopUp_getCharacter_Conformation[3].SetActive(false);
			PopUp_getCharacter_Conformation[4].SetActive(false);
			PopUp_getCharacter_Conformation[5].SetActive(false);
			PopUp_getCharacter_Conformation[6].SetActive(false);
			screenCounter=3;
		}
		else
		{
			PopUp_getCharacter_Conformation[0].SetActive(false);
			
			PopUp_getCharacter_Conformation[1].SetActive(false);
			PopUp_getCharacter_Conformation[2].SetActive(false);
			PopUp_getCharacter_Conformation[3].SetActive(false);
			PopUp_getCharacter_Conformation[4].SetActive(false);
			PopUp_getCharacter_Conformation[5].SetActive(false);
			PopUp_getCharacter_Conformation[6].SetActive(false);
			PopUp_NotEnoughGasCaps.SetActive(true);
			screenCounter=4;
		}
	}

	//Buy Player_2 by Yes
	private void Action_Button_Yes_Buy_Player_2()
	{
		
		PopUp_getCharacter_Conformation[0].SetActive(false);
		PopUp_getCharacter_Conformation[1].SetActive(false);
		PopUp_getCharacter_Conformation[2].SetActive(false);
		PopUp_getCharacter_Conformation[3].SetActive(false);
		PopUp_getCharacter_Conformation[4].SetActive(false);
		PopUp_getCharacter_Conformation[5].SetActive(false);
		PopUp_getCharacter_Conformation[6].SetActive(false);
		Player_2_UnlockedSuccsessfully();
		screenCounter=2;
	}
	
	
	//Buy Player_2 by No
	private void Action_Button_No_Buy_Player_2(){

		PopUp_getCharacter_Conformation[0].SetActive(false);
		PopUp_getCharacter_Conformation[1].SetActive(false);
		PopUp_getCharacter_Conformation[2].SetActive(false);
		PopUp_getCharacter_Conformation[3].SetActive(false);
		PopUp_getCharacter_Conformation[4].SetActive(false);
		PopUp_getCharacter_Conformation[5].SetActive(false);
		PopUp_getCharacter_Conformation[6].SetActive(false);
		screenCounter=2;
	}

	//Player 2 unlocked using Caps
	private void Player_2_UnlockedSuccsessfully()
	{
		AISX.PlayerPrefsX.SetInt("IsCharacter_2_Unlocked",1);
		
		Deduct_Or_Set_CapPlayerPrefs_Value(characterPurchasePrize[0]);
		
		AISX.PlayerPrefsX.Save();
		
		Obj_MainScreenCamHandler.My_current_Favorite_Player = 1;
		Obj_MainScreenCamHandler.setCapIndicatorTexts();
		///////
		current_Selected_Player=1;
		Obj_ChagePlayerCloths_Button.SetActive(true);
		Obj_ChagePlayerBike_Button.SetActive(true);
		Obj_Buy_Player_2.SetActive(false);
		SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_2.transform);
	}

	//Player 3 UnlockCharacter Button Action
	private void Action_Button_CloseLook_UnlockCharacter_3()
	{
		if(Is_Unough_CapsAvailable_ToBuy_Character(characterPurchasePrize[1]))
		{
			PopUp_getCharacter_Conformation[0].SetActive(false);
			
			PopUp_getCharacter_Conformation[1].SetActive(true);
			PopUp_getCharacter_Conformation[2].SetActive(false);
			PopUp_getCharacter_Conformation[3].SetActive(false);
			PopUp_getCharacter_Conformation[4].SetActive(false);
			PopUp_getCharacter_Conformation[5].SetActive(false);
			PopUp_getCharacter_Conformation[6].SetActive(false);
			screenCounter=3;
		}
		else
		{
			PopUp_getCharacter_Conformation[0].SetActive(false);
			
			PopUp_getCharacter_Conformation[1].SetActive(false);
			PopUp_getCharacter_Conformation[2].SetActive(false);
			PopUp_getCharacter_Conformation[3].SetActive(false);
			PopUp_getCharacter_Conformation[4].SetActive(false);
			PopUp_getCharacter_Conformation[5].SetActive(false);
			PopUp_getCharacter_Conformation[6].SetActive(false);
			PopUp_NotEnoughGasCaps.SetActive(true);
			screenCounter=4;
		}
	}
	
	//Buy Player_3 by Yes
	private void Action_Button_Yes_Buy_Player_3()
	{
		
		PopUp_getCharacter_Conformation[0].SetActive(false);
		PopUp_getCharacter_Conformation[1].SetActive(false);
		PopUp_getCharacter_Conformation[2].SetActive(false);
		PopUp_getCharacter_Conformation[3].SetActive(false);
		PopUp_getCharacter_Conformation[4].SetActive(false);
		PopUp_getCharacter_Conformation[5].SetActive(false);
		PopUp_getCharacter_Conformation[6].SetActive(false);
		Player_3_UnlockedSuccsessfully();
		screenCounter=2;
	}
	
	
	//Buy Player_3 by No
	private void Action_Button_No_Buy_Player_3()
	{
		
		PopUp_getCharacter_Conformation[0].SetActive(false);
		PopUp_getCharacter_Conformation[1].SetActive(false);
		PopUp_getCharacter_Conformation[2].SetActive(false);
		PopUp_getCharacter_Conformation[3].SetActive(false);
		PopUp_getCharacter_Conformation[4].SetActive(false);
		PopUp_getCharacter_Conformation[5].SetActive(false);
		PopUp_getCharacter_Conformation[6].SetActive(false);
		screenCounter=2;
	}
	
	
	//Player 3 unlocked using Caps
	private void Player_3_UnlockedSuccsessfully()
	{
		AISX.PlayerPrefsX.SetInt("IsCharacter_3_Unlocked",1);
		
		Deduct_Or_Set_CapPlayerPrefs_Value(characterPurchasePrize[1]);
		
		AISX.PlayerPrefsX.Save();
		
		Obj_MainScreenCamHandler.My_current_Favorite_Player = 2;
		Obj_MainScreenCamHandler.setCapIndicatorTexts();
		/////
		Obj_ChagePlayerCloths_Button.SetActive(true);
		Obj_ChagePlayerBike_Button.SetActive(true);
		Obj_Buy_Player_3.SetActive(false);
		SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_3.transform);
		
	}

	//Player 4 UnlockCharacter Button Action
	private void Action_Button_CloseLook_UnlockCharacter_4()
	{
		if(Is_Unough_CapsAvailable_ToBuy_Character(characterPurchasePrize[2]))
		{
			PopUp_getCharacter_Conformation[0].SetActive(false);
			
			PopUp_getCharacter_Conformation[1].SetActive(false);
			PopUp_getCharacter_Conformation[2].SetActive(true);
			PopUp_getCharacter_Conformation[3].SetActive(false);
			PopUp_getCharacter_Conformation[4].SetActive(false);
			PopUp_getCharacter_Conformation[5].SetActive(false);
			PopUp_getCharacter_Conformation[6].SetActive(false);
			screenCounter=3;
		}
		else
		{
			PopUp_getCharacter_Conformation[0].SetActive(false);
			
			PopUp_getCharacter_Conformation[1].SetActive(false);
			PopUp_getCharacter_Conformation[2].SetActive(false);
			PopUp_getCharacter_Conformation[3].SetActive(false);
			PopUp_getCharacter_Conformation[4].SetActive(false);
			PopUp_getCharacter_Conformation[5].SetActive(false);
			PopUp_getCharacter_Conformation[6].SetActive(false);
			PopUp_NotEnoughGasCaps.SetActive(true);
			screenCounter=4;
		}
	}
	
	//Buy Player_4 by Yes
	private void Action_Button_Yes_Buy_Player_4()
	{
		
		PopUp_getCharacter_Conformation[0].SetActive(false);
		PopUp_getCharacter_Conformation[1].SetActive(false);
		PopUp_getCharacter_Conformation[2].SetActive(false);
		PopUp_getCharacter_Conformation[3].SetActive(false);
		PopUp_getCharacter_Conformation[4].SetActive(false);
		PopUp_getCharacter_Conformation[5].SetActive(false);
		PopUp_getCharacter_Conformation[6].SetActive(false);
		Player_4_UnlockedSuccsessfully();
		screenCounter=2;
	}
	
	
	//Buy Player_4 by No
	private void Action_Button_No_Buy_Player_4()
	{
		
		PopUp_getCharacter_Conformation[0].SetActive(false);
		PopUp_getCharacter_Conformation[1].SetActive(false);
		PopUp_getCharacter_Conformation[2].SetActive(false);
		PopUp_getCharacter_Conformation[3].SetActive(false);
		PopUp_getCharacter_Conformation[4].SetActive(false);
		PopUp_getCharacter_Conformation[5].SetActive(false);
		PopUp_getCharacter_Conformation[6].SetActive(false);
		screenCounter=2;
	}
	//Player 4 unlocked using Caps
	private void Player_4_UnlockedSuccsessfully()
	{
		AISX.PlayerPrefsX.SetInt("IsCharacter_4_Unlocked",1);
		
		Deduct_Or_Set_CapPlayerPrefs_Value(characterPurchasePrize[2]);
		
		AISX.PlayerPrefsX.Save();
		
		Obj_MainScreenCamHandler.My_current_Favorite_Player = 3;
		Obj_MainScreenCamHandler.setCapIndicatorTexts();
		/////
		Obj_ChagePlayerCloths_Button.SetActive(true);
		Obj_ChagePlayerBike_Button.SetActive(true);
		Obj_Buy_Player_4.SetActive(false);
		SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_4.transform);
		
	}

	//Player 5 UnlockCharacter Button Action
	private void Action_Button_CloseLook_UnlockCharacter_5()
	{
		if(Is_Unough_CapsAvailable_ToBuy_Character(characterPurchasePrize[3]))
		{
			PopUp_getCharacter_Conformation[0].SetActive(false);
			
			PopUp_getCharacter_Conformation[1].SetActive(false);
			PopUp_getCharacter_Conformation[2].SetActive(false);
			PopUp_getCharacter_Conformation[3].SetActive(true);
			PopUp_getCharacter_Conformation[4].SetActive(false);
			PopUp_getCharacter_Conformation[5].SetActive(false);
			PopUp_getCharacter_Conformation[6].SetActive(false);
			screenCounter=3;
		}
		else
		{
			PopUp_getCharacter_Conformation[0].SetActive(false);
			
			PopUp_getCharacter_Conformation[1].SetActive(false);
			PopUp_getCharacter_Conformation[2].SetActive(false);
			PopUp_getCharacter_Conformation[3].SetActive(false);
			PopUp_getCharacter_Conformation[4].SetActive(false);
			PopUp_getCharacter_Conformation[5].SetActive(false);
			PopUp_getCharacter_Conformation[6].SetActive(false);
			PopUp_NotEnoughGasCaps.SetActive(true);
			screenCounter=4;
		}
	}
	
	//Buy Player_5 by Yes
	private void Action_Button_Yes_Buy_Player_5()
	{
		
		PopUp_getCharacter_Conformation[0].SetActive(false);
		PopUp_getCharacter_Conformation[1].SetActive(false);
		PopUp_getCharacter_Conformation[2].SetActive(false);
		PopUp_getCharacter_Conformation[3].SetActive(false);
		PopUp_getCharacter_Conformation[4].SetActive(false);
		PopUp_getCharacter_Conformation[5].SetActive(false);
		PopUp_getCharacter_Conformation[6].SetActive(false);
		Player_5_UnlockedSuccsessfully();
		screenCounter=2;
	}
	
	
	//Buy Player_5 by No
	private void Action_Button_No_Buy_Player_5()
	{
		
		PopUp_getCharacter_Conformation[0].SetActive(false);
		PopUp_getCharacter_Conformation[1].SetActive(false);
		PopUp_getCharacter_Conformation[2].SetActive(false);
		PopUp_getCharacter_Conformation[3].SetActive(false);
		PopUp_getCharacter_Conformation[4].SetActive(false);
		PopUp_getCharacter_Conformation[5].SetActive(false);
		PopUp_getCharacter_Conformation[6].SetActive(false);
		screenCounter=2;
	}
	//Player 5 unlocked using Caps
	private void Player_5_UnlockedSuccsessfully()
	{
		AISX.PlayerPrefsX.SetInt("IsCharacter_5_Unlocked",1);
		
		Deduct_Or_Set_CapPlayerPrefs_Value(characterPurchasePrize[3]);
		
		AISX.PlayerPrefsX.Save();
		
		Obj_MainScreenCamHandler.My_current_Favorite_Player = 4;
		Obj_MainScreenCamHandler.setCapIndicatorTexts();
		/////
		Obj_ChagePlayerCloths_Button.SetActive(true);
		Obj_ChagePlayerBike_Button.SetActive(true);
		Obj_Buy_Player_5.SetActive(false);
		SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_5.transform);
		
	}

	//Player 6 UnlockCharacter Button Action
	private void Action_Button_CloseLook_UnlockCharacter_6()
	{
		if(Is_Unough_CapsAvailable_ToBuy_Character(characterPurchasePrize[4]))
		{
			PopUp_getCharacter_Conformation[0].SetActive(false);
			
			PopUp_getCharacter_Conformation[1].SetActive(false);
			PopUp_getCharacter_Conformation[2].SetActive(false);
			PopUp_getCharacter_Conformation[3].SetActive(false);
			PopUp_getCharacter_Conformation[4].SetActive(true);
			PopUp_getCharacter_Conformation[5].SetActive(false);
			PopUp_getCharacter_Conformation[6].SetActive(false);
			screenCounter=3;
		}
		else
		{
			PopUp_getCharacter_Conformation[0].SetActive(false);
			
			PopUp_getCharacter_Conformation[1].SetActive(false);
			PopUp_getCharacter_Conformation[2].SetActive(false);
			PopUp_getCharacter_Conformation[3].SetActive(false);
			PopUp_getCharacter_Conformation[4].SetActive(false);
			PopUp_getCharacter_Conformation[5].SetActive(false);
			PopUp_getCharacter_Conformation[6].SetActive(false);
			PopUp_NotEnoughGasCaps.SetActive(true);
			screenCounter=4;
		}
	}
	
	//Buy Player_6 by Yes
	private void Action_Button_Yes_Buy_Player_6()
	{
		
		PopUp_getCharacter_Conformation[0].SetActive(false);
		PopUp_getCharacter_Conformation[1].SetActive(false);
		PopUp_getCharacter_Conformation[2].SetActive(false);
		PopUp_getCharacter_Conformation[3].SetActive(false);
		PopUp_getCharacter_Conformation[4].SetActive(false);
		PopUp_getCharacter_Conformation[5].SetActive(false);
		PopUp_getCharacter_Conformation[6].SetActive(false);
		Player_6_UnlockedSuccsessfully();
		screenCounter=2;
	}
	
	
	//Buy Player_6 by No
	private void Action_Button_No_Buy_Player_6()
	{
		
		PopUp_getCharacter_Conformation[0].SetActive(false);
		PopUp_getCharacter_Conformation[1].SetActive(false);
		PopUp_getCharacter_Conformation[2].SetActive(false);
		PopUp_getCharacter_Conformation[3].SetActive(false);
		PopUp_getCharacter_Conformation[4].SetActive(false);
		PopUp_getCharacter_Conformation[5].SetActive(false);
		PopUp_getCharacter_Conformation[6].SetActive(false);
		screenCounter=2;
	}
	//Player 6 unlocked using Caps
	private void Player_6_UnlockedSuccsessfully()
	{
		AISX.PlayerPrefsX.SetInt("IsCharacter_6_Unlocked",1);
		
		Deduct_Or_Set_CapPlayerPrefs_Value(characterPurchasePrize[4]);
		
		AISX.PlayerPrefsX.Save();
		
		Obj_MainScreenCamHandler.My_current_Favorite_Player = 5;
		Obj_MainScreenCamHandler.setCapIndicatorTexts();
		/////
		Obj_Buy_Player_6.SetActive(false);
		SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_6.transform);
		
	}

	
	//Player 7 UnlockCharacter Button Action
	private void Action_Button_CloseLook_UnlockCharacter_7()
	{
		if(Is_Unough_CapsAvailable_ToBuy_Character(characterPurchasePrize[5]))
		{
			PopUp_getCharacter_Conformation[0].SetActive(false);
			
			PopUp_getCharacter_Conformation[1].SetActive(false);
			PopUp_getCharacter_Conformation[2].SetActive(false);
			PopUp_getCharacter_Conformation[3].SetActive(false);
			PopUp_getCharacter_Conformation[4].SetActive(false);
			PopUp_getCharacter_Conformation[5].SetActive(true);
			PopUp_getCharacter_Conformation[6].SetActive(false);
			screenCounter=3;
		}
		else
		{
			PopUp_getCharacter_Conformation[0].SetActive(false);
			
			PopUp_getCharacter_Conformation[1].SetActive(false);
			PopUp_getCharacter_Conformation[2].SetActive(false);
			PopUp_getCharacter_Conformation[3].SetActive(false);
			PopUp_getCharacter_Conformation[4].SetActive(false);
			PopUp_getCharacter_Conformation[5].SetActive(false);
			PopUp_getCharacter_Conformation[6].SetActive(false);
			PopUp_NotEnoughGasCaps.SetActive(true);
			screenCounter=4;
		}
	}
	
	//Buy Player_7 by Yes
	private void Action_Button_Yes_Buy_Player_7()
	{
		
		PopUp_getCharacter_Conformation[0].SetActive(false);
		PopUp_getCharacter_Conformation[1].SetActive(false);
		PopUp_getCharacter_Conformation[2].SetActive(false);
		PopUp_getCharacter_Conformation[3].SetActive(false);
		PopUp_getCharacter_Conformation[4].SetActive(false);
		PopUp_getCharacter_Conformation[5].SetActive(false);
		PopUp_getCharacter_Conformation[6].SetActive(false);
		Player_7_UnlockedSuccsessfully();
		screenCounter=2;
	}
	
	
	//Buy Player_7 by No
	private void Action_Button_No_Buy_Player_7()
	{
		
		PopUp_getCharacter_Conformation[0].SetActive(false);
		PopUp_getCharacter_Conformation[1].SetActive(false);
		PopUp_getCharacter_Conformation[2].SetActive(false);
		PopUp_getCharacter_Conformation[3].SetActive(false);
		PopUp_getCharacter_Conformation[4].SetActive(false);
		PopUp_getCharacter_Conformation[5].SetActive(false);
		PopUp_getCharacter_Conformation[6].SetActive(false);
		screenCounter=2;
	}
	
	
	//Player 7 unlocked using Caps
	private void Player_7_UnlockedSuccsessfully()
	{
		AISX.PlayerPrefsX.SetInt("IsCharacter_7_Unlocked",1);
		
		Deduct_Or_Set_CapPlayerPrefs_Value(characterPurchasePrize[5]);
		
		AISX.PlayerPrefsX.Save();
		
		Obj_MainScreenCamHandler.My_current_Favorite_Player = 6;
		Obj_MainScreenCamHandler.setCapIndicatorTexts();
		/////
		Obj_Buy_Player_7.SetActive(false);
		SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_7.transform);
		
	}
	
	//Player 8 UnlockCharacter Button Action
	private void Action_Button_CloseLook_UnlockCharacter_8()
	{
		if(Is_Unough_CapsAvailable_ToBuy_Character(characterPurchasePrize[6]))
		{
			PopUp_getCharacter_Conformation[0].SetActive(false);
			
			PopUp_getCharacter_Conformation[1].SetActive(false);
			PopUp_getCharacter_Conformation[2].SetActive(false);
			PopUp_getCharacter_Conformation[3].SetActive(false);
			PopUp_getCharacter_Conformation[4].SetActive(false);
			PopUp_getCharacter_Conformation[5].SetActive(false);
			PopUp_getCharacter_Conformation[6].SetActive(true);
			screenCounter=3;
		}
		else
		{
			PopUp_getCharacter_Conformation[0].SetActive(false);
			
			PopUp_getCharacter_Conformation[1].SetActive(false);
			PopUp_getCharacter_Conformation[2].SetActive(false);
			PopUp_getCharacter_Conformation[3].SetActive(false);
			PopUp_getCharacter_Conformation[4].SetActive(false);
			PopUp_getCharacter_Conformation[5].SetActive(false);
			PopUp_getCharacter_Conformation[6].SetActive(false);
			PopUp_NotEnoughGasCaps.SetActive(true);
			screenCounter=4;
		}
	}
	
	//Buy Player_8 by Yes
	private void Action_Button_Yes_Buy_Player_8()
	{
		
		PopUp_getCharacter_Conformation[0].SetActive(false);
		PopUp_getCharacter_Conformation[1].SetActive(false);
		PopUp_getCharacter_Conformation[2].SetActive(false);
		PopUp_getCharacter_Conformation[3].SetActive(false);
		PopUp_getCharacter_Conformation[4].SetActive(false);
		PopUp_getCharacter_Conformation[5].SetActive(false);
		PopUp_getCharacter_Conformation[6].SetActive(false);
		Player_8_UnlockedSuccsessfully();
		screenCounter=2;
	}
	
	
	//Buy Player_8 by No
	private void Action_Button_No_Buy_Player_8()
	{
		
		PopUp_getCharacter_Conformation[0].SetActive(false);
		PopUp_getCharacter_Conformation[1].SetActive(false);
		PopUp_getCharacter_Conformation[2].SetActive(false);
		PopUp_getCharacter_Conformation[3].SetActive(false);
		PopUp_getCharacter_Conformation[4].SetActive(false);
		PopUp_getCharacter_Conformation[5].SetActive(false);
		PopUp_getCharacter_Conformation[6].SetActive(false);
		screenCounter=2;
	}
	
	
	
	//Player 8 unlocked using Caps
	private void Player_8_UnlockedSuccsessfully()
	{
		AISX.PlayerPrefsX.SetInt("IsCharacter_8_Unlocked",1);
		
		Deduct_Or_Set_CapPlayerPrefs_Value(characterPurchasePrize[6]);
		
		AISX.PlayerPrefsX.Save();
		
		Obj_MainScreenCamHandler.My_current_Favorite_Player = 7;
		Obj_MainScreenCamHandler.setCapIndicatorTexts();
		/////
		Obj_Buy_Player_8.SetActive(false);
		SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_8.transform);
		
	}


	//GasTank Buy Button Action
	private void Action_Button_Boost_10(){
		if(Is_Unough_CapsAvailable_ToBuy_Character(BoostTanksPurchasePrize[0]))
		{
			PopUp_BuyBoostTanks[0].SetActive(true);
			PopUp_BuyBoostTanks[1].SetActive(false);
			screenCounter=5;
		}
		else
		{
			PopUp_BuyBoostTanks[0].SetActive(false);
			PopUp_BuyBoostTanks[1].SetActive(false);
			PopUp_NotEnoughGasCaps.SetActive(true);
			screenCounter=6;
		}
	}


	//GasTank Buy Button Action
	private void Action_Button_Boost_100(){
		if(Is_Unough_CapsAvailable_ToBuy_Character(BoostTanksPurchasePrize[1]))
		{
			PopUp_BuyBoostTanks[0].SetActive(false);
			PopUp_BuyBoostTanks[1].SetActive(true);
			screenCounter=5;
		}
		else
		{
			PopUp_BuyBoostTanks[0].SetActive(false);
			PopUp_BuyBoostTanks[1].SetActive(false);
			PopUp_NotEnoughGasCaps.SetActive(true);
			screenCounter=6;
		}
	}

	//Buy 10 Gas Boosts
	private void Action_Button_Yes_Buy_10Boosts()
	{
		
		PopUp_BuyBoostTanks[0].SetActive(false);
		PopUp_BuyBoostTanks[1].SetActive(false);
		
		if(	(!PlayerPrefs.HasKey("AvailabelGasBoostCounter")) ||
		   (!AISX.PlayerPrefsX.GetInt("AvailabelGasBoostCounter",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("AvailabelGasBoostCounter",Obj_MainScreenCamHandler.Start_GasBoostValue);
			Text_BoostTanksAvilable_Indicator.text=""+Obj_MainScreenCamHandler.Start_GasBoostValue;
		}
		else if(AISX.PlayerPrefsX.GetInt("AvailabelGasBoostCounter",out prefs_IntData) ) 
		{
			prefs_IntData=prefs_IntData+10;
			Text_BoostTanksAvilable_Indicator.text=""+prefs_IntData;
			AISX.PlayerPrefsX.SetInt("AvailabelGasBoostCounter",prefs_IntData);
		}
		
		/* Update deducted prize*/
		Deduct_Or_Set_CapPlayerPrefs_Value(BoostTanksPurchasePrize[0]);
		
		Obj_MainScreenCamHandler.setCapIndicatorTexts();
		AISX.PlayerPrefsX.Save();

		screenCounter=2;
	}
	
	//No For Gas Boost
	private void Action_Button_No_Buy_10Boosts()
	{
		
		PopUp_BuyBoostTanks[0].SetActive(false);
		PopUp_BuyBoostTanks[1].SetActive(false);

		screenCounter=2;
	}

	//Buy 100 Gas Boosts
	private void Action_Button_Yes_Buy_100Boosts()
	{
		
		PopUp_BuyBoostTanks[0].SetActive(false);
		PopUp_BuyBoostTanks[1].SetActive(false);
		
		if(	(!PlayerPrefs.HasKey("AvailabelGasBoostCounter")) ||
		   (!AISX.PlayerPrefsX.GetInt("AvailabelGasBoostCounter",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("AvailabelGasBoostCounter",Obj_MainScreenCamHandler.Start_GasBoostValue);
			Text_BoostTanksAvilable_Indicator.text=""+Obj_MainScreenCamHandler.Start_GasBoostValue;
		}
		else if(AISX.PlayerPrefsX.GetInt("AvailabelGasBoostCounter",out prefs_IntData) ) 
		{
			prefs_IntData=prefs_IntData+100;
			Text_BoostTanksAvilable_Indicator.text=""+prefs_IntData;
			AISX.PlayerPrefsX.SetInt("AvailabelGasBoostCounter",prefs_IntData);
		}
		
		/* Update deducted prize*/
		Deduct_Or_Set_CapPlayerPrefs_Value(BoostTanksPurchasePrize[1]);
		
		Obj_MainScreenCamHandler.setCapIndicatorTexts();
		AISX.PlayerPrefsX.Save();

		screenCounter=2;

	}

	//No For Gas Boost
	private void Action_Button_No_Buy_100Boosts()
	{
		
		PopUp_BuyBoostTanks[0].SetActive(false);
		PopUp_BuyBoostTanks[1].SetActive(false);
		
		screenCounter=2;
	}


	/*  3D Close Look Button Start  */


	//Next Button flow
	private void Action_Button_Next(){
		
		switch(Obj_MainScreenCamHandler.CloseLook_LowerUI_Activation_Counter)
		{
		case 1:	//For Boost Tanks
			Obj_MainScreenCamHandler.CloseLookUI_AnimateBunch_2();
			Obj_ChagePlayerCloths_Button.SetActive(false);
			Obj_ChagePlayerBike_Button.SetActive(false);
			Disable_EmitPlayerBoostParticle_Continous();
			break;
			
		case 2:	//For Players,Cloth,Tyre
			Obj_MainScreenCamHandler.CloseLookUI_AnimateBunch_3();
			Obj_ChagePlayerCloths_Button.SetActive(false);
			Obj_ChagePlayerBike_Button.SetActive(false);
			CancelInvoke("Disable_EmitPlayerBoostParticle_Continous");
			Enable_EmitPlayerBoostParticle_Continous();
			break;
			
		case 3:	//For Select Maps
			Obj_MainScreenCamHandler.CloseLookUI_AnimateBunch_1();
			// The change buttons return only for favorites 0 to 4, the same rule as on close-look
			// entry.
			if(Obj_MainScreenCamHandler.My_current_Favorite_Player >= 0 && Obj_MainScreenCamHandler.My_current_Favorite_Player <= 4){
			Obj_ChagePlayerCloths_Button.SetActive(true);
			Obj_ChagePlayerBike_Button.SetActive(true);
			}
			
			Disable_EmitPlayerBoostParticle_Continous();
			break;
		}
		
		// Whatever the switch chose, the view is reset to the saved favorite, which replaces any
		// previewed locked character and hides all buy banners.
		setActivatePlayer(Obj_MainScreenCamHandler.My_current_Favorite_Player);
		SetUpTime_EntryCloseLookCharacterSelection();
		
		Obj_Buy_Player_2.SetActive(false);
		Obj_Buy_Player_3.SetActive(false);
		Obj_Buy_Player_4.SetActive(false);
		Obj_Buy_Player_5.SetActive(false);
		Obj_Buy_Player_6.SetActive(false);
		Obj_Buy_Player_7.SetActive(false);
		Obj_Buy_Player_8.SetActive(false);
		
	}
	
	//Previous Button flow
	private void Action_Button_Previous(){

		switch(Obj_MainScreenCamHandler.CloseLook_LowerUI_Activation_Counter)
		{
		case 1:	//For Select Maps
			Obj_MainScreenCamHandler.CloseLookUI_AnimateBunch_3();
			Obj_ChagePlayerCloths_Button.SetActive(false);
			Obj_ChagePlayerBike_Button.SetActive(false);
			CancelInvoke("Disable_EmitPlayerBoostParticle_Continous");
			Enable_EmitPlayerBoostParticle_Continous();
			break;
			
		case 2:	//For Boost Tanks
			Obj_MainScreenCamHandler.CloseLookUI_AnimateBunch_1();
			if(Obj_MainScreenCamHandler.My_current_Favorite_Player >= 0 && Obj_MainScreenCamHandler.My_current_Favorite_Player <= 4){
			Obj_ChagePlayerCloths_Button.SetActive(true);
			Obj_ChagePlayerBike_Button.SetActive(true);
			}
			Disable_EmitPlayerBoostParticle_Continous();
			break;
			
		case 3:	//For Players,Cloth,Tyre
			Obj_MainScreenCamHandler.CloseLookUI_AnimateBunch_2();
			Obj_ChagePlayerCloths_Button.SetActive(false);
			Obj_ChagePlayerBike_Button.SetActive(false);
			Disable_EmitPlayerBoostParticle_Continous();
			break;
		}
		
		setActivatePlayer(Obj_MainScreenCamHandler.My_current_Favorite_Player);
		SetUpTime_EntryCloseLookCharacterSelection();

		Obj_Buy_Player_2.SetActive(false);
		Obj_Buy_Player_3.SetActive(false);
		Obj_Buy_Player_4.SetActive(false);
		Obj_Buy_Player_5.SetActive(false);
		Obj_Buy_Player_6.SetActive(false);
		Obj_Buy_Player_7.SetActive(false);
		Obj_Buy_Player_8.SetActive(false);
	}

	/*  3D Close Look Button End */



	private void Action_Button_LoadTheme_1(){

		MapManager.Instance.SetMapTheme(0);

		lavel_Theme_Selecte_Counter=1;
		
		Obj_MapSelected_TickMark.transform.parent=Renderer_MapSelection_Buttons[0].transform.parent;
		// The tick mark is parented to the button's parent, then placed at a fixed offset in that
		// local space.
		Obj_MapSelected_TickMark.transform.localPosition=new Vector3(0.25f,-0.25f,-0.4f);
		
		Renderer_MapSelection_Buttons[0].material=Mat_MapSelection_Selected[0];
		Renderer_MapSelection_Buttons[1].material=Mat_MapSelection_UnSelected[1];
		
		if(	(!PlayerPrefs.HasKey("IsMap_3_Unlocked")) ||
		   (!AISX.PlayerPrefsX.GetInt("IsMap_3_Unlocked",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("IsMap_3_Unlocked",1);
			Renderer_MapSelection_Buttons[2].material=Mat_MapSelection_Locked[2];
			AISX.PlayerPrefsX.Save();
		}
		else if(AISX.PlayerPrefsX.GetInt("IsMap_3_Unlocked",out prefs_IntData) ) 
		{	
			if(prefs_IntData==0){
				Renderer_MapSelection_Buttons[2].material=Mat_MapSelection_Locked[2];
			}
			else{
				Renderer_MapSelection_Buttons[2].material=Mat_MapSelection_UnSelected[2];
			}
		}
		
		
		
		if(	(!PlayerPrefs.HasKey("IsMap_4_Unlocked")) ||
		   (!AISX.PlayerPrefsX.GetInt("IsMap_4_Unlocked",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("IsMap_4_Unlocked",1);
			Renderer_MapSelection_Buttons[3].material=Mat_MapSelection_Locked[3];
			AISX.PlayerPrefsX.Save();
		}
		else if(AISX.PlayerPrefsX.GetInt("IsMap_4_Unlocked",out prefs_IntData) ) 
		{	
			if(prefs_IntData==0){
				Renderer_MapSelection_Buttons[3].material=Mat_MapSelection_Locked[3];
			}
			else{
				Renderer_MapSelection_Buttons[3].material=Mat_MapSelection_UnSelected[3];
			}
		}
		
		AISX.PlayerPrefsX.SetInt("My_current_Favorite_Map_prefs",0);
		AISX.PlayerPrefsX.Save();
	}
	
	private void Action_Button_LoadTheme_2(){

		MapManager.Instance.SetMapTheme(1);

		lavel_Theme_Selecte_Counter=2;

		Obj_MapSelected_TickMark.transform.parent=Renderer_MapSelection_Buttons[1].transform.parent;
		Obj_MapSelected_TickMark.transform.localPosition=new Vector3(0.25f,-0.25f,-0.4f);

		Renderer_MapSelection_Buttons[0].material=Mat_MapSelection_UnSelected[0];
		Renderer_MapSelection_Buttons[1].material=Mat_MapSelection_Selected[1];

		if(	(!PlayerPrefs.HasKey("IsMap_3_Unlocked")) ||
		   (!AISX.PlayerPrefsX.GetInt("IsMap_3_Unlocked",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("IsMap_3_Unlocked",1);
			Renderer_MapSelection_Buttons[2].material=Mat_MapSelection_Locked[2];
			AISX.PlayerPrefsX.Save();
		}
		else if(AISX.PlayerPrefsX.GetInt("IsMap_3_Unlocked",out prefs_IntData) ) 
		{	
			if(prefs_IntData==0){
				Renderer_MapSelection_Buttons[2].material=Mat_MapSelection_Locked[2];
			}
			else{
				Renderer_MapSelection_Buttons[2].material=Mat_MapSelection_UnSelected[2];
			}
		}
		
		
		
		if(	(!PlayerPrefs.HasKey("IsMap_4_Unlocked")) ||
		   (!AISX.PlayerPrefsX.GetInt("IsMap_4_Unlocked",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("IsMap_4_Unlocked",1);
			Renderer_MapSelection_Buttons[3].material=Mat_MapSelection_Locked[3];
			AISX.PlayerPrefsX.Save();
		}
		else if(AISX.PlayerPrefsX.GetInt("IsMap_4_Unlocked",out prefs_IntData) ) 
		{	
			if(prefs_IntData==0){
				Renderer_MapSelection_Buttons[3].material=Mat_MapSelection_Locked[3];
			}
			else{
				Renderer_MapSelection_Buttons[3].material=Mat_MapSelection_UnSelected[3];
			}
		}
		
		AISX.PlayerPrefsX.SetInt("My_current_Favorite_Map_prefs",1);
		AISX.PlayerPrefsX.Save();
	}
	

	/// <summary>
	/// SetMapTheme(2) runs before the lock check, so a locked map is previewed. If locked, the buy
	/// popup opens, the mode buttons hide and lavel_Theme_Selecte_Counter is left unchanged so No
	/// can revert. If the flag is 1, the map is committed as counter 3 and pref 2.
	/// </summary>
	private void Action_Button_LoadTheme_3(){

		MapManager.Instance.SetMapTheme(2);

		// Same test as the missing-or-unreadable form used elsewhere. The flag is written as 0
		// without a Save, and in that case only the preview happens.
		if(	!((PlayerPrefs.HasKey("IsMap_3_Unlocked"))  && (AISX.PlayerPrefsX.GetInt("IsMap_3_Unlocked",out prefs_IntData) ) ) )
		{
			AISX.PlayerPrefsX.SetInt("IsMap_3_Unlocked",0);
		}
		else if(AISX.PlayerPrefsX.GetInt("IsMap_3_Unlocked",out prefs_IntData) ) 
		{	
			if(prefs_IntData==0){
				
				PopUp_Buy_Map_3.SetActive(true);
				PopUp_Buy_Map_4.SetActive(false);
				Obj_MainScreenCamHandler.Obj_Button_Arcade.gameObject.SetActive(false);
				Obj_MainScreenCamHandler.Obj_Button_Fugitive.gameObject.SetActive(false);
				Obj_MainScreenCamHandler.Obj_Button_MultiPlayer.gameObject.SetActive(false);
				screenCounter=7;
			}
			else if(prefs_IntData==1){

				lavel_Theme_Selecte_Counter=3;
				
				Obj_MapSelected_TickMark.transform.parent=Renderer_MapSelection_Buttons[2].transform.parent;
				Obj_MapSelected_TickMark.transform.localPosition=new Vector3(0.25f,-0.25f,-0.4f);
				
				Renderer_MapSelection_Buttons[0].material=Mat_MapSelection_UnSelected[0];
				Renderer_MapSelection_Buttons[1].material=Mat_MapSelection_UnSelected[1];
				Renderer_MapSelection_Buttons[2].material=Mat_MapSelection_Selected[2];

				if(	(!PlayerPrefs.HasKey("IsMap_4_Unlocked")) ||
				   (!AISX.PlayerPrefsX.GetInt("IsMap_4_Unlocked",out prefs_IntData) ) )
				{
					AISX.PlayerPrefsX.SetInt("IsMap_4_Unlocked",1);
					Renderer_MapSelection_Buttons[3].material=Mat_MapSelection_Locked[3];
					AISX.PlayerPrefsX.Save();
				}
				else if(AISX.PlayerPrefsX.GetInt("IsMap_4_Unlocked",out prefs_IntData) ) 
				{	
					if(prefs_IntData==0){
						Renderer_MapSelection_Buttons[3].material=Mat_MapSelection_Locked[3];
					}
					else{
						Renderer_MapSelection_Buttons[3].material=Mat_MapSelection_UnSelected[3];
					}
				}
				
				AISX.PlayerPrefsX.SetInt("My_current_Favorite_Map_prefs",2);
				AISX.PlayerPrefsX.Save();
			}
		} 
	}
	
	
	
	/// <summary>
	/// Mirrors Action_Button_LoadTheme_3 for map 4: preview SetMapTheme(3), then either the buy
	/// popup or commit as counter 4 and pref 3.
	/// </summary>
	private void Action_Button_LoadTheme_4(){

		MapManager.Instance.SetMapTheme(3);

		if(	!((PlayerPrefs.HasKey("IsMap_4_Unlocked"))  && (AISX.PlayerPrefsX.GetInt("IsMap_4_Unlocked",out prefs_IntData) ) ) )
		{
			AISX.PlayerPrefsX.SetInt("IsMap_4_Unlocked",0);
		}
		else if(AISX.PlayerPrefsX.GetInt("IsMap_4_Unlocked",out prefs_IntData) ) 
		{	
			if(prefs_IntData==0){
				
				PopUp_Buy_Map_4.SetActive(true);
				PopUp_Buy_Map_3.SetActive(false);
				Obj_MainScreenCamHandler.Obj_Button_Arcade.gameObject.SetActive(false);
				Obj_MainScreenCamHandler.Obj_Button_Fugitive.gameObject.SetActive(false);
				Obj_MainScreenCamHandler.Obj_Button_MultiPlayer.gameObject.SetActive(false);
				screenCounter=7;
			}
			else if(prefs_IntData==1){

				lavel_Theme_Selecte_Counter=4;
				Obj_MapSelected_TickMark.transform.parent=Renderer_MapSelection_Buttons[3].transform.parent;
				Obj_MapSelected_TickMark.transform.localPosition=new Vector3(0.25f,-0.25f,-0.4f);
				
				Renderer_MapSelection_Buttons[0].material=Mat_MapSelection_UnSelected[0];
				Renderer_MapSelection_Buttons[1].material=Mat_MapSelection_UnSelected[1];
				
				Renderer_MapSelection_Buttons[3].material=Mat_MapSelection_Selected[3];

				if(	(!PlayerPrefs.HasKey("IsMap_3_Unlocked")) ||
				   (!AISX.PlayerPrefsX.GetInt("IsMap_3_Unlocked",out prefs_IntData) ) )
		{
					AISX.PlayerPrefsX.SetInt("IsMap_3_Unlocked",1);
					Renderer_MapSelection_Buttons[2].material=Mat_MapSelection_Locked[2];
					AISX.PlayerPrefsX.Save();
				}
				else if(AISX.PlayerPrefsX.GetInt("IsMap_3_Unlocked",out prefs_IntData) ) 
				{	
					if(prefs_IntData==0){
						Renderer_MapSelection_Buttons[2].material=Mat_MapSelection_Locked[2];
					}
					else{
						Renderer_MapSelection_Buttons[2].material=Mat_MapSelection_UnSelected[2];
					}
				}
				
				
				AISX.PlayerPrefsX.SetInt("My_current_Favorite_Map_prefs",3);
				AISX.PlayerPrefsX.Save();
			}
		}

	}

	//Yes Buy Map 3
	private void Action_Button_Yes_Buy_Map_3(){
		
		PopUp_Buy_Map_4.SetActive(false);
		PopUp_Buy_Map_3.SetActive(false);
		
		// When the caps key is missing it is written as 0 and nothing else happens; both popups
		// are already hidden at that point.
		if(	(!PlayerPrefs.HasKey("AvailabelCapsCounter")) ||
		   (!AISX.PlayerPrefsX.GetInt("AvailabelCapsCounter",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("AvailabelCapsCounter",0);
			AISX.PlayerPrefsX.Save();
		}
		else if(AISX.PlayerPrefsX.GetInt("AvailabelCapsCounter",out prefs_IntData) ) 
		{	
			if(prefs_IntData>=buyPrice_Map_3){
				
				Obj_MainScreenCamHandler.Obj_Button_Arcade.gameObject.SetActive(true);
				Obj_MainScreenCamHandler.Obj_Button_Fugitive.gameObject.SetActive(true);
				
				Deduct_Or_Set_CapPlayerPrefs_Value(buyPrice_Map_3);
				
				AISX.PlayerPrefsX.SetInt("IsMap_3_Unlocked",1);
				
				Obj_MapSelected_TickMark.transform.parent=Renderer_MapSelection_Buttons[2].transform.parent;
				Obj_MapSelected_TickMark.transform.localPosition=new Vector3(0.25f,-0.25f,-0.4f);
				
				Renderer_MapSelection_Buttons[0].material=Mat_MapSelection_UnSelected[0];
				Renderer_MapSelection_Buttons[1].material=Mat_MapSelection_UnSelected[1];
				Renderer_MapSelection_Buttons[2].material=Mat_MapSelection_Selected[2];
				
				if(	(!PlayerPrefs.HasKey("IsMap_4_Unlocked")) ||
				   (!AISX.PlayerPrefsX.GetInt("IsMap_4_Unlocked",out prefs_IntData) ) )
				{
					AISX.PlayerPrefsX.SetInt("IsMap_4_Unlocked",0);
					Renderer_MapSelection_Buttons[3].material=Mat_MapSelection_Locked[3];
					AISX.PlayerPrefsX.Save();
				}
				else if(AISX.PlayerPrefsX.GetInt("IsMap_4_Unlocked",out prefs_IntData) ) 
				{	
					if(prefs_IntData==0){
						Renderer_MapSelection_Buttons[3].material=Mat_MapSelection_Locked[3];
					}
					else{
						Renderer_MapSelection_Buttons[3].material=Mat_MapSelection_UnSelected[3];
					}
				}
				
				
				lavel_Theme_Selecte_Counter=3;
				
				Obj_MainScreenCamHandler.setCapIndicatorTexts();
				
				AISX.PlayerPrefsX.SetInt("My_current_Favorite_Map_prefs",2);
				AISX.PlayerPrefsX.Save();
				
				screenCounter=1;
			}
			else
			{
				PopUp_Buy_Map_4.SetActive(false);
				PopUp_Buy_Map_3.SetActive(false);
				
				PopUp_InAppPurchase.SetActive(true);
				// If caps are short, the in-app popup replaces the map popup. State 8 routes
				// Escape to Action_Button_ClosePurchasePopup.
				screenCounter=8;
			}
		}
	}
	

	//No Buy Map 3
	private void Action_Button_No_Buy_Map_3(){
		
		PopUp_Buy_Map_4.SetActive(false);
		PopUp_Buy_Map_3.SetActive(false);
		
		MapManager.Instance.SetMapTheme((lavel_Theme_Selecte_Counter-1));

		Obj_MainScreenCamHandler.Obj_Button_Arcade.gameObject.SetActive(true);
		Obj_MainScreenCamHandler.Obj_Button_Fugitive.gameObject.SetActive(true);
		screenCounter=1;
	}
	
	//Yes Buy Map 4
	private void Action_Button_Yes_Buy_Map_4(){
		
		PopUp_Buy_Map_4.SetActive(false);
		PopUp_Buy_Map_3.SetActive(false);
		if(	(!PlayerPrefs.HasKey("AvailabelCapsCounter")) ||
		   (!AISX.PlayerPrefsX.GetInt("AvailabelCapsCounter",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("AvailabelCapsCounter",0);
			AISX.PlayerPrefsX.Save();
		}
		else if(AISX.PlayerPrefsX.GetInt("AvailabelCapsCounter",out prefs_IntData) ) 
		{	
			if(prefs_IntData>=buyPrice_Map_4){
				
				Obj_MainScreenCamHandler.Obj_Button_Arcade.gameObject.SetActive(true);
				Obj_MainScreenCamHandler.Obj_Button_Fugitive.gameObject.SetActive(true);
				Deduct_Or_Set_CapPlayerPrefs_Value(buyPrice_Map_4);
				
				AISX.PlayerPrefsX.SetInt("IsMap_4_Unlocked",1);
				
				Obj_MapSelected_TickMark.transform.parent=Renderer_MapSelection_Buttons[3].transform.parent;
				Obj_MapSelected_TickMark.transform.localPosition=new Vector3(0.25f,-0.25f,-0.4f);
				
				Renderer_MapSelection_Buttons[0].material=Mat_MapSelection_UnSelected[0];
				Renderer_MapSelection_Buttons[1].material=Mat_MapSelection_UnSelected[1];
				
				Renderer_MapSelection_Buttons[3].material=Mat_MapSelection_Selected[3];
				
				
				if(	(!PlayerPrefs.HasKey("IsMap_3_Unlocked")) ||
				   (!AISX.PlayerPrefsX.GetInt("IsMap_3_Unlocked",out prefs_IntData) ) )
				{
					AISX.PlayerPrefsX.SetInt("IsMap_3_Unlocked",0);
					Renderer_MapSelection_Buttons[2].material=Mat_MapSelection_Locked[2];
					AISX.PlayerPrefsX.Save();
				}
				else if(AISX.PlayerPrefsX.GetInt("IsMap_3_Unlocked",out prefs_IntData) ) 
				{	
					if(prefs_IntData==0){
						Renderer_MapSelection_Buttons[2].material=Mat_MapSelection_Locked[2];
					}
					else{
						Renderer_MapSelection_Buttons[2].material=Mat_MapSelection_UnSelected[2];
					}
				}
				
				lavel_Theme_Selecte_Counter=4;
				
				Obj_MainScreenCamHandler.setCapIndicatorTexts();
				
				AISX.PlayerPrefsX.SetInt("My_current_Favorite_Map_prefs",3);
				AISX.PlayerPrefsX.Save();
				
				screenCounter=1;
			}
			else
			{
				PopUp_Buy_Map_4.SetActive(false);
				PopUp_Buy_Map_3.SetActive(false);
				
				PopUp_InAppPurchase.SetActive(true);
				screenCounter=8;
			}
		}
		
	}

	//No Buy Map 4
	private void Action_Button_No_Buy_Map_4(){
		
		PopUp_Buy_Map_4.SetActive(false);
		PopUp_Buy_Map_3.SetActive(false);
		MapManager.Instance.SetMapTheme((lavel_Theme_Selecte_Counter-1));
		
		Obj_MainScreenCamHandler.Obj_Button_Arcade.gameObject.SetActive(true);
		Obj_MainScreenCamHandler.Obj_Button_Fugitive.gameObject.SetActive(true);
		screenCounter=1;
	}

	//Close InApp Popup
	private void Action_Button_ClosePurchasePopup(){

		PopUp_InAppPurchase.SetActive(false);
		
		
		if(Obj_MainScreenCamHandler.isOnLetsRideScreen)
		{
			Obj_MainScreenCamHandler.Obj_Button_Arcade.gameObject.SetActive(true);
			Obj_MainScreenCamHandler.Obj_Button_Fugitive.gameObject.SetActive(true);
			screenCounter=1;
		}
	}

	/// <summary>
	/// Public so other scripts can clear every buy banner when entering the close look.
	/// </summary>
	public void set_OffAllBuyButtonAtCloseLookEntry()
	{
		Obj_Buy_Player_2.SetActive(false);
		Obj_Buy_Player_3.SetActive(false);
		Obj_Buy_Player_4.SetActive(false);
		Obj_Buy_Player_5.SetActive(false);
		Obj_Buy_Player_6.SetActive(false);
		Obj_Buy_Player_7.SetActive(false);
		Obj_Buy_Player_8.SetActive(false);
	}
	
	/// <summary>
	/// Stops all boost particles and hides the name labels, then loads the saved favorite. When the
	/// key is missing, index 0 is stored and saved.
	/// </summary>
	private void setSelected_Character_At_Start()
	{

		// Fixed bound of 8: BoostParticles_Array must hold at least eight systems.
		for(int init=0;init<8;init++)
		{
			BoostParticles_Array[init].enableEmission=false;
		}
		
		for(int init=0;init<Obj_Player_Name_Text.Length;init++)
		{
			Obj_Player_Name_Text[init].SetActive(false);
		}

		if(	(!PlayerPrefs.HasKey("My_current_Favorite_Player_prefs")) ||
		   (!AISX.PlayerPrefsX.GetInt("My_current_Favorite_Player_prefs",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("My_current_Favorite_Player_prefs",0);	
			current_Selected_Player=0;
			Obj_MainScreenCamHandler.My_current_Favorite_Player = 0;
			setActivatePlayer(current_Selected_Player);
			AISX.PlayerPrefsX.Save();
		}
		else if(AISX.PlayerPrefsX.GetInt("My_current_Favorite_Player_prefs",out prefs_IntData) ) 
		{	
			// The stored index is used as is. A value outside Players_SelectionList's range leaves
			// every model hidden.
			current_Selected_Player=prefs_IntData;
			Obj_MainScreenCamHandler.My_current_Favorite_Player = prefs_IntData;
			setActivatePlayer(current_Selected_Player);
		}
	}
	
	/// <summary>
	/// Activates only the entry at index and deactivates the rest. The bike sound and animation
	/// restart happen only for a matching index.
	/// </summary>
	private void setActivatePlayer(int index)
	{
		for(int bIndex=0;bIndex<Players_SelectionList.Length;bIndex++)
		{
			if(bIndex==index)
			{


				Obj_MainScreenCamHandler.setBikeSoundAtCharacterChangeevent(index);


				Players_SelectionList[bIndex].SetActive(true);

				// The Animator is looked up on every call; Play(0) is issued on the model just
				// activated.
				Animator anim = Players_SelectionList[bIndex].GetComponent<Animator>();
				anim.Play(0);
			}
			else 
				Players_SelectionList[bIndex].SetActive(false);

		}
	}
	
	/// <summary>
	/// Returns true only when the stored caps are at least CharPrice. With 1500 caps and a price of
	/// 2000 it returns false. A missing or unreadable key is written as 0 and saved, and the result
	/// is false.
	/// </summary>
	private bool Is_Unough_CapsAvailable_ToBuy_Character(int CharPrice)
	{
		bool isEnoughCaps=false;
		if(	(!PlayerPrefs.HasKey("AvailabelCapsCounter")) ||
		   (!AISX.PlayerPrefsX.GetInt("AvailabelCapsCounter",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("AvailabelCapsCounter",0);
			AISX.PlayerPrefsX.Save();
			isEnoughCaps=false;
		}
		else if(AISX.PlayerPrefsX.GetInt("AvailabelCapsCounter",out prefs_IntData) ) 
		{
			if(prefs_IntData>=CharPrice){
				isEnoughCaps=true;
			}
		}
		return isEnoughCaps;
	}
	
	/// <summary>
	/// Subtracts deduction_Value from the stored caps and saves. 3000 minus 2000 stores 1000. A
	/// missing key is written as 0 with nothing subtracted.
	/// </summary>
	private void Deduct_Or_Set_CapPlayerPrefs_Value(int deduction_Value)
	{
		if(	(!PlayerPrefs.HasKey("AvailabelCapsCounter")) ||
		   (!AISX.PlayerPrefsX.GetInt("AvailabelCapsCounter",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("AvailabelCapsCounter",0);
		}
		else if(AISX.PlayerPrefsX.GetInt("AvailabelCapsCounter",out prefs_IntData) ) 
		{	
			prefs_IntData=prefs_IntData-deduction_Value;
			AISX.PlayerPrefsX.SetInt("AvailabelCapsCounter",prefs_IntData);
		}
		AISX.PlayerPrefsX.Save();
	}
	
	/// <summary>
	/// Called when the close look is entered. It shows the name labels, sets the change buttons for
	/// favorites 0 to 4, and highlights the favorite's button and tick.
	/// </summary>
	public void SetUpTime_EntryCloseLookCharacterSelection()
	{
		for(int init=0;init<Obj_Player_Name_Text.Length;init++)
		{
			Obj_Player_Name_Text[init].SetActive(true);
		}
		
		if(Obj_MainScreenCamHandler.My_current_Favorite_Player >= 0 && Obj_MainScreenCamHandler.My_current_Favorite_Player <= 4){
			Obj_ChagePlayerCloths_Button.SetActive(true);
			Obj_ChagePlayerBike_Button.SetActive(true);
		}
		else{
			Obj_ChagePlayerCloths_Button.SetActive(false);
			Obj_ChagePlayerBike_Button.SetActive(false);
		}
		
		// Favorites outside 0 to 7 match no case, so the button materials and tick keep their
		// previous state.
		switch(Obj_MainScreenCamHandler.My_current_Favorite_Player)
		{
		case 0:
			Renderer_PlayerSelection_Buttons_1.material=Mat_PlayerSelection_Selected_1;
			SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_1.transform);
			
			Renderer_PlayerSelection_Buttons_2.material=Mat_PlayerSelection_UnSelected_2;
			Renderer_PlayerSelection_Buttons_3.material=Mat_PlayerSelection_UnSelected_3;
			Renderer_PlayerSelection_Buttons_4.material=Mat_PlayerSelection_UnSelected_4;
			Renderer_PlayerSelection_Buttons_5.material=Mat_PlayerSelection_UnSelected_5;
			Renderer_PlayerSelection_Buttons_6.material=Mat_PlayerSelection_UnSelected_6;
			Renderer_PlayerSelection_Buttons_7.material=Mat_PlayerSelection_UnSelected_7;
			Renderer_PlayerSelection_Buttons_8.material=Mat_PlayerSelection_UnSelected_8;
			break;
			
		case 1:
			Renderer_PlayerSelection_Buttons_1.material=Mat_PlayerSelection_UnSelected_1;
			Renderer_PlayerSelection_Buttons_2.material=Mat_PlayerSelection_Selected_2;
			SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_2.transform);
			Renderer_PlayerSelection_Buttons_3.material=Mat_PlayerSelection_UnSelected_3;
			Renderer_PlayerSelection_Buttons_4.material=Mat_PlayerSelection_UnSelected_4;
			Renderer_PlayerSelection_Buttons_5.material=Mat_PlayerSelection_UnSelected_5;
			Renderer_PlayerSelection_Buttons_6.material=Mat_PlayerSelection_UnSelected_6;
			Renderer_PlayerSelection_Buttons_7.material=Mat_PlayerSelection_UnSelected_7;
			Renderer_PlayerSelection_Buttons_8.material=Mat_PlayerSelection_UnSelected_8;
			break;
			
		case 2:
			Renderer_PlayerSelection_Buttons_1.material=Mat_PlayerSelection_UnSelected_1;
			Renderer_PlayerSelection_Buttons_2.material=Mat_PlayerSelection_UnSelected_2;
			Renderer_PlayerSelection_Buttons_3.material=Mat_PlayerSelection_Selected_3;
			SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_3.transform);
			Renderer_PlayerSelection_Buttons_4.material=Mat_PlayerSelection_UnSelected_4;
			Renderer_PlayerSelection_Buttons_5.material=Mat_PlayerSelection_UnSelected_5;
			Renderer_PlayerSelection_Buttons_6.material=Mat_PlayerSelection_UnSelected_6;
			Renderer_PlayerSelection_Buttons_7.material=Mat_PlayerSelection_UnSelected_7;
			Renderer_PlayerSelection_Buttons_8.material=Mat_PlayerSelection_UnSelected_8;
			break;
			
		case 3:
			Renderer_PlayerSelection_Buttons_1.material=Mat_PlayerSelection_UnSelected_1;
			Renderer_PlayerSelection_Buttons_2.material=Mat_PlayerSelection_UnSelected_2;
			Renderer_PlayerSelection_Buttons_3.material=Mat_PlayerSelection_UnSelected_3;
			Renderer_PlayerSelection_Buttons_4.material=Mat_PlayerSelection_Selected_4;
			SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_4.transform);
			Renderer_PlayerSelection_Buttons_5.material=Mat_PlayerSelection_UnSelected_5;
			Renderer_PlayerSelection_Buttons_6.material=Mat_PlayerSelection_UnSelected_6;
			Renderer_PlayerSelection_Buttons_7.material=Mat_PlayerSelection_UnSelected_7;
			Renderer_PlayerSelection_Buttons_8.material=Mat_PlayerSelection_UnSelected_8;
			break;
			
		case 4:
			Renderer_PlayerSelection_Buttons_1.material=Mat_PlayerSelection_UnSelected_1;
			Renderer_PlayerSelection_Buttons_2.material=Mat_PlayerSelection_UnSelected_2;
			Renderer_PlayerSelection_Buttons_3.material=Mat_PlayerSelection_UnSelected_3;
			Renderer_PlayerSelection_Buttons_4.material=Mat_PlayerSelection_UnSelected_4;
			Renderer_PlayerSelection_Buttons_5.material=Mat_PlayerSelection_Selected_5;
			SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_5.transform);
			Renderer_PlayerSelection_Buttons_6.material=Mat_PlayerSelection_UnSelected_6;
			Renderer_PlayerSelection_Buttons_7.material=Mat_PlayerSelection_UnSelected_7;
			Renderer_PlayerSelection_Buttons_8.material=Mat_PlayerSelection_UnSelected_8;
			break;
			
		case 5:
			Renderer_PlayerSelection_Buttons_1.material=Mat_PlayerSelection_UnSelected_1;
			Renderer_PlayerSelection_Buttons_2.material=Mat_PlayerSelection_UnSelected_2;
			Renderer_PlayerSelection_Buttons_3.material=Mat_PlayerSelection_UnSelected_3;
			Renderer_PlayerSelection_Buttons_4.material=Mat_PlayerSelection_UnSelected_4;
			Renderer_PlayerSelection_Buttons_5.material=Mat_PlayerSelection_UnSelected_5;
			Renderer_PlayerSelection_Buttons_6.material=Mat_PlayerSelection_Selected_6;
			SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_6.transform);
			Renderer_PlayerSelection_Buttons_7.material=Mat_PlayerSelection_UnSelected_7;
			Renderer_PlayerSelection_Buttons_8.material=Mat_PlayerSelection_UnSelected_8;
			break;
			
		case 6:
			Renderer_PlayerSelection_Buttons_1.material=Mat_PlayerSelection_UnSelected_1;
			Renderer_PlayerSelection_Buttons_2.material=Mat_PlayerSelection_UnSelected_2;
			Renderer_PlayerSelection_Buttons_3.material=Mat_PlayerSelection_UnSelected_3;
			Renderer_PlayerSelection_Buttons_4.material=Mat_PlayerSelection_UnSelected_4;
			Renderer_PlayerSelection_Buttons_5.material=Mat_PlayerSelection_UnSelected_5;
			Renderer_PlayerSelection_Buttons_6.material=Mat_PlayerSelection_UnSelected_6;
			Renderer_PlayerSelection_Buttons_7.material=Mat_PlayerSelection_Selected_7;
			SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_7.transform);
			Renderer_PlayerSelection_Buttons_8.material=Mat_PlayerSelection_UnSelected_8;
			break;
			
		case 7:
			Renderer_PlayerSelection_Buttons_1.material=Mat_PlayerSelection_UnSelected_1;
			Renderer_PlayerSelection_Buttons_2.material=Mat_PlayerSelection_UnSelected_2;
			Renderer_PlayerSelection_Buttons_3.material=Mat_PlayerSelection_UnSelected_3;
			Renderer_PlayerSelection_Buttons_4.material=Mat_PlayerSelection_UnSelected_4;
			Renderer_PlayerSelection_Buttons_5.material=Mat_PlayerSelection_UnSelected_5;
			Renderer_PlayerSelection_Buttons_6.material=Mat_PlayerSelection_UnSelected_6;
			Renderer_PlayerSelection_Buttons_7.material=Mat_PlayerSelection_UnSelected_7;
			Renderer_PlayerSelection_Buttons_8.material=Mat_PlayerSelection_Selected_8;
			SetTickMarkAtCurrently_SelectedPlayer(Renderer_PlayerSelection_Buttons_8.transform);
			break;
		}
	}
	
	/// <summary>
	/// Hides the name labels and puts the saved favorite's model back, replacing any previewed
	/// locked character.
	/// </summary>
	public void SetUpTime_ExitCloseLookCharacterSelection()
	{
		for(int init=0;init<Obj_Player_Name_Text.Length;init++)
		{
			Obj_Player_Name_Text[init].SetActive(false);
		}
		setActivatePlayer(Obj_MainScreenCamHandler.My_current_Favorite_Player);
		
		
	}
	
	//Indiactor at currently selected character
	public void SetTickMarkAtCurrently_SelectedPlayer(Transform SiblingObject){
		Obj_PlayerSelected_TickMark.transform.parent=SiblingObject.parent;
		Obj_PlayerSelected_TickMark.transform.localPosition=new Vector3((0.2693559f),(-0.2701553f),(-0.110298f));
	}
	
	/// <summary>
	/// Writes the map prices, hides both buy popups, then places the map tick and sets materials
	/// from the stored favorite map and unlock flags.
	/// </summary>
	public void setSelectedMapAtStart_EntryTime()
	{
		Text_Price_Map_3.text=""+buyPrice_Map_3;
		Text_Price_Map_4.text=""+buyPrice_Map_4;
		
		PopUp_Buy_Map_3.SetActive(false);
		PopUp_Buy_Map_4.SetActive(false);
		
		if(	(!PlayerPrefs.HasKey("My_current_Favorite_Map_prefs")) ||
		   (!AISX.PlayerPrefsX.GetInt("My_current_Favorite_Map_prefs",out prefs_IntData) ) )
		{
			AISX.PlayerPrefsX.SetInt("My_current_Favorite_Map_prefs",0);
		}
		else if(AISX.PlayerPrefsX.GetInt("My_current_Favorite_Map_prefs",out prefs_IntData) ) 
		{	
			// The stored map index is used directly as an array index, so it must be 0 to 3.
			Obj_MapSelected_TickMark.transform.parent=Renderer_MapSelection_Buttons[prefs_IntData].transform.parent;
			Obj_MapSelected_TickMark.transform.localPosition=new Vector3(0.25f,-0.25f,-0.4f);
			
			lavel_Theme_Selecte_Counter=prefs_IntData+1;
		}
		
		for(int isIndex=0;isIndex<Renderer_MapSelection_Buttons.Length;isIndex++)
		{	
			// The committed map always gets its selected material, without checking its unlock
			// flag.
			if(	(isIndex == lavel_Theme_Selecte_Counter-1) ){
				
				Renderer_MapSelection_Buttons[isIndex].material=Mat_MapSelection_Selected[isIndex];
				
			}
			else if(	(!PlayerPrefs.HasKey("IsMap_"+(isIndex+1)+"_Unlocked")) ||
			        (!AISX.PlayerPrefsX.GetInt("IsMap_"+(isIndex+1)+"_Unlocked",out prefs_IntData) ) ){
				
				// On first use, maps 1 and 2 are written as unlocked and maps 3 and 4 as locked.
				// That pass leaves the button's material unchanged, and this method never calls
				// Save.
				if( (isIndex == 0) || (isIndex == 1) ){
					AISX.PlayerPrefsX.SetInt("IsMap_"+(isIndex+1)+"_Unlocked",1);
				}
				else if( (isIndex == 2) || (isIndex == 3) ){
					AISX.PlayerPrefsX.SetInt("IsMap_"+(isIndex+1)+"_Unlocked",0);
				}
			}
			else if(AISX.PlayerPrefsX.GetInt("IsMap_"+(isIndex+1)+"_Unlocked",out prefs_IntData) ) 
			{	
				if(prefs_IntData==0){
					Renderer_MapSelection_Buttons[isIndex].material=Mat_MapSelection_Locked[isIndex];
				}
				else{
					Renderer_MapSelection_Buttons[isIndex].material=Mat_MapSelection_UnSelected[isIndex];
				}
			}
		}
	}

	/// <summary>
	/// Only the favorite character's particle system emits; the other seven are switched off. The
	/// boost clip then plays at the main track's position.
	/// </summary>
	private void Enable_EmitPlayerBoostParticle_Continous()
	{

		for(int init=0;init<8;init++)
		{
			if(init==Obj_MainScreenCamHandler.My_current_Favorite_Player)
				BoostParticles_Array[init].enableEmission=true;
			else 
				BoostParticles_Array[init].enableEmission=false;
		}

		// PlayClipAtPoint plays through a temporary source, so it is heard even when
		// AudioSource_MainTrack is disabled, but not when AudioListener.volume is 0.
		AudioSource.PlayClipAtPoint(clip_BoostTake, AudioSource_MainTrack.transform.position);
	}
	
	private void Disable_EmitPlayerBoostParticle_Continous()
	{
		for(int init=0;init<8;init++)
		{
			BoostParticles_Array[init].enableEmission=false;
		}
	}
	
	//****************************************************************************************
	public void setOnAISMoreButton()
	{
		// The button is shown only once its material has a main texture assigned; otherwise the
		// call does nothing.
		if(AISMoreBtn_Material.mainTexture){
			AISMoreBtn1.SetActive(true);
		}
	}
	
	
	public void setOffAISMoreButton()
	{
		AISMoreBtn1.SetActive(false);
	}
	//****************************************************************************************
}
