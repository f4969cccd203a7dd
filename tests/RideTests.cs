/*
 * Integration tests that drive the game with scripted input commands, from the menu into an Arcade
 * ride on Level_1, and then check scene objects, static gameplay fields, PlayerPrefsX values and
 * on-screen texts. Most tests seed preferences first, so they are in place before Ride starts the
 * ride. They then call Ride with the commands to run inside the ride and assert on the result. The
 * helpers below look up the ride's components by object name. Some tests change the static
 * UIHandeler flags directly, and RestartResetsTheWholeRide checks that a scene reset sets them
 * back.
 */
using System.Linq;
using AISX;
using UnityEngine;
using Xunit;

public class RideTests : GameTest {
	static readonly string[] Missions = { "Mission_TopSpeed", "Mission_Kilometer", "Mission_CloseCalls", "Mission_BoostCaps", "Mission_HighScore" };

	// From the menu's ride screen, Arcade loads the ride a second later; it then runs for half a second.
	void Ride(params string[] commands) {
		Play("wait 4.5", "click Button_GoRide", "wait 2.5", "click Button_Arcade", "wait 1.5");
		// Checking the level here makes a change in menu timing fail at this line instead of at a
		// later, unrelated assert.
		Assert.Equal("Level_1", Application.loadedLevelName);
		Play(commands);
	}

	/// <summary>
	/// Each Space press counts as one close call, as CloseCallRaisesSpeedAndPaysCaps shows. The
	/// 0.25 s gap means 17 calls take 4.25 s of ride time.
	/// </summary>
	void CloseCalls(int count) {
		for (int i = 0; i < count; i++)
			Play("key Space", "wait 0.25");
	}

	/// <summary>
	/// Looked up by name on every read rather than cached.
	/// </summary>
	static SpeedoMeter Speedo { get { return Get<SpeedoMeter>("SpeedoMeter"); } }

	static AICarManager Traffic { get { return Get<AICarManager>("AICarManager"); } }

	/// <summary>
	/// The fill material's "_CutOff" value is read as the current bottle's fill, from 0 to 1.
	/// </summary>
	static float BottleFill { get { return Speedo.material_BoostBottel_Fill.GetFloat("_CutOff"); } }

	/// <summary>
	/// Sections pushed aside to x 400 are left out, so only the laid road counts. A fresh ride
	/// returns the z values 0, 168, 336, 504.
	/// </summary>
	static float[] LaidSections(int theme) {
		return Engine.Objects.Where(o => o.name.StartsWith("Theme_" + theme + "_Section_") && o.transform.position.x == 0)
			.Select(o => o.transform.position.z).OrderBy(z => z).ToArray();
	}

	[Fact]
	public void RideStartsOnTheChosenThemeWithAMissionAndTraffic() {
		// With this value set to 1, the tests below expect theme 2 to be laid and no theme 1
		// object to exist.
		PlayerPrefsX.SetInt("My_current_Favorite_Map_prefs", 1);
		PlayerPrefsX.SetInt("AvailabelGasBoostCounter", 5);
		PlayerPrefsX.SetFloat("AvailabelGasBoost_FillValue", 0.5f);
		Ride();

		Assert.Equal(new[] { 0f, 168f, 336f, 504f }, LaidSections(2));
		Assert.DoesNotContain(Engine.Objects, o => o.name.StartsWith("Theme_1_"));
		Assert.Equal("60", Text("Text_SpeedIndicator"));
		Assert.Equal("5x", Text("text_BoostBottleCounter"));
		Assert.Equal(0.5f, BottleFill);
		// Exactly one of the five mission panels may be active.
		Assert.Single(Missions, Active);
		// No police car at the start; one shows up within 2 s, the default spawn time that
		// RestartResetsTheWholeRide checks.
		Assert.False(Active("PoliceCar_1"));
		Play("wait 2");
		Assert.True(Active("PoliceCar_1"));
	}

