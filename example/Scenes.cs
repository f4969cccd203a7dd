/*
 * Builds each game scene in code and registers its builder under a build index, so loading that
 * index runs the builder. Each builder creates objects through the small Obj, Clickable and
 * Buttons helpers, adds the game scripts, and links them to each other. It then calls Blank, which
 * fills every public field still null with a named placeholder object or asset. The links must be
 * set before Blank runs, because Blank only fills what is still empty.
 */
using System;
using System.Linq;
using System.Reflection;
using AISX;
using UnityEngine;

// The game's scenes, built in code from the real scripts wired to each other as the Unity scenes hold
// them. Art, audio and text are blank placeholders named after the fields that hold them.
public static class Scenes {

	public static void Register() {
		// Index 0 is the scene that Program.Start loads first.
		Engine.AddScene(0, "Loading", Loading);
		Engine.AddScene(1, "MainMenu", MainMenu);
		Engine.AddScene(2, "Level_1", Ride);
	}

	static void Loading() {
		Obj("WebData").AddComponent<WebData>();
		Obj("StartCheck").AddComponent<StartCheck>();
		GameObject demo = Obj("DaligateDemo");
		// The demo script and the component it calls sit on the same object.
		demo.AddComponent<DaligateDemo>().obj_CallDeligateoutside_Script = demo.AddComponent<CallDeligateoutside>();
		Obj("SetResolution").AddComponent<SetResolution>();
	}

