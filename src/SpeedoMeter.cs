/*
 * Drives the bike's speed, speedometer needle, boost fuel and camera field of view. Each Space
 * release counts a close call: it adds a twentieth of a bottle, steps the needle down 11.1
 * degrees, raises Done_PlayerController.speed_forwardMove by 0.6 and awards random caps. Holding B
 * repeats increaseSpeed_by_Booster about 30 times per second, draining fuel and stepping speed and
 * needle in small increments; releasing B narrows the view back toward 60. The needle's z angle is
 * copied into DistanceMultiplier, which calculateSpeed turns into displayed speed and distance
 * every 0.1 s. Fuel level and bottle count are saved through PlayerPrefsX.
 */
using System.Collections.Generic;
using System;
using AISX;
using UnityEngine;



public class SpeedoMeter : MonoBehaviour {


	
	public GameObject 
	Pivot_SpeddoMeterArrow,
	Obj_SpeedoMeter;
	public Vector3 tempVector;
    public PRIDALINAnimationCurve Curve_CloseCallButtonAnimation;
    public Camera Cam_MainCamera;
    public TextMesh Text_CloseCallCounter;
    public Transform CloseCallButton;
    public AICarManager Obj_AICarManager_Script;
    public MissionManager Obj_MissionManager_Script;
    int prefs_IntData;
    float prefs_IntData_Float;
    float speedToShow;
    public float gamePlayStartTime;
    public float gamePauseStartTime;
    public float gamePauseEndTime;
    public float differencetime;
    public float Pausedifferencetime;
    public float speed_ColseCallAnimation;
    public int CloseCallsCounter;
    public int CapEarnedCounter;
    public TextMesh Text_SpeedIndicator;
	public	float DistanceCovered;
	public	TextMesh Text_DistanceCoveredIndicator;
	public	int DecimalPoints;
	public	TextMesh[] Text_gascapCollected;
	public	Transform GasCapIndicatortextDownPosition;
	/// <summary>
	/// Start moves every Text_gascapCollected entry here, hidden. Each close call removes and shows
	/// the first entry, so the list must not be empty when a close call runs.
	/// </summary>
	public	List<TextMesh> Text_gascapCollected_List = new List<TextMesh>();
	public Material material_BoostBottel_Fill;
    public	TextMesh text_BoostBottleCounter;
	/// <summary>
	/// Fill of the current boost bottle, from 0 to 1. Every change is also written to the fill
	/// material's _CutOff and saved.
	/// </summary>
	float BoostBottleFillValue;
	/// <summary>
	/// Number of spare bottles. When the fill runs out, one spare resets the fill to 1.
	/// </summary>
	int boostBootleCount;
    public	ParticleSystem 	BoostParticle;
	public	ParticleSystem 	BoostParticle_Steam;
    public ParticleSystem Particle_Tallguy_Bike_Boost;
    public ParticleSystem[] Particle_Fatguy_Bike_Boost;
    public AudioSource AudioSource_BoostEffect;
	public AudioSource AudioSource_BikeSound;
    public AudioClip clip_BoostEffect;
    public AudioClip clip_CloseCall;
    public  bool isReachedMaxSpeed;
    public float TimeCounterX;
    /// <summary>
    /// The needle's z angle: 185 at Start, down to 2 at the speed cap.
    /// </summary>
    public  float DistanceMultiplier;
    /// <summary>
    /// Set when the fill is used up and no spare remains. It blocks boosting until a close call
    /// adds fuel.
    /// </summary>
    public  bool AllBottlesEmpty;
	public	void Start(){

		DistanceMultiplier = 185f;
		AudioSource_BikeSound.pitch = 1.3f;
		setUpBoostBottel_Fill_Value_At_Start ();
        DistanceCovered = 0;
        TimeCounterX = 0;
        for (int i = 0; i < Text_gascapCollected.Length; i++) {
			Text_gascapCollected [i].transform.position = GasCapIndicatortextDownPosition.position;
			Text_gascapCollected [i].gameObject.SetActive (false);
			Text_gascapCollected_List.Add (Text_gascapCollected [i]);
		}

        gamePlayStartTime = Time.time;
        gamePauseStartTime = 0;
        gamePauseEndTime = 0;
        differencetime = gamePlayStartTime - MainScreenCamHandler.startTime;

        // adjust speed from SpeedMeter
        AnimateRotation.differenceVar= 185-10;
        Done_PlayerController.speed_forwardMove = 6;
        // The needle starts at 185 degrees and AnimateRotation.differenceVar at 175. Every step
        // below subtracts from one and adds the same amount to the other, and the cap sets 2 and
        // 358, so their sum stays 360.
        Pivot_SpeddoMeterArrow.transform.localEulerAngles = new Vector3(0, 0, 185);
        InvokeRepeating("calculateSpeed", 0, 0.1f);

        CloseCallsCounter = 0;
        CapEarnedCounter = 0;
        Text_CloseCallCounter.text = ""+CloseCallsCounter;

        isReachedMaxSpeed = false;

        Cam_MainCamera.fieldOfView = 60;

    }