	[Fact]
	public void CloseCallRaisesSpeedAndPaysCaps() {
		Ride("key Space");
		// One close call takes speed from 6 to 6.6 and spawn time from 2 to 1.9. The indicator
		// shows speed times ten: "60" becomes "66" a moment later.
		Assert.Equal(6.6f, Done_PlayerController.speed_forwardMove, 3);
		Assert.Equal(173.9f, Speedo.Pivot_SpeddoMeterArrow.transform.localEulerAngles.z, 2);
		Assert.Equal(1.35f, Speedo.AudioSource_BikeSound.pitch, 3);
		Assert.Equal(1.9f, Traffic.policeCarSpwanTime, 3);
		Assert.Equal("1", Text("Text_CloseCallCounter"));
		// Exactly one cap text is showing, and it reads "+N " with N between 1 and 5.
		GameObject cap = Engine.Objects.Single(o => o.name.StartsWith("GasCapText_") && o.activeInHierarchy && o.GetComponent<TextMesh>() != null);
		Assert.InRange(Speedo.CapEarnedCounter, 1, 5);
		Assert.Equal("+" + Speedo.CapEarnedCounter + " ", cap.GetComponent<TextMesh>().text);

		Play("wait 0.2");
		Assert.Equal("66", Text("Text_SpeedIndicator"));
		Play("wait 1.2");
		// After 1.4 s the text is hidden and collected back into the speedo's list.
		Assert.False(cap.activeInHierarchy);
		Assert.Contains(cap.GetComponent<TextMesh>(), Speedo.Text_gascapCollected_List);
	}

	[Fact]
	public void BoostBottleTurnsOverWhenFullAndWhenEmpty() {
		PlayerPrefsX.SetInt("AvailabelGasBoostCounter", 0);
		PlayerPrefsX.SetFloat("AvailabelGasBoost_FillValue", 0.9f);
		Ride("key Space");
		// Each close call adds 0.05: 0.9 becomes 0.95, and the next call reaches 1. A full bottle
		// resets the fill to 0 and raises the counter to 1x.
		Assert.Equal(0.95f, BottleFill, 4);
		Assert.Equal("0x", Text("text_BoostBottleCounter"));
		Play("key Space");
		Assert.Equal(0f, BottleFill);
		Assert.Equal("1x", Text("text_BoostBottleCounter"));

		// Holding B spends the full bottle. The counter drops back to 0x and the fill starts just
		// under 1 and drains from there.
		Play("keydown B", "wait 0.1", "keyup B");
		Assert.Equal("0x", Text("text_BoostBottleCounter"));
		Assert.InRange(BottleFill, 0.99f, 1f);
		Assert.Equal(0, Pref("AvailabelGasBoostCounter"));
	}

	[Fact]
	public void BoostButtonRaisesSpeedAndViewWhileHeld() {
		// Holding the on-screen button for 1 s gives a speed near 6.6, a field of view near 75 and
		// a fill near 0.95.
		Ride("down Button_Boost", "wait 1");
		Assert.InRange(Done_PlayerController.speed_forwardMove, 6.5f, 6.7f);
		Assert.InRange(Speedo.Cam_MainCamera.fieldOfView, 74f, 76f);
		Assert.InRange(BottleFill, 0.94f, 0.96f);

		// After release the speed gain stays, but the view snaps back to 60.
		Play("up Button_Boost");
		float speed = Done_PlayerController.speed_forwardMove;
		Play("wait 1");
		Assert.Equal(speed, Done_PlayerController.speed_forwardMove);
		Assert.Equal(60f, Speedo.Cam_MainCamera.fieldOfView);
	}

	[Fact]
	public void BoostDoesNothingWithAllBottlesEmpty() {
		PlayerPrefsX.SetInt("AvailabelGasBoostCounter", 0);
		PlayerPrefsX.SetFloat("AvailabelGasBoost_FillValue", 0);
		// With no bottles and no fill, boosting leaves speed at 6 and the view at 60.
		Ride("keydown B", "wait 1", "keyup B");
		Assert.Equal(6f, Done_PlayerController.speed_forwardMove);
		Assert.Equal(60f, Speedo.Cam_MainCamera.fieldOfView);
		Assert.True(Speedo.AllBottlesEmpty);
	}