	static void MainMenu() {
		Camera camera = Obj("Main Camera").AddComponent<Camera>();
		MainScreenCamHandler cam = Obj("MainScreenCamHandler").AddComponent<MainScreenCamHandler>();
		ButtonHandeler buttons = Obj("ButtonHandeler").AddComponent<ButtonHandeler>();
		// The camera handler and the button handler reference each other, so each can drive the
		// other's state.
		cam.OBJ_Script_ButtonHandeler = buttons;
		buttons.Obj_MainScreenCamHandler = cam;
		buttons.uiCamera = camera;
		cam.Obj_Camera = camera.transform;
		cam.Start_CapCoinsValue = 2500;
		cam.Start_GasBoostValue = 3;
		// The chained assignment sets all three lerp speeds to 1.
		cam.speed_cameraLurp = cam.speed_camFocusLurp = cam.speed_BikeLurp = 1;
		cam.speed_ScaleUpDown = cam.speed_ButtonMovement = cam.speed_CloseLookButtonMovement = cam.speed_FarLook_SecondScreen_ButtonMovement = 0.3f;
		cam.speed_Loading_PopupAnimation = 0.5f;
		// Far-look movement is clamped to ±5 on x and z and close-look movement to ±1, with y
		// fixed at 0.
		cam.min_ClampFactor_FarLook = new Vector3(-5, 0, -5);
		cam.max_ClampFactor_FarLook = new Vector3(5, 0, 5);
		cam.min_ClampFactor_CloseLook = new Vector3(-1, 0, -1);
		cam.max_ClampFactor_CloseLook = new Vector3(1, 0, 1);

		// The bike in front of the truck, with the eight riders; a click on the rider plays a stunt.
		GameObject bike = Clickable("GameObject", null);
		// Wander gives the object a Rigidbody and a RandomMovement bounded to ±5, and returns the
		// movement script.
		cam.Bike = bike.transform;
		cam.OBJ_BIKE_RandomMovement = Wander(bike);
		cam.OBJ_TRUCK_RandomMovement = Wander(Obj("Truck"));
		GameObject[] riders = new GameObject[8];
		for (int i = 0; i < riders.Length; i++) {
			// The riders are children of the bike, named Rider_1 to Rider_8.
			riders[i] = Obj("Rider_" + (i + 1), bike.transform);
			riders[i].AddComponent<Animator>();
			// Indices 1, 3, 5 and 6 give Rider_2, Rider_4, Rider_6 and Rider_7 the FatGuy variant.
			if (i == 1 || i == 3 || i == 5 || i == 6)
				riders[i].AddComponent<ChangeStateTime_FatGuy>();
			else
				riders[i].AddComponent<ChangeStateTime>();
		}
		// GetComponent<ChangeStateTime> also returns the FatGuy subclass, so those are filtered
		// out here. The base list is [Rider_1, 3, 5, 8] and the FatGuy list is [Rider_2, 4, 6, 7].
		cam.Obj_Script_ChangeStateTime = riders.Select(r => r.GetComponent<ChangeStateTime>()).Where(s => !(s is ChangeStateTime_FatGuy)).ToArray();
		cam.Obj_Script_ChangeStateTime_FatGuy = riders.Select(r => r.GetComponent<ChangeStateTime_FatGuy>()).Where(s => s != null).ToArray();
		// The button handler and the selection manager share one array instance.
		buttons.Players_SelectionList = riders;
		Obj("CharacterSelectionManager").AddComponent<CharacterSelectionManager>().PlayerList = riders;

		GameObject title = Clickable("TitleObject", null);
		// Adds one child text per Language name, named Title_<name> and showing that name, in
		// Enum.GetNames order.
		title.AddComponent<MyLanguage>().Obj_GameTitle = Enum.GetNames(typeof(Language)).Select(n => Text("Title_" + n, title.transform, n).gameObject).ToArray();

		// Each menu button is tagged MouseOver and scales with MouseOverEffectCode.
		cam.Obj_Button_LetsRide = MenuButton("Button_GoRide");
		cam.Obj_Button_Characters = MenuButton("Button_Characters");
		cam.Obj_Button_Leaderboard = MenuButton("Button_Leaderboard");
		cam.Obj_Button_Arcade = MenuButton("Button_Arcade");
		cam.Obj_Button_MultiPlayer = MenuButton("Button_MultiPlayer");
		cam.Obj_Button_Fugitive = MenuButton("Button_Fugitive");
		// All six default positions share one vector value.
		cam.Obj_Button_LetsRide_DefaultTransform = cam.Obj_Button_Characters_DefaultTransform = cam.Obj_Button_Leaderboard_DefaultTransform
			= cam.Obj_Button_Arcade_DefaultTransform = cam.Obj_Button_MultiPlayer_DefaultTransform = cam.Obj_Button_Fugitive_DefaultTransform
			= new Vector3(4.763789f, 0.933644f, 1.068805f);

		// The main screen's extras, and the ride screen: map themes and back.
		Transform farMain = Obj("FarLook_MainScreen").transform;
		cam.FarLook_MainScreen = farMain.gameObject;
		// Buttons prefixes each action, so these become Button_FaceBook, Button_Twiter,
		// Button_RateUs and Button_MultiLanguage.
		cam.Btn_SocialsAndExtras = Buttons(farMain, "FaceBook", "Twiter", "RateUs", "MultiLanguage");
		// The returned array is dropped, but the button still exists under farMain and can be
		// clicked by name.
		Buttons(farMain, "GasCaps_FarLook");
		// One Material instance goes both to the toggler's image renderer and to the handler's
		// field, so changing one changes what the other shows.
		Image(Buttons(farMain, "SoundToggler")[0]).material = buttons.Material_SoundOnOff = new Material { name = "SoundOnOff" };
		buttons.AISMoreBtn1 = Buttons(farMain, "AIS_More")[0].gameObject;
		buttons.AISMoreBtn1.AddComponent<MoreEventHandler>();
		Transform farSecond = Obj("FarLook_SecondScreen").transform;
		cam.FarLook_SecondScreen = farSecond.gameObject;
		cam.Btn_ThemeSelection = Buttons(farSecond, "LoadTheme_1", "LoadTheme_2", "LoadTheme_3", "LoadTheme_4");
		// Gives each theme button a child renderer named <button>_Image, in the same order as
		// Btn_ThemeSelection.
		buttons.Renderer_MapSelection_Buttons = cam.Btn_ThemeSelection.Select(Image).ToArray();
		cam.Btn_Ride_Back = Buttons(farSecond, "Back")[0];

		// The close look: riders in two pages, boost tanks in the third.
		Transform closeLook = Obj("CloseLook_LowerUI").transform;
		cam.CloseLook_LowerUI = closeLook.gameObject;
		cam.CloseLook_LowerUI_Previous = Buttons(closeLook, "Previous")[0];
		cam.CloseLook_LowerUI_Next = Buttons(closeLook, "Next")[0];
		cam.Btn_CloseFocus_Back = Buttons(closeLook, "Back_FromCloseLook")[0];
		cam.CloseLook_LowerUI_Character_Bunch_1 = Obj("Characters_1_To_5", closeLook);
		cam.CloseLook_LowerUI_Character_Bunch_2 = Obj("Characters_6_To_8", closeLook);
		cam.CloseLook_LowerUI_Character_Bunch_3 = Obj("BoostTanks", closeLook);
		cam.CloseLook_LowerUI_characterButtons = Buttons(cam.CloseLook_LowerUI_Character_Bunch_1.transform, "Character_1", "Character_2", "Character_3", "Character_4", "Character_5");
		cam.CloseLook_LowerUI_CharacterButtons_Bunch_2 = Buttons(cam.CloseLook_LowerUI_Character_Bunch_2.transform, "Character_6", "Character_7", "Character_8");
		cam.CloseLook_LowerUI_CharacterButtons_Bunch_3 = Buttons(cam.CloseLook_LowerUI_Character_Bunch_3.transform, "Boost_10", "Boost_100");
		// Joining page 1 and page 2 gives eight buttons in order Character_1 to Character_8.
		Transform[] characterButtons = cam.CloseLook_LowerUI_characterButtons.Concat(cam.CloseLook_LowerUI_CharacterButtons_Bunch_2).ToArray();
		for (int i = 0; i < 8; i++)
			typeof(ButtonHandeler).GetField("Renderer_PlayerSelection_Buttons_" + (i + 1)).SetValue(buttons, Image(characterButtons[i]));
		// Runs n from 2 to 8, so seven unlock buttons are made and there is none for player 1.
		for (int n = 2; n <= 8; n++)
			typeof(ButtonHandeler).GetField("Obj_Buy_Player_" + n).SetValue(buttons, Buttons(closeLook, "CloseLook_UnlockCharacter_" + n)[0].gameObject);
		buttons.Obj_ChagePlayerCloths_Button = Buttons(closeLook, "CloseLook_ChangePlayerCloths")[0].gameObject;
		buttons.Obj_ChagePlayerBike_Button = Buttons(closeLook, "CloseLook_ChangeBikeColor")[0].gameObject;
		Buttons(closeLook, "CloseLook_GasCap", "CloseLook_GassBoost");

		// The popups: each holds its price and its buttons.
		Transform popups = Obj("Popups").transform;
		// Range(2, 7) yields 2 to 8, which gives seven popups, the same count as the seven
		// character prices set below.
		buttons.PopUp_getCharacter_Conformation = Enumerable.Range(2, 7).Select(n => Popup("PopUp_Buy_Player_" + n, popups, "Yes_Buy_Player_" + n, "No_Buy_Player_" + n)).ToArray();
		// Each price text sits on its popup object itself, in the same order as the popups.
		buttons.Text_Buy_Character_PopUp_Price = buttons.PopUp_getCharacter_Conformation.Select(p => p.AddComponent<TextMesh>()).ToArray();
		buttons.PopUp_BuyBoostTanks = new[] { Popup("PopUp_Buy_10Boosts", popups, "Yes_Buy_10Boosts", "No_Buy_10Boosts"), Popup("PopUp_Buy_100Boosts", popups, "Yes_Buy_100Boosts", "No_Buy_100Boosts") };
		buttons.Text_Buy_BoostTanks_PopUp_Price = buttons.PopUp_BuyBoostTanks.Select(p => p.AddComponent<TextMesh>()).ToArray();
		buttons.PopUp_NotEnoughGasCaps = Popup("PopUp_NotEnoughGasCaps", popups, "Yes_BuyMoreGasCaps", "No_BuyMoreGasCaps");
		buttons.PopUp_Buy_Map_3 = Popup("PopUp_Buy_Map_3", popups, "Yes_Buy_Map_3", "No_Buy_Map_3");
		buttons.Text_Price_Map_3 = buttons.PopUp_Buy_Map_3.AddComponent<TextMesh>();
		buttons.PopUp_Buy_Map_4 = Popup("PopUp_Buy_Map_4", popups, "Yes_Buy_Map_4", "No_Buy_Map_4");
		buttons.Text_Price_Map_4 = buttons.PopUp_Buy_Map_4.AddComponent<TextMesh>();
		buttons.PopUp_InAppPurchase = Popup("PopUp_InAppPurchase", popups, "ClosePurchasePopup");
		buttons.Obj_ExitPopUp = Obj("ExitPopup", popups);
		buttons.Obj_ExitPopUp.AddComponent<CheckForExitPopupObjOnOff>();
		// The exit popup gets its script first and is then deactivated; the start alert below
		// follows the same order.
		buttons.Obj_ExitPopUp.SetActive(false);
		GameObject startAlert = Obj("StartAlertPopup", popups);
		startAlert.AddComponent<CheckForStartAlertObjOnOff>();
		startAlert.SetActive(false);

		MapManager maps = Obj("MapManager").AddComponent<MapManager>();
		maps.mapArray = new Transform[4];
		// Four slots at z = slot × 168, that is 0, 168, 336 and 504. A section is two 84-long
		// pieces, so it spans 168.
		for (int slot = 0; slot < 4; slot++) {
			maps.mapArray[slot] = Obj("MapSlot_" + (slot + 1), maps.transform).transform;
			maps.mapArray[slot].position = new Vector3(0, 0, slot * 168);
			// mapsOfTheme is written by index, so MapManager must already hold an array of at
			// least four entries.
			maps.mapsOfTheme[slot] = new MapsOfTheme { maps = new Transform[4] };
			for (int theme = 0; theme < 4; theme++)
				maps.mapsOfTheme[slot].maps[theme] = Obj("Map_" + (slot + 1) + "_Theme_" + (theme + 1)).transform;
		}

		buttons.BoostTanksPurchasePrize = new[] { 100, 800 };
		buttons.characterPurchasePrize = new[] { 500, 750, 1000, 1250, 1500, 1750, 2000 };
		// These arrays are only sized. Blank later puts a placeholder named <field>_<i> into each
		// empty slot, such as Materails_Characters_0.
		buttons.Obj_Player_Name_Text = new GameObject[8];
		buttons.Mat_MapSelection_Selected = new Material[4];
		buttons.Mat_MapSelection_UnSelected = new Material[4];
		buttons.Mat_MapSelection_Locked = new Material[4];
		buttons.BoostParticles_Array = new ParticleSystem[8];
		cam.Text_capIndicatorTexts = new TextMesh[2];
		cam.Text_CharacterPurchasePriceIndicatorTexts = new TextMesh[7];
		cam.SocialsAndExtras_Buttons_SourcePosition = new Transform[4];
		cam.SocialsAndExtras_Buttons_DestinationPosition = new Transform[4];
		cam.themeSelection_Buttons_SourcePosition = new Transform[4];
		cam.themeSelection_Buttons_DestinationPosition = new Transform[4];
		cam.closeLook_LowerUI_ActualPosition = new Transform[5];
		cam.CloseLook_LowerUI_CharacterButtons_Bunch_2_ActualPosition = new Transform[3];
		cam.CloseLook_LowerUI_CharacterButtons_Bunch_3_ActualPosition = new Transform[2];
		cam.Materails_Characters = new Material[8];
		cam.Materails_Characters_Bike = new Material[8];
		cam.Textures_Characters = new Texture[10];
		cam.Textures_Characters_Bike_Harley = new Texture[5];
		cam.Textures_Characters_Bike_HCBR = new Texture[5];
		cam.clip_PlayeVocal = new AudioClip[5];
		cam.clip_HornList = new AudioClip[3];
		// Blank runs after all wiring, so only fields left null are replaced.
		Blank(cam);
		Blank(buttons);
		Blank(maps);
	}