    void Update()
    {
        // The clock only advances while GOD_TIME is nonzero and no accident has happened, matching
        // the check in calculateSpeed.
        if (UIHandeler.GOD_TIME != 0 && !UIHandeler.isDoneAccident)
            TimeCounterX += Time.deltaTime;

        if (InputX.GetKeyUp(KeyCode.Space))
        {
            UpdateSpeedoMeterWithSpeed();
        }
                
        if (InputX.GetKeyDown(KeyCode.B))
        {
			StartInvokingSppedBooster();
        }

        if (InputX.GetKeyUp(KeyCode.B))
        {
			CancelInvoke("increaseSpeed_by_Booster");
			// Releasing B stops the boost ticks and starts returning the field of view toward 60
			// at the same rate.
			InvokeRepeating("decrease_FOV", 0, 0.0333f);
        }
        
    }
	 
	/// <summary>
	/// Fuel, sound, counter, button animation and caps are applied on every call. The needle, speed
	/// and police spawn time change only while speed is at most 15.6. From the starting 6, each
	/// call adds 0.6, so about 16 calls reach 15.6 with the needle near 185 - 16 × 11.1 = 7.4
	/// degrees; the cap branch then pins it.
	/// </summary>
	public void UpdateSpeedoMeterWithSpeed(){
		increaseBoostBottleValue ();
        AudioSource.PlayClipAtPoint(clip_CloseCall, transform.position);
        CloseCallsCounter += 1;
        Text_CloseCallCounter.text = "" + CloseCallsCounter;
        Animation2D.DoAnimate(CloseCallButton, new Vector3(1.25f,1.25f,1.25f), Animation2D.AnimationMode.LocalScale, false, 0, Curve_CloseCallButtonAnimation, speed_ColseCallAnimation,new Vector3(1,1,1));
        Animation2D.DoAnimate(CloseCallButton, new Vector3(1,1,1), Animation2D.AnimationMode.LocalScale, false, 0 + speed_ColseCallAnimation, Curve_CloseCallButtonAnimation, speed_ColseCallAnimation, new Vector3(1, 1, 1));
        if (Done_PlayerController.speed_forwardMove <= 15.6f)
        {
            if (AudioSource_BikeSound.pitch <= 2.5f)
            {
                AudioSource_BikeSound.pitch += 0.05f;
            }

            Enable_All_Bike_Boost_Particles();
            CancelInvoke("Disable_All_Bike_Boost_Particles");
            // Restarting the 2 s timer keeps the particles on until 2 s after the latest close
            // call.
            Invoke("Disable_All_Bike_Boost_Particles", 2f);
        
            iTween.ShakePosition(Obj_SpeedoMeter, new Vector3(0.02f, 0.02f,0), 0.5f);
            tempVector = Pivot_SpeddoMeterArrow.transform.localEulerAngles;
            tempVector.z -= 11.1f;
            AnimateRotation.differenceVar += 11.1f;

            Pivot_SpeddoMeterArrow.transform.localEulerAngles = tempVector;
            Done_PlayerController.speed_forwardMove += 0.6f;
            DistanceMultiplier = Pivot_SpeddoMeterArrow.transform.localEulerAngles.z;

            // The spawn time drops by 0.1 per call only while it is above 0.05, and it is floored
            // at 0.02, which also sets isReachedMaxSpeed. Example: 0.12 drops to 0.02 and flags
            // max speed, while 0.15 drops to 0.05 and then stops changing without the flag.
            if (Obj_AICarManager_Script.policeCarSpwanTime > 0.05f)
            {
                Obj_AICarManager_Script.policeCarSpwanTime -= 0.1f;
                if (Obj_AICarManager_Script.policeCarSpwanTime <= 0.02f)
                {
                    Obj_AICarManager_Script.policeCarSpwanTime = 0.02f;
                    isReachedMaxSpeed = true;

                }
            }
            // The cap pins speed at 16.2, above the 15.6 limit, so later calls skip this branch.
            // It also parks the needle at 2 degrees and stops any running boost.
            if (Done_PlayerController.speed_forwardMove >= 15.6f)
            {
                Obj_MissionManager_Script.check_Mission_1_ReachMaximumSpeed();
                Done_PlayerController.speed_forwardMove = 16.2f;
                Pivot_SpeddoMeterArrow.transform.localEulerAngles = new Vector3(0, 0, 2f);
                AnimateRotation.differenceVar = 358f;
                DistanceMultiplier = Pivot_SpeddoMeterArrow.transform.localEulerAngles.z;
                StopInvokingSpeedBooster();
            }
        }
		
		// The integer overload excludes the upper bound, giving 1 to 5 caps.
		int capsEarned = UnityEngine.Random.Range (1, 6);
		TextMesh text_Mesh_temp = Text_gascapCollected_List[0];
		Text_gascapCollected_List.RemoveAt (0);
		text_Mesh_temp.text = "+" + capsEarned + " ";
		text_Mesh_temp.gameObject.SetActive (true);
		CapEarnedCounter += capsEarned;
	}

    
    void calculateSpeed()
    {
        if(UIHandeler.GOD_TIME == 0 || UIHandeler.isDoneAccident){
			return;	
		}
        // Maps the needle angle to a displayed speed: 185 gives 60, and 2 gives (183 / 185) × 100
        // + 60 ≈ 158.9, shown as 159.
        speedToShow = ((185 - DistanceMultiplier) / 185) * 100 + 60;
        Text_SpeedIndicator.text = "" + Mathf.Round(speedToShow);
		// Distance is recomputed from total elapsed time at the current speed rather than
		// accumulated, so any speed change rescales the whole figure. For example, 100 s at 60
		// shows 6.
		DistanceCovered = TimeCounterX*speedToShow*0.001f;
		Text_DistanceCoveredIndicator.text = ""+Round(DistanceCovered, DecimalPoints);


    }