	[Fact]
	public void DistanceGrowsWithRidingTimeOnly() {
		Ride("wait 10");
		// Ride's 0.5 s plus 10 s gives about 10.5 s on the timer. At speed 6 that reads as a
		// distance of about 0.63.
		Assert.InRange(Speedo.TimeCounterX, 10.4f, 10.6f);
		Assert.InRange(Speedo.DistanceCovered, 0.62f, 0.64f);
		Assert.Equal(SpeedoMeter.Round(Speedo.DistanceCovered, 2).ToString(), Text("Text_DistanceCoveredIndicator"));

		// Setting GOD_TIME to 0 freezes the timer, and so does an accident with time running.
		UIHandeler.GOD_TIME = 0;
		float ridden = Speedo.TimeCounterX;
		Play("wait 2");
		Assert.Equal(ridden, Speedo.TimeCounterX);
		UIHandeler.GOD_TIME = 1;
		UIHandeler.isDoneAccident = true;
		Play("wait 2");
		Assert.Equal(ridden, Speedo.TimeCounterX);
		// The static flag is cleared again so the ride ends in its normal state.
		UIHandeler.isDoneAccident = false;
	}

	/// <summary>
	/// The second value is extra wait after the close calls; only mission 2, with a target of 1 set
	/// below, needs 3 s more.
	/// </summary>
	[Theory]
	[InlineData(1, 0)]
	[InlineData(2, 3)]
	[InlineData(3, 1)]
	[InlineData(4, 1)]
	[InlineData(5, 1)]
	public void MissionIsMetAndPaysItsReward(int mission, float wait) {
		// Targets are kept low so that 17 close calls plus the wait meet any of the five missions.
		PlayerPrefsX.SetInt("isCurrentMissionCompleted", 0);
		PlayerPrefsX.SetInt("Current_Mission_Counter", mission);
		PlayerPrefsX.SetInt("Mission_Counter_KM", 1);
		PlayerPrefsX.SetInt("Mission_Counter_CloseCalls", 3);
		PlayerPrefsX.SetInt("Mission_Counter_BoostCaps", 3);
		PlayerPrefsX.SetInt("Arcade_HighScore_1", 2);
		Ride();
		Assert.True(Active(Missions[mission - 1]));
		Assert.False(Active("Mission_Complete"));

		CloseCalls(17);
		Play("wait " + wait);
		Assert.True(Active("Mission_Complete"));
		Assert.Equal("+15", Text("Mission_Complete_Reward"));
		// The caps count includes the +15 reward and is saved.
		Assert.Equal(2515, Pref("AvailabelCapsCounter"));
		Assert.Equal(1, Pref("isCurrentMissionCompleted"));

		// After a reload, the menu shows the same saved count.
		Engine.Reset();
		Play("wait 4.5");
		Assert.Equal("2515", Text("Text_capIndicatorTexts_0"));
	}

	[Fact]
	public void EachNewMissionIsDrawnWithAHigherTarget() {
		Ride();
		for (int ride = 0; ride < 20; ride++) {
			int km = Pref("Mission_Counter_KM"), closeCalls = Pref("Mission_Counter_CloseCalls"), caps = Pref("Mission_Counter_BoostCaps");
			PlayerPrefsX.SetInt("isCurrentMissionCompleted", 1);
			Get<PlayAreaResetter>("PlayAreaResetter").Reset_Whole_Scene();

			int mission = Pref("Current_Mission_Counter");
			Assert.InRange(mission, 1, 4);
			Assert.Equal(0, Pref("isCurrentMissionCompleted"));
			Assert.True(Active(Missions[mission - 1]));
			Assert.InRange(Pref("Mission_Counter_KM") - km, mission == 2 ? 1 : 0, mission == 2 ? 3 : 0);
			Assert.InRange(Pref("Mission_Counter_CloseCalls") - closeCalls, mission == 3 ? 10 : 0, mission == 3 ? 16 : 0);
			Assert.InRange(Pref("Mission_Counter_BoostCaps") - caps, mission == 4 ? 25 : 0, mission == 4 ? 34 : 0);
		}
	}