	static void Ride() {
		Camera camera = Obj("Main Camera").AddComponent<Camera>();
		UIHandeler ui = Obj("UIHandeler").AddComponent<UIHandeler>();
		Transform hud = Obj("HUD").transform;

		// The player rides the road forward (+z); police cars come in ahead and are taken off behind.
		GameObject player = Obj("Player");
		// The collider and Rigidbody give the player the physics it needs to receive trigger
		// events from the level walls.
		player.AddComponent<BoxCollider>();
		player.AddComponent<Rigidbody>();
		Done_PlayerController controller = player.AddComponent<Done_PlayerController>();
		camera.gameObject.AddComponent<SmoothFollowCSharp>().target = player.transform;
		// The traffic manager rides 60 units ahead of the player and spawns its cars at its own
		// position.
		AICarManager traffic = Obj("AICarManager", player.transform).AddComponent<AICarManager>();
		traffic.transform.localPosition = new Vector3(0, 0, 60);
		// Six pooled police cars, each created inactive by PoliceCar.
		traffic.PoliceCarPool = Enumerable.Range(1, 6).Select(i => PoliceCar("PoliceCar_" + i, traffic)).ToArray();
		GameObject carResetter = Obj("AiCarResetter", player.transform);
		carResetter.transform.localPosition = new Vector3(0, 0, -15);
		BoxCollider behind = carResetter.AddComponent<BoxCollider>();
		behind.isTrigger = true;
		// A thin trigger 15 units behind the player, 30 wide and 10 high.
		behind.size = new Vector3(30, 10, 1);
		carResetter.AddComponent<AiCarResetter>().Obj_AICarManager = traffic;

		LevelGenerator road = Obj("LevelGenerator").AddComponent<LevelGenerator>();
		road.initial_position_ForAllMaps = new Vector3(400, 0, 0);
		road.Theme_1_Levels = Sections(1);
		road.Theme_2_Levels = Sections(2);
		road.Theme_3_Levels = Sections(3);
		road.Theme_4_Levels = Sections(4);
		// The controller hands each wall it touches to this generator.
		controller.Obj_LevelGenerator_Script = road;

		SpeedoMeter speedo = Obj("SpeedoMeter", hud).AddComponent<SpeedoMeter>();
		MissionManager missions = Obj("MissionManager", hud).AddComponent<MissionManager>();
		speedo.Obj_AICarManager_Script = traffic;
		speedo.Obj_MissionManager_Script = missions;
		speedo.Cam_MainCamera = camera;
		speedo.DecimalPoints = 2;
		speedo.speed_ColseCallAnimation = 0.1f;
		speedo.Particle_Fatguy_Bike_Boost = new ParticleSystem[2];
		speedo.GasCapIndicatortextDownPosition = Obj("GasCapText_Down", hud).transform;
		// The "up" marker sits 1 unit above its HUD origin.
		Transform capsUp = Obj("GasCapText_Up", hud).transform;
		capsUp.localPosition = new Vector3(0, 1, 0);
		// Five pop-up texts share the same up and down markers and the same speedometer, and start
		// inactive.
		speedo.Text_gascapCollected = Enumerable.Range(1, 5).Select(i => {
			TextMesh text = Obj("GasCapText_" + i, hud).AddComponent<TextMesh>();
			BoostCapTextAnimation pop = text.gameObject.AddComponent<BoostCapTextAnimation>();
			pop.GasCapIndicatorText_Position_Up = capsUp;
			pop.GasCapIndicatorText_Position_Down = speedo.GasCapIndicatortextDownPosition;
			pop.Obj_SpeedoMeter_Script = speedo;
			pop.myOwnTextMesh = text;
			text.gameObject.SetActive(false);
			return text;
		}).ToArray();
		// The gas-cap texts and markers are set by this point, so Blank keeps them and fills only
		// the rest, such as the two boost particle slots.
		Blank(speedo);

		missions.Obj_SpeedoMeter_Script = speedo;
		// Indicator order matters: indices 1 to 5 get count texts below, and index 0 (TopSpeed)
		// gets none.
		missions.Obj_MissionIndicator = new[] { "Mission_TopSpeed", "Mission_Kilometer", "Mission_CloseCalls", "Mission_BoostCaps", "Mission_HighScore", "Mission_Complete" }
			.Select(n => Obj(n, hud)).ToArray();
		missions.Text_Mission_Indicator_Kilometer = Text("Mission_Kilometer_Count", missions.Obj_MissionIndicator[1].transform, "");
		missions.Text_Mission_Indicator_CloseCalls = Text("Mission_CloseCalls_Count", missions.Obj_MissionIndicator[2].transform, "");
		missions.Text_Mission_Indicator_BoostCaps = Text("Mission_BoostCaps_Count", missions.Obj_MissionIndicator[3].transform, "");
		missions.Text_Mission_Indicator_CloseCallsHighScore = Text("Mission_HighScore_Count", missions.Obj_MissionIndicator[4].transform, "");
		missions.Text_Mission_Indicator_RewardValue = Text("Mission_Complete_Reward", missions.Obj_MissionIndicator[5].transform, "");
		Blank(missions);

		// The boost button is clickable and sits on the HUD.
		SpeedBoostManager boost = Clickable("Button_Boost", hud).AddComponent<SpeedBoostManager>();
		boost.Obj_SpeedoMeter_script = speedo;

		// The play-area resetter holds the seven main scripts of the ride.
		PlayAreaResetter resetter = Obj("PlayAreaResetter").AddComponent<PlayAreaResetter>();
		resetter.Obj_AICarManager_Script = traffic;
		resetter.Obj_MissionManager_Script = missions;
		resetter.Obj_SpeedBoostManager_Script = boost;
		resetter.Obj_UIHandeler_Script = ui;
		resetter.Obj_Done_PlayerController_Script = controller;
		resetter.Obj_LevelGenerator_Script = road;
		resetter.Obj_SpeedoMeter_Script = speedo;

		// Sky, markers and wheels follow the player; a text rises and fades at the start.
		SkyBoxCam skyCam = Obj("SkyBoxCam").AddComponent<SkyBoxCam>();
		skyCam.referenceCam = camera.transform;
		skyCam.fakeSkyBox = Obj("FakeSkyBox").transform;
		Obj("SkyBox").AddComponent<RotateSkyBox>().Speed_Rotate = 0.5f;
		RistrictROtation marker = Obj("PlayerMarker").AddComponent<RistrictROtation>();
		marker.Target = player.transform;
		marker.default_Y = 20;
		marker.OffSet_Z = 2;
		Obj("Wheel_Front", player.transform).AddComponent<RotateObject>().rotate_Speed = 360;
		Obj("Wheel_Back", player.transform).AddComponent<AnimateRotation>();
		TextMesh go = Text("FractureText", null, "GO!");
		FractureTextEffect fracture = go.gameObject.AddComponent<FractureTextEffect>();
		fracture.myTextMesh = go;
		fracture.MyInitialPosition = player.transform;
		// The text appears 2 units up and 5 units ahead of the player's position.
		fracture.SpawnOffset = new Vector3(0, 2, 5);
		fracture.life_loss = 0.3f;

		// The accident bodies, thrown from the road; they stay in its bounds and go to sleep.
		RagdollRistrictionDone rider = Obj("Accident_Rider").AddComponent<RagdollRistrictionDone>();
		// Two rider bodies are thrown sideways at x-speeds of 12 and 8; Body places each at (0, 2,
		// 20).
		rider.rigidBodies = new[] { new Vector3(12, 0, 0), new Vector3(8, 0, 0) }.Select(v => Body("Rider_Body", rider.transform, v)).ToArray();
		rider.transformsOfRigidBodies = rider.rigidBodies.Select(b => b.transform).ToArray();
		Rigidbody bikeBody = Body("Accident_Bike", null, new Vector3(10, 0, 0));
		RagdollRistrictionBike bike = bikeBody.gameObject.AddComponent<RagdollRistrictionBike>();
		bike.rigidBodies = bikeBody;
		bike.transformsOfRigidBodies = bikeBody.transform;

		// Road-side scenery baked with lightmaps: its UVs take the lightmap's scale and offset on load.
		Obj("LightMapDetails").AddComponent<SaveLightMapDetailsinUVs>();
		GameObject scenery = Obj("Scenery");
		// The scenery root is tagged "Maps".
		scenery.tag = "Maps";
		for (int i = 1; i <= 2; i++)
			Piece("Tree_" + i, scenery.transform, new Material { name = "Trees" }).lightmapScaleOffset = new Vector4(0.5f, 0.5f, 0.25f * i, 0.25f);
	}