	/// <summary>
	/// Rounds to a number of decimal places. Round(3.14159, 2) scales to 314.159, rounds to 314 and
	/// returns 3.14.
	/// </summary>
	public static float Round(float value, int digits)
	{
		float mult = Mathf.Pow(10f, digits);
		return Mathf.Round(value * mult) / mult;
	}

	public	void StartInvokingSppedBooster(){
		// Cancelling the decrease first keeps it from undoing increase_FOV while boosting.
		CancelInvoke ("decrease_FOV");
		InvokeRepeating ("increaseSpeed_by_Booster", 0, 0.0333f);
	}

	public	void StopInvokingSpeedBooster(){
		Disable_All_Bike_Boost_Particles ();
		BoostParticle.enableEmission = false;
		BoostParticle_Steam.enableEmission = false;
		CancelInvoke ("increaseSpeed_by_Booster");
		CancelInvoke ("decrease_FOV");
		// The earlier cancel keeps a second repeating decrease from stacking on one already
		// running.
		InvokeRepeating ("decrease_FOV", 0, 0.0333f);
	}

	void increase_FOV(){
		// Steps 0.5 per call and clamps at 80, so from 60 it takes 40 calls.
		if (Cam_MainCamera.fieldOfView < 80) {
			Cam_MainCamera.fieldOfView += 0.5f;
			if (Cam_MainCamera.fieldOfView > 80)
				Cam_MainCamera.fieldOfView = 80;
				
		}
	}