	[Fact]
	public void PassedSectionMovesAhead() {
		Ride();
		// The section at z 0 is kept so its move can be checked once the player is about 90 ahead.
		GameObject first = Engine.Objects.Single(o => o.name.StartsWith("Theme_1_Section_") && o.transform.position.x == 0 && o.transform.position.z == 0);
		Play("wait 14.5");
		Assert.InRange(Find("Player").transform.position.z, 85f, 95f);
		Assert.Equal(400f, first.transform.position.x);
		// The laid road now runs from 168 to 672, still four sections 168 apart.
		Assert.Equal(new[] { 168f, 336f, 504f, 672f }, LaidSections(1));
	}

	[Fact]
	public void PoliceCarsComeDriveChangeLanesAndGoBehind() {
		// A new car appears about 60 ahead of the player, with exactly one of its first two
		// children active.
		Ride("wait 2");
		GameObject car = Find("PoliceCar_1");
		Assert.True(car.activeInHierarchy);
		Assert.InRange(car.transform.position.z - Find("Player").transform.position.z, 59f, 61f);
		Assert.True(car.transform.GetChild(0).gameObject.activeSelf != car.transform.GetChild(1).gameObject.activeSelf);
		// A spawn time of 100 stops new spawns, so this car alone is tracked. It moves about 4 per
		// second.
		Traffic.policeCarSpwanTime = 100;
		float z = car.transform.position.z;
		Play("wait 1");
		Assert.InRange(car.transform.position.z - z, 3.9f, 4.1f);

		// Seventeen close calls, then 3 s more, leave the car behind, and it is hidden.
		CloseCalls(17);
		Play("wait 3");
		Assert.False(car.activeInHierarchy);
	}

	[Fact]
	public void SpawnIntervalShortensToItsFloorAndCarsSpawningTogetherShiftTheSpawn() {
		Ride();
		// One close call takes the interval from 0.1 to its floor of 0.02 and sets the max-speed
		// flag.
		Traffic.policeCarSpwanTime = 0.1f;
		Play("key Space");
		Assert.Equal(0.02f, Traffic.policeCarSpwanTime);
		Assert.True(Speedo.isReachedMaxSpeed);

		Vector3 spawn = Traffic.transform.localPosition;
		Play("wait 2.5");
		// Cars that cannot all be placed are logged, and the spawner moves forward and sideways.
		Assert.Contains("Car Can Not Be Generated!!!", Log);
		Assert.True(Traffic.transform.localPosition.x > spawn.x);
		Assert.True(Traffic.transform.localPosition.z > spawn.z);
	}

	[Fact]
	public void CameraSkyAndMarkersFollowThePlayer() {
		Ride("wait 1");
		Transform player = Find("Player").transform, camera = Find("Main Camera").transform, text = Find("FractureText").transform;
		// The camera stays 10 behind and 4.5–5 up. The sky objects sit 10000 to the camera's left,
		// and the marker sits 2 ahead and 20 up.
		Assert.Equal(player.position.z - 10, camera.position.z, 1);
		Assert.InRange(camera.position.y, 4.5f, 5f);
		Assert.Equal(camera.position.x - 10000, Find("SkyBoxCam").transform.position.x, 2);
		Assert.Equal(camera.position.x - 10000, Find("FakeSkyBox").transform.position.x, 2);
		Assert.Equal(player.position.z + 2, Find("PlayerMarker").transform.position.z, 2);
		Assert.Equal(20f, Find("PlayerMarker").transform.position.y);
		Assert.NotEqual(0f, Find("SkyBox").transform.eulerAngles.z);
		Assert.True(Find("Wheel_Front").transform.localRotation.w < 0.99f);
		Assert.True(Find("Wheel_Back").transform.localRotation.w < 0.99f);
		// The fracture text rises to about 3.5 and fades to about half alpha after 1.5 s. It is
		// hidden by 4 s.
		Assert.InRange(text.position.y, 3.4f, 3.6f);
		Assert.InRange(text.GetComponent<TextMesh>().color.a, 0.5f, 0.6f);

		Play("wait 2.5");
		Assert.False(text.gameObject.activeSelf);
	}