	// Eight road sections of a theme, each with its trigger wall at the far end and two road pieces to combine.
	static GameObject[] Sections(int theme) {
		// All eight sections of a theme share one material instance.
		Material material = new Material { name = "Theme_" + theme };
		return Enumerable.Range(1, 8).Select(i => {
			GameObject section = Obj("Theme_" + theme + "_Section_" + i);
			GameObject wall = Obj("LevelGeneration_Wall", section.transform);
			wall.tag = "LevelGeneration_Wall";
			// The wall sits at z 84, the far end of a section whose two pieces span −84 to 84.
			wall.transform.localPosition = new Vector3(0, 0, 84);
			BoxCollider trigger = wall.AddComponent<BoxCollider>();
			trigger.isTrigger = true;
			// The trigger is 20 wide, wider than the 10-wide road pieces.
			trigger.size = new Vector3(20, 10, 1);
			Piece("Road_1", section.transform, material).transform.localPosition = new Vector3(0, 0, -42);
			Piece("Road_2", section.transform, material).transform.localPosition = new Vector3(0, 0, 42);
			// The mesh combiner is added after both pieces exist under the section.
			section.AddComponent<CombineMeshInRunTime>();
			return section;
		}).ToArray();
	}

	// A blank quad with its lightmap UVs.
	static Renderer Piece(string name, Transform parent, Material material) {
		GameObject piece = Obj(name, parent);
		// A 10 × 84 quad whose second UV set spans 0 to 1, ready to take a lightmap scale and
		// offset.
		piece.AddComponent<MeshFilter>().sharedMesh = new Mesh {
			name = name,
			vertices = new[] { new Vector3(-5, 0, -42), new Vector3(5, 0, -42), new Vector3(-5, 0, 42), new Vector3(5, 0, 42) },
			uv2 = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) }
		};
		MeshRenderer renderer = piece.AddComponent<MeshRenderer>();
		renderer.material = material;
		return renderer;
	}

	static GameObject PoliceCar(string name, AICarManager traffic) {
		GameObject car = Obj(name);
		car.tag = "PoliceCar";
		car.AddComponent<BoxCollider>().size = new Vector3(1.5f, 1, 3);
		car.AddComponent<Rigidbody>();
		AiCarBehaviour drive = car.AddComponent<AiCarBehaviour>();
		// Police cars move forward at speed 4 and weave only on x, clamped to ±4.
		drive.ForwardMoveSpeed = 4;
		drive.Obj_AICarManager_Script = traffic;
		AICarRandomMovement lanes = car.AddComponent<AICarRandomMovement>();
		lanes.stuff = car.transform;
		lanes.velocityMultiplier = 1;
		lanes.XYZMultiplier = new Vector3(2, 0, 0);
		lanes.Min_ClampFactor = new Vector3(-4, 0, 0);
		lanes.Max_ClampFactor = new Vector3(4, 0, 0);
		lanes.Particle_Indicator_Left = Obj("Indicator_Left", car.transform);
		lanes.Particle_Indicator_Right = Obj("Indicator_Right", car.transform);
		// Cars stay inactive until the manager takes one from the pool.
		car.SetActive(false);
		return car;
	}

	static Rigidbody Body(string name, Transform parent, Vector3 velocity) {
		Rigidbody body = Obj(name, parent).AddComponent<Rigidbody>();
		// The position is set after parenting, so it is a world position whatever the parent.
		body.transform.position = new Vector3(0, 2, 20);
		body.velocity = velocity;
		return body;
	}

	static GameObject Obj(string name, Transform parent = null) {
		GameObject go = new GameObject(name);
		// A null parent leaves the object at the root.
		go.transform.parent = parent;
		return go;
	}

	/// <summary>
	/// The BoxCollider is what makes the object clickable, since Commands.Point skips objects
	/// without an enabled collider.
	/// </summary>
	static GameObject Clickable(string name, Transform parent, string tag = "Untagged") {
		GameObject go = Obj(name, parent);
		go.tag = tag;
		go.AddComponent<BoxCollider>();
		return go;
	}

	// The buttons named Button_X, whose click reaches ButtonHandeler's Action_Button_X.
	static Transform[] Buttons(Transform parent, params string[] actions) {
		return actions.Select(a => Clickable("Button_" + a, parent).transform).ToArray();
	}

	static Transform MenuButton(string name) {
		// Menu buttons are root objects tagged MouseOver.
		GameObject go = Clickable(name, null, "MouseOver");
		go.AddComponent<MouseOverEffectCode>().speed_ScaleUpDown = 0.2f;
		return go.transform;
	}

	static GameObject Popup(string name, Transform parent, params string[] actions) {
		GameObject popup = Obj(name, parent);
		// The buttons are not returned but stay as children of the popup.
		Buttons(popup.transform, actions);
		return popup;
	}

	static Renderer Image(Transform button) {
		// The image is a child named <button>_Image holding a bare MeshRenderer.
		return Obj(button.name + "_Image", button).AddComponent<MeshRenderer>();
	}

	static TextMesh Text(string name, Transform parent, string text) {
		TextMesh mesh = Obj(name, parent).AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	static RandomMovement Wander(GameObject go) {
		go.AddComponent<Rigidbody>();
		RandomMovement move = go.AddComponent<RandomMovement>();
		move.stuff = go.transform;
		move.velocityMultiplier = 1;
		// The factor has x and z but no y, so the object wanders on the ground plane within ±5.
		move.XYZMultiplier = new Vector3(1, 0, 1);
		move.Min_ClampFactor = new Vector3(-5, 0, -5);
		move.Max_ClampFactor = new Vector3(5, 0, 5);
		return move;
	}

	// Gives each unassigned public field of an engine type a blank placeholder named after it, and fills
	// the empty places of arrays already sized; scripts are wired by hand.
	static void Blank(Component component) {
		// Only public instance fields are visited. Value types such as Vector3 are never null and
		// are skipped, and a null array field also stays null, because Placeholder returns null
		// for array types.
		foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			Array array = f.GetValue(component) as Array;
			if (array != null) {
				for (int i = 0; i < array.Length; i++)
					if (array.GetValue(i) == null)
						array.SetValue(Placeholder(f.FieldType.GetElementType(), f.Name + "_" + i, component.transform), i);
			} else if (f.GetValue(component) == null)
				f.SetValue(component, Placeholder(f.FieldType, f.Name, component.transform));
		}
	}

	/// <summary>
	/// GameObject and Transform fields get a new child object. Renderer and Collider are mapped to
	/// MeshRenderer and BoxCollider before being added. Scripts and non-Unity types get null, other
	/// components go on a new child, and assets are created directly and given the field name.
	/// </summary>
	static object Placeholder(Type type, string name, Transform owner) {
		if (type == typeof(GameObject))
			return Obj(name, owner);
		if (type == typeof(Transform))
			return Obj(name, owner).transform;
		if (type == typeof(Renderer))
			type = typeof(MeshRenderer);
		if (type == typeof(Collider))
			type = typeof(BoxCollider);
		if (typeof(MonoBehaviour).IsAssignableFrom(type) || !typeof(UnityEngine.Object).IsAssignableFrom(type))
			return null;
		if (typeof(Component).IsAssignableFrom(type))
			return Obj(name, owner).AddComponent(type);
		UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
		asset.name = name;
		return asset;
	}
}