	void decrease_FOV(){
		if (Cam_MainCamera.fieldOfView > 60) {
			Cam_MainCamera.fieldOfView -= 0.5f;
			if (Cam_MainCamera.fieldOfView < 60)
				Cam_MainCamera.fieldOfView = 60;

		}
	}
    public void increaseSpeed_by_Booster() {

        // Boosting needs speed at or below 15.6 and fuel left. Otherwise the tick does nothing but
        // keeps repeating until B is released or the booster is stopped.
        if (Done_PlayerController.speed_forwardMove <= 15.6f && boostBootleCount >= 0 && !AllBottlesEmpty)
        {
			increase_FOV ();
			if (AudioSource_BikeSound.pitch <= 2.5f) {
                AudioSource_BikeSound.pitch += 0.0017f;
            }
			playBoostClip ();

            //GasBoost
            Enable_All_Bike_Boost_Particles();
            BoostParticle.enableEmission = true;
			BoostParticle_Steam.enableEmission = true;
            decreaseBoostBottleValue();


            // adjust speed from SpeedMeter
			tempVector = Pivot_SpeddoMeterArrow.transform.localEulerAngles;
            // Per tick the needle moves 0.37 and speed rises 0.02, so about 30 ticks (one second)
            // equal one close call's 11.1 degrees and 0.6. Likewise, 0.00333 per tick on the
            // police spawn time adds up to about 0.1.
            tempVector.z -= 0.37f;
            AnimateRotation.differenceVar += 0.37f;

            Pivot_SpeddoMeterArrow.transform.localEulerAngles = tempVector;
            Done_PlayerController.speed_forwardMove += 0.02f;
            DistanceMultiplier = Pivot_SpeddoMeterArrow.transform.localEulerAngles.z;


            if (Obj_AICarManager_Script.policeCarSpwanTime > 0.05f)
            {
                Obj_AICarManager_Script.policeCarSpwanTime -= 0.00333f;
                if (Obj_AICarManager_Script.policeCarSpwanTime <= 0.02f)
                {
                    Obj_AICarManager_Script.policeCarSpwanTime = 0.02f;
                    isReachedMaxSpeed = true;

                }
                    
            }



            if (Done_PlayerController.speed_forwardMove >= 15.6f)
            {
                Obj_MissionManager_Script.check_Mission_1_ReachMaximumSpeed();
                Done_PlayerController.speed_forwardMove = 16.2f;
                Pivot_SpeddoMeterArrow.transform.localEulerAngles = new Vector3(0, 0, 2f);
                AnimateRotation.differenceVar = 358f;
                DistanceMultiplier = Pivot_SpeddoMeterArrow.transform.localEulerAngles.z;
                StopInvokingSpeedBooster();
            }
        }

    }

	void setUpBoostBottel_Fill_Value_At_Start(){

		Disable_All_Bike_Boost_Particles ();
		BoostParticle.enableEmission = false;
		BoostParticle_Steam.enableEmission = false;

		// If the key is missing or cannot be read, a full bottle (1) is saved and used. The
		// counter below follows the same pattern, with a default of one spare bottle.
		if (!PlayerPrefs.HasKey ("AvailabelGasBoost_FillValue") || !AISX.PlayerPrefsX.GetFloat("AvailabelGasBoost_FillValue",out prefs_IntData_Float)) {
			AISX.PlayerPrefsX.SetFloat("AvailabelGasBoost_FillValue",1);
			material_BoostBottel_Fill.SetFloat("_CutOff", 1);
			BoostBottleFillValue = 1;


		} else if(AISX.PlayerPrefsX.GetFloat("AvailabelGasBoost_FillValue",out prefs_IntData_Float)) {
			material_BoostBottel_Fill.SetFloat("_CutOff", prefs_IntData_Float);
			BoostBottleFillValue = prefs_IntData_Float;


		}

		if (!PlayerPrefs.HasKey ("AvailabelGasBoostCounter") || !AISX.PlayerPrefsX.GetInt("AvailabelGasBoostCounter",out prefs_IntData)) {
		
			AISX.PlayerPrefsX.SetInt("AvailabelGasBoostCounter", 1);
			text_BoostBottleCounter.text = "1x";
			boostBootleCount = 1;



		}  else if(AISX.PlayerPrefsX.GetInt("AvailabelGasBoostCounter",out prefs_IntData)) {
			text_BoostBottleCounter.text = "" + prefs_IntData + "x";
			boostBootleCount = prefs_IntData;
		}

		// Fuel counts as empty only when there are no spare bottles and the current fill is 0 or
		// less.
		if (boostBootleCount <= 0) {
			if (BoostBottleFillValue > 0) {
				AllBottlesEmpty = false;
			} else {
				AllBottlesEmpty = true;
			}

		} else {
			AllBottlesEmpty = false;
		}
	}