	[Fact]
	public void AccidentBodiesStayInTheRoadAndSleep() {
		Ride("wait 2.5");
		RagdollRistrictionDone rider = Get<RagdollRistrictionDone>("Accident_Rider");
		RagdollRistrictionBike bike = Get<RagdollRistrictionBike>("Accident_Bike");
		Assert.True(rider.enabled && bike.enabled, "bodies bounced back off the road's edge are still moving");
		Play("wait 10");
		// Every rider body and the bike must end between the rider's left and right limits, frozen
		// and with their scripts disabled.
		foreach (Transform body in rider.transformsOfRigidBodies.Concat(new[] { bike.transform }))
			Assert.InRange(body.position.x, rider.MostLeft_X, rider.MostRight_X);
		Assert.All(rider.rigidBodies, b => Assert.True(b.isKinematic));
		Assert.True(bike.rigidBodies.isKinematic);
		Assert.False(rider.enabled);
		Assert.False(bike.enabled);
	}

	[Fact]
	public void SectionMeshesCombineAndLightmapUVsTakeTheirScaleAndOffset() {
		Ride();
		// Each section's meshes are merged into one "Group" of 8 vertices. Its lowest z, -84, is
		// half of the 168 section length, and the combiner removes itself afterwards.
		MeshFilter combined = Find("Theme_1_Section_1").GetComponentsInChildren<MeshFilter>().Single();
		Assert.Equal("Group", combined.name);
		Assert.Equal(8, combined.sharedMesh.vertexCount);
		Assert.Equal(-84f, combined.sharedMesh.vertices.Min(v => v.z));
		Assert.Null(Find("Theme_1_Section_1").GetComponent<CombineMeshInRunTime>());

		Renderer tree = Get<Renderer>("Tree_2");
		Assert.Equal(1f, tree.lightmapScaleOffset.x);
		Assert.Equal(0f, tree.lightmapScaleOffset.z);
		// The lightmap scale and offset are written into uv2, giving (1, 0.75) at this corner. The
		// UV script then removes itself.
		Vector2 corner = tree.GetComponent<MeshFilter>().sharedMesh.uv2[3];
		Assert.Equal(1f, corner.x);
		Assert.Equal(0.75f, corner.y);
		Assert.Null(tree.GetComponent<LightMapUV>());
	}

	[Fact]
	public void RestartResetsTheWholeRide() {
		// Two close calls and 20 s of riding, then accident state. After the reset, speed, texts,
		// distance, traffic, road and mission are all back at their start values.
		Ride("key Space", "key Space", "wait 20");
		UIHandeler.GOD_TIME = 0;
		UIHandeler.isDoneAccident = true;
		Get<PlayAreaResetter>("PlayAreaResetter").Reset_Whole_Scene();
		Play("wait 0.2");

		Assert.InRange(Find("Player").transform.position.z, 1f, 1.5f);
		Assert.Equal(6f, Done_PlayerController.speed_forwardMove);
		Assert.Equal(1f, UIHandeler.GOD_TIME);
		Assert.False(UIHandeler.isDoneAccident);
		Assert.Equal("60", Text("Text_SpeedIndicator"));
		Assert.Equal("0", Text("Text_CloseCallCounter"));
		Assert.True(Speedo.DistanceCovered < 0.02f);
		Assert.Equal(2f, Traffic.policeCarSpwanTime);
		Assert.DoesNotContain(Traffic.PoliceCarPool, car => car.activeSelf);
		Assert.Equal(new[] { 0f, 168f, 336f, 504f }, LaidSections(1));
		Assert.Single(Missions, Active);
	}
}