	void increaseBoostBottleValue(){
		AllBottlesEmpty = false;

		// Each close call adds 1/20, so roughly 20 close calls fill a bottle. Reaching 1 banks it
		// as a spare and restarts the fill at 0.
		BoostBottleFillValue += 1f/20f;
		if (BoostBottleFillValue >= 1) {
			BoostBottleFillValue = 0;
			boostBootleCount++;
			text_BoostBottleCounter.text = "" + boostBootleCount + "x";
			AISX.PlayerPrefsX.SetInt("AvailabelGasBoostCounter",boostBootleCount);

		}

		material_BoostBottel_Fill.SetFloat ("_CutOff", BoostBottleFillValue);
		AISX.PlayerPrefsX.SetFloat ("AvailabelGasBoost_FillValue", BoostBottleFillValue);
	}

	void decreaseBoostBottleValue(){

		// At 0.0017 per tick, a full bottle lasts about 588 ticks, roughly 20 s of held boost. On
		// reaching 0, a spare refills it to 1; with none left, AllBottlesEmpty stops further
		// boosting.
		BoostBottleFillValue -= 0.0017f;

		if (BoostBottleFillValue <= 0) {
			if (boostBootleCount != 0) {
				BoostBottleFillValue = 1;
				boostBootleCount--;

			} else {
				AllBottlesEmpty = true;
				BoostParticle.enableEmission = false;
				BoostParticle_Steam.enableEmission = false;

			}
			AISX.PlayerPrefsX.SetInt("AvailabelGasBoostCounter",boostBootleCount);
			text_BoostBottleCounter.text = "" + boostBootleCount + "x";

		}

		material_BoostBottel_Fill.SetFloat ("_CutOff", BoostBottleFillValue);
		AISX.PlayerPrefsX.SetFloat ("AvailabelGasBoost_FillValue", BoostBottleFillValue);

	}

    void Disable_All_Bike_Boost_Particles()
    {
        Particle_Tallguy_Bike_Boost.enableEmission = false;
        // Particle_Fatguy_Bike_Boost must have at least two entries.
        Particle_Fatguy_Bike_Boost[0].enableEmission = false;
        Particle_Fatguy_Bike_Boost[1].enableEmission = false;
    }

    void Enable_All_Bike_Boost_Particles()
    {
        // Cancelling a pending disable keeps an earlier scheduled Invoke from switching the
        // particles off mid-boost.
        CancelInvoke("Disable_All_Bike_Boost_Particles");
        Particle_Tallguy_Bike_Boost.enableEmission = true;
        Particle_Fatguy_Bike_Boost[0].enableEmission = true;
        Particle_Fatguy_Bike_Boost[1].enableEmission = true;
    }

	void playBoostClip(){

		// Starting the clip only when idle lets the boost ticks call this repeatedly without
		// restarting the sound.
		if (!AudioSource_BoostEffect.isPlaying) {
			AudioSource_BoostEffect.clip = clip_BoostEffect;
			AudioSource_BoostEffect.Play ();
		}
	}
}
