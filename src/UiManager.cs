/*
 * Runs the game's UI in the main-menu, level-select and gameplay scenes. Awake activates the
 * canvas children, caches panels and texts by name, and shows the panel for the loaded scene;
 * Start then locks levels, starts the tutorial and sets up ads and analytics. During gameplay,
 * Update picks which canvases are visible from the camera state, reads the zoom slider, watches
 * enemy deaths, counts down the timer, pulses the result buttons, moves the tutorial hand and
 * keeps the tracer camera aligned. Pausing goes through FncPauseGame, which sets IsGamePaused and
 * Time.timeScale, and a mission ends through FncMissionComplete. Ad readiness lives in static
 * flags, and a rewarded-video result can resume a failed mission.
 */
#pragma warning disable 414
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;
using AdmobAdLib;
using UnityEngine.SceneManagement;


public class UiManager : MonoBehaviour {

	/// <summary>
	/// Set unconditionally in Awake, so the UiManager that woke most recently replaces any earlier
	/// one.
	/// </summary>
	public static UiManager Instance = null;

	/// <summary>
	/// Written only by FncPauseGame; Update reads it together with the FPS camera state to choose
	/// which canvases stay enabled.
	/// </summary>
	public bool IsGamePaused = false;
    /// <summary>
    /// Base number of seconds per soldier. FncSoldiersSpawned multiplies it by the soldier count,
    /// using a per-level formula.
    /// </summary>
    [HideInInspector]
	public int TimePerSoldier = 15;

	// Gameplay
	GameObject player;
    Camera fpsCamera;
    Camera tracerCamera;
	GameObject pnlMainMenu, pnlSelectLevel, pnlGamePlay, pnlMissionComplete, pnlPause, pnlSceneFader, pnlQuit, pnlAdvertLoading,
			pnlBtnsPass, pnlBtnsFail, pnlRateUs;
	GameObject sldrZoom;
	Button btnNextLevel, btnReplay, btnSaveMe;
	/// <summary>
	/// Rest sizes of the two result buttons, recorded in GetGameOjects before ButtonPopup starts
	/// resizing them.
	/// </summary>
	Vector2 btnNextSize, btnSaveMeSize;
	Image imgArmor, imgHealth, imgComingSoon;
	Text txtMissionComplete, txtTime, txtSoldiers, txtLevel;
	Text txtAdColony;
	Text txtInterstitial;
	/// <summary>
	/// Position of the first child under Save Me's parent, captured in Start. A pass moves that
	/// child, and a fail puts it back here.
	/// </summary>
	Vector3 bannerMissionCompletePos;
	/// <summary>
	/// isMissionStarted gates Timer and MissionProgress and is cleared on completion, so completion
	/// fires once per mission; FncSoldiersSpawned and OnV4VCResult set it again. isPopup is the
	/// grow/shrink direction for ButtonPopup.
	/// </summary>
	bool isMissionStarted = true, isAiming, isAdvertShown, isPopup, isIasAdvertChanged = true;
	/// <summary>
	/// totalMissionTime is the remaining time in seconds. timeSinceEnemiesKilled builds up the
	/// two-second delay after the last enemy dies.
	/// </summary>
	float totalMissionTime, timeSinceEnemiesKilled, timeSinceAdvert;
	public int  BtnAnimSpeed = 5;
	/// <summary>
	/// Amounts added to or subtracted from each button's rest size, in UI units, to give the two
	/// ends of the pulse.
	/// </summary>
	public float BtnPopupScale = 1.5f, BtnPopdownScale = 1.5f;
	float timeBtnPopup;
	/// <summary>
	/// Shown as "remaining / total" in Txt_Soldiers. Timer stops counting down once
	/// soldiersRemaining reaches 0.
	/// </summary>
	int totalSoldiers, soldiersRemaining;
	RectTransform hint1, hint2, hint3, hint4;
	Vector3 rImgHand, rImgArrow;
	/// <summary>
	/// canMoveToNewPos flips every 0.7 unscaled seconds and switches the hand between its two
	/// horizontal targets.
	/// </summary>
	bool isTutorialOn, canMoveToNewPos;
	float timehandChangeDir;
    private int clickCount;

	Gun gunScript;
	GunHanddle gunHanddleScript;
	FPSController fpsMotor;
	SceneFader sceneFaderScript;
	GoogleAnalyticsV3 googleAnalyticsV3Script;
    AdmobAdAgent admobAdAgentScript;

	/// <summary>
	/// Static, so ad readiness survives scene loads that create a new UiManager.
	/// </summary>
	static bool _isBannerAdLoaded = false, _isInterstitialAdLoaded = false;

	float txtAdHideTime;

	static Dictionary<string, int> levelValuesA;

	static Dictionary<string, int> levelValuesB;

	static Dictionary<string, int> levelValuesC;

	/// <summary>
	/// Steps through the tutorial hints: hint1, then hint2, then hint3 or hint4. clickCount counts
	/// taps as 1, 2, then wraps to 0. In every hint, child 1 is the hand image; it eases
	/// horizontally toward one of two targets that swap every 0.7 s.
	/// </summary>
	void TutMoveHand() {

		if (isTutorialOn)
		{
			if (Input.GetMouseButtonDown(0)) {
				// A third tap wraps the count to 0. The first tap therefore advances hint1 and the
				// second advances hint2; after that the count cycles and cannot advance them
				// again.
				clickCount++;
				if (clickCount > 2)
				{
					clickCount = 0;
				}
			}
			// Uses unscaled time, so the direction still flips while paused. The Lerp below uses
			// Time.deltaTime, which is 0 at timeScale 0, so the hand itself holds still during a
			// pause.
			timehandChangeDir += Time.unscaledDeltaTime;
			if (timehandChangeDir > 0.7f)
			{
				timehandChangeDir = 0;
				canMoveToNewPos = !canMoveToNewPos;
			}

			if (hint1.gameObject.activeInHierarchy)
			{
				rImgHand = hint1.transform.GetChild(1).GetComponent<RectTransform>().position;

				// Each frame the hand covers a fraction 3·deltaTime of the remaining distance
				// (about 0.05 at 60 fps), easing toward 50 units right or left of hint1's x.
				if (canMoveToNewPos) hint1.transform.GetChild(1).GetComponent<RectTransform>().position = new Vector3(Mathf.Lerp(rImgHand.x, hint1.position.x + 50, 3 * Time.deltaTime), rImgHand.y, rImgHand.z);
				else hint1.transform.GetChild(1).GetComponent<RectTransform>().position = new Vector3(Mathf.Lerp(rImgHand.x, hint1.position.x - 50, 3 * Time.deltaTime), rImgHand.y, rImgHand.z);

				if (Input.GetMouseButtonDown(0) && clickCount == 1) {
					hint1.gameObject.SetActive(false);
					hint2.gameObject.SetActive(true);
				}
			}

			if (hint2.gameObject.activeInHierarchy)
			{
				rImgHand = hint2.transform.GetChild(1).GetComponent<RectTransform>().position;
				// Finds the minimap by name every frame. The two x targets are its position plus
				// two-thirds of its width and plus its full width, and y snaps to the minimap's y.
				RectTransform miniMapSize = GameObject.Find("MiniMap - BackGround").GetComponent<RectTransform>();

				if (canMoveToNewPos)
				{
					hint2.transform.GetChild(1).GetComponent<RectTransform>().position = new Vector3(Mathf.Lerp(rImgHand.x, miniMapSize.position.x + miniMapSize.sizeDelta.x/1.5f, 3 * Time.deltaTime),
						miniMapSize.position.y, rImgHand.z);

					Debug.Log("Minimap size: " + miniMapSize.sizeDelta.x);
				}
				else hint2.transform.GetChild(1).GetComponent<RectTransform>().position = new Vector3(Mathf.Lerp(rImgHand.x, miniMapSize.position.x + miniMapSize.sizeDelta.x, 3 * Time.deltaTime),
					miniMapSize.position.y, rImgHand.z);

				
				// Img_Aim exists only while scoped. If it is absent, the flow goes to the
				// aim-button hint; if the player is already aiming, hint3 is skipped and the fire
				// hint shows.
				if (Input.GetMouseButtonDown(0) && clickCount == 2) {
					if (GameObject.Find("Img_Aim") == false)
					{
						hint2.gameObject.SetActive(false);
						hint3.gameObject.SetActive(true);
					}
					else {
						hint2.gameObject.SetActive(false);
						hint3.gameObject.SetActive(false);
						hint4.gameObject.SetActive(true);
					}
                }
			}

			// hint3 closes only when Btn_Aim is pressed in FncBtnPress, and hint4 only when
			// Btn_Fire is pressed.
			if (hint3.gameObject.activeInHierarchy)
			{
				rImgHand = hint3.transform.GetChild(1).GetComponent<RectTransform>().position;
				RectTransform btnAimSize = GameObject.Find("Btn_Aim").GetComponent<RectTransform>();

				if (canMoveToNewPos) hint3.transform.GetChild(1).GetComponent<RectTransform>().position = new Vector3(Mathf.Lerp(rImgHand.x, btnAimSize.position.x - btnAimSize.sizeDelta.x / 2, 3 * Time.deltaTime), btnAimSize.position.y, rImgHand.z);
				else hint3.transform.GetChild(1).GetComponent<RectTransform>().position = new Vector3(Mathf.Lerp(rImgHand.x, btnAimSize.position.x - btnAimSize.sizeDelta.x, 3 * Time.deltaTime), btnAimSize.position.y, rImgHand.z);
			}

			if (hint4.gameObject.activeInHierarchy)
			{
				rImgHand = hint4.transform.GetChild(1).GetComponent<RectTransform>().position;
                RectTransform btnFireSize = GameObject.Find("Btn_Fire").GetComponent<RectTransform>();

				if (canMoveToNewPos) hint4.transform.GetChild(1).GetComponent<RectTransform>().position = new Vector3(Mathf.Lerp(rImgHand.x, btnFireSize.position.x - btnFireSize.sizeDelta.x / 2, 3 * Time.deltaTime), btnFireSize.position.y, rImgHand.z);
				else hint4.transform.GetChild(1).GetComponent<RectTransform>().position = new Vector3(Mathf.Lerp(rImgHand.x, btnFireSize.position.x - btnFireSize.sizeDelta.x, 3 * Time.deltaTime), btnFireSize.position.y, rImgHand.z);
			}
		}
	}
	/// <summary>
	/// Order matters here. GameObject.Find returns only active objects, so the children must be
	/// activated before GetGameOjects looks them up, and EnableDisableObjects hides the extras
	/// afterward. timeScale is reset because a scene left while paused would otherwise keep it at
	/// 0.
	/// </summary>
	void Awake(){

		Instance = this;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Time.timeScale = 1f;

		EnableAllChildObjects();

		GetGameOjects();
		EnableDisableObjects();

        // Assigning replaces any handlers set earlier, so the ad callbacks reach only this
        // instance.
        AdColony.OnVideoFinished = OnVideoFinished;
        AdColony.OnV4VCResult = OnV4VCResult;

	}

	/// <summary>
	/// Runs after every Awake, so the cached references are ready. LevelStateCheck acts only in
	/// level select and PlayTutorial only in gameplay.
	/// </summary>
	void Start () {

		LevelStateCheck();
		PlayTutorial();
		AdColony.Configure("1.0.1", "YOUR_ADCOLONY_APP_ID", "YOUR_ADCOLONY_ZONE_ID");

        FncLoadAdmobInterstitialAd ();

		if(GoogleAnalyticsV3.instance)
		{ 
            // Logs a screen name for the two menu scenes; the main menu writes the identifiers
            // once more through SetIds.
            switch (Application.loadedLevelName){
                case "S0_MainMenu":
                    GoogleAnalyticsV3.instance.LogScreen("Main Menu");
                    SetIds();
                        break;
                case "S0_SelectLevel":
                          GoogleAnalyticsV3.instance.LogScreen("Select Level");
                        break;
                case "S1_GamePlay":
                    break;
                    
            }
		}

		// Hints 2–4 are switched off in gameplay, so at most hint1 is visible at the start of the
		// tutorial.
		if (Application.loadedLevelName == "S1_GamePlay") {
			
			hint2.gameObject.SetActive(false);
			hint3.gameObject.SetActive(false);
			hint4.gameObject.SetActive(false);

			// Captured before any mission pass can move that child, so a later failure can restore
			// it.
			bannerMissionCompletePos = btnSaveMe.transform.parent.GetChild(0).GetComponent<RectTransform> ().position;

			// Background music plays at 0.2 volume during gameplay and at full volume elsewhere.
			if (GameObject.FindGameObjectWithTag ("GameAudio")) {
				GameObject.FindGameObjectWithTag ("GameAudio").GetComponent<AudioSource> ().volume = 0.2f;

			}
		} else {
           if(GameObject.FindGameObjectWithTag("GameAudio"))
			GameObject.FindGameObjectWithTag ("GameAudio").GetComponent<AudioSource> ().volume = 1;
		}
	}

	/// <summary>
	/// In gameplay, canvas visibility follows the camera. With the normal view, everything except
	/// Canvas_HeadShot shows; with the FPS camera disabled, only Canvas_HeadShot shows; paused in
	/// the normal view, everything but "Canvas" hides. Paused with the FPS camera disabled matches
	/// no branch, so the canvases stay as they were.
	/// </summary>
	void Update(){
		Quiting();

		if (Application.loadedLevelName == "S1_GamePlay") {
			Canvas[] sceneCanvases = FindObjectsOfType<Canvas> ();
			for (int i = 0; i < sceneCanvases.Length; i++) {
				
				if (fpsCamera.enabled && !IsGamePaused) {
					if (sceneCanvases [i].name == "Canvas_HeadShot") {
						sceneCanvases [i].enabled = false;
					} else {
						sceneCanvases [i].enabled = true;
					}
				} else if (!fpsCamera.enabled && !IsGamePaused) {
					if (sceneCanvases [i].name == "Canvas_HeadShot") {
						sceneCanvases [i].enabled = true;
					} else {
						sceneCanvases [i].enabled = false;
					}
				} else if (fpsCamera.enabled && IsGamePaused) {
					if (sceneCanvases [i].name != "Canvas") {
						sceneCanvases [i].enabled = false;
					}
				}
			}
		} else {
			GetComponent<Canvas> ().enabled = true;
		}

		if (Application.loadedLevelName == "S1_GamePlay")
        {
			// The zoom slider is read only while FpsInput is active. The remaining per-frame steps
			// run every gameplay frame.
			if (player.GetComponent<FpsInput> ().isActiveAndEnabled)
				Zoom ();
			MissionProgress ();
			Timer ();
			ButtonPopup ();
			TutMoveHand ();
            Tracing();
		}
	}


	/// <summary>
	/// Assigns Instance only when it is empty, unlike Awake, which always overwrites it.
	/// </summary>
	void CheckForObjectRedundancy () {
		// Make sure to have a singleton script
		if (Instance == null)
			Instance = this;
	}


	/// <summary>
	/// Writes tracking and ad-unit identifiers into the components on the objects named "GAv3" and
	/// "AdmobAdAgent". If either object is missing, Find returns null and GetComponent throws.
	/// </summary>
	void SetIds() {
		googleAnalyticsV3Script = GameObject.Find("GAv3").GetComponent<GoogleAnalyticsV3>();
		googleAnalyticsV3Script.androidTrackingCode = "YOUR_GA_TRACKING_ID";
		googleAnalyticsV3Script.productName = "18+ Sniper Warfare";
		googleAnalyticsV3Script.bundleIdentifier = "com.ZenvaTia.UltimateSniper";
		googleAnalyticsV3Script.bundleVersion = "1.0.1";

		admobAdAgentScript = GameObject.Find("AdmobAdAgent").GetComponent<AdmobAdAgent>();
		admobAdAgentScript.bannerAdUnitIdAndroid = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
		admobAdAgentScript.interstitialAdUnitIdAndroid = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
    }
    
	/// <summary>
	/// Activates the first child and each of its direct children, so panels saved inactive can be
	/// found by name.
	/// </summary>
	void EnableAllChildObjects() {

        transform.GetChild(0).gameObject.SetActive(true);
		for (int i = 0; i < transform.GetChild(0).childCount; i++) {
			transform.GetChild(0).GetChild (i).gameObject.SetActive(true);
		}

	}

	/// <summary>
	/// The player is looked up in every scene but used only in gameplay. Every lookup depends on
	/// exact hierarchy names, and a renamed object makes Find return null.
	/// </summary>
	void GetGameOjects(){
		player = GameObject.FindGameObjectWithTag ("Player");

        if (Application.loadedLevelName == "S1_GamePlay") {
            fpsCamera = player.transform.FindChild("FPSmain/FpsHolder/FPSCamera").GetComponent<Camera>();
            tracerCamera = player.transform.FindChild("FPSmain/FpsHolder/TracerCamera").GetComponent<Camera>();
		}


		if (Application.loadedLevelName == "S1_GamePlay") {
			gunScript = player.GetComponentInChildren<Gun> ();
			gunHanddleScript = player.GetComponent<GunHanddle> ();
			fpsMotor = player.GetComponent<FPSController> ();

			hint1 = GameObject.Find("Hint (1)").GetComponent<RectTransform>();
			hint2 = GameObject.Find("Hint (2)").GetComponent<RectTransform>();
			hint3 = GameObject.Find("Hint (3)").GetComponent<RectTransform>();
			hint4 = GameObject.Find("Hint (4)").GetComponent<RectTransform>();
		}


		sceneFaderScript = GetComponentInChildren<SceneFader> ();

		pnlMainMenu = GameObject.Find ("Pnl_MainMenu");
		pnlSelectLevel = GameObject.Find ("Pnl_SelectLevel");
		pnlGamePlay = GameObject.Find ("Pnl_GamePlay");
		pnlMissionComplete = GameObject.Find ("Pnl_MissionComplete");
		pnlPause = GameObject.Find ("Pnl_Pause");
		pnlSceneFader = GameObject.Find ("Pnl_SceneFader");
		pnlQuit = GameObject.Find ("Pnl_Quit");
		pnlAdvertLoading = GameObject.Find ("Pnl_AdvertLoading");
		pnlBtnsPass = GameObject.Find ("Pnl_ButtonsPass");
		pnlBtnsFail = GameObject.Find ("Pnl_ButtonsFail");
		pnlRateUs = GameObject.Find("Pnl_RateUs");

		btnNextLevel = GameObject.Find ("Btn_NextLevel").GetComponent<Button> ();
		btnSaveMe = GameObject.Find ("Btn_SaveMe").GetComponent<Button> ();
		// Rest sizes are read here, before ButtonPopup changes sizeDelta.
		btnNextSize = btnNextLevel.GetComponent<RectTransform> ().sizeDelta;
		btnSaveMeSize = btnSaveMe.GetComponent<RectTransform> ().sizeDelta;


		imgHealth = GameObject.Find ("Img_HealthFg").GetComponent<Image> ();
		imgComingSoon = GameObject.Find ("Img_ComingSoon").GetComponent<Image> ();

		sldrZoom = GameObject.Find ("Sldr_Zoom");

		txtMissionComplete = GameObject.Find ("Txt_MissionComplete").GetComponent<Text> ();
		txtTime = GameObject.Find ("Txt_Time").GetComponent<Text> ();
		txtSoldiers = GameObject.Find ("Txt_Soldiers").GetComponent<Text> ();
		txtAdColony = GameObject.Find("Txt_Ad").GetComponent<Text>();
        txtLevel = GameObject.Find("Txt_Level").GetComponent<Text>();
	}
		

	/// <summary>
	/// The mission-complete, pause, quit and rate-us panels always start hidden. The scene name
	/// then picks which top-level panel shows.
	/// </summary>
	void EnableDisableObjects() {

		pnlMissionComplete.SetActive (false);
		pnlPause.SetActive (false);
		pnlQuit.SetActive (false);
        pnlRateUs.SetActive(false);

		switch (Application.loadedLevelName) {
			case "S0_MainMenu":
				pnlMainMenu.SetActive (true);
				pnlSelectLevel.SetActive (false);
				pnlGamePlay.SetActive (false);
                    SetIds();
				break;

		    case "S0_SelectLevel":
				pnlMainMenu.SetActive (false);
				pnlSelectLevel.SetActive (true);
				pnlGamePlay.SetActive (false);
					break;

					case "S1_GamePlay": 
				pnlMainMenu.SetActive (false);
				pnlSelectLevel.SetActive (false);
				pnlGamePlay.SetActive (true);
					break;
		}

	}

	/// <summary>
	/// Escape toggles the quit panel. Opening it pauses the game. Closing it unpauses only when
	/// neither the mission-complete nor the pause panel is open, so those stay frozen.
	/// </summary>
	void Quiting() {
		if(Input.GetKeyUp(KeyCode.Escape)) {
			if(pnlQuit.activeInHierarchy) {
					if(!pnlMissionComplete.activeInHierarchy && !pnlPause.activeInHierarchy) {
						FncPauseGame (false);
					}

					pnlQuit.SetActive (false);
			} else {
                    if (GoogleAnalyticsV3.instance)
                    {
                        GoogleAnalyticsV3.instance.LogScreen("PreClose");
                    }
				FncPauseGame (true);
				pnlQuit.SetActive (true);
	
			}
		}
	}

	/// <summary>
	/// The slider value is truncated to an integer zoom index.
	/// </summary>
	void Zoom() {
		gunScript.IndexZoom = (int)sldrZoom.GetComponent<Slider>().value;
	}

	/// <summary>
	/// While paused, GameAudio sources are paused so they can resume where they stopped, and all
	/// other sources are disabled. timeScale 0 freezes Timer and MissionProgress, but ButtonPopup
	/// keeps animating on unscaled time. Resuming reverses each step.
	/// </summary>
	void FncPauseGame(bool isPaused) {

		IsGamePaused = isPaused;
		GetComponent<Canvas> ().enabled = true;

		AudioSource[] allAudios = FindObjectsOfType<AudioSource> ();

		if (IsGamePaused) {
			for (int i = 0; i < allAudios.Length; i++) {
				if (allAudios [i].gameObject.tag == "GameAudio") {
					allAudios [i].Pause ();
				} else {
					allAudios [i].enabled = false;
				}
			}

			// FindGameObjectWithTag returns a single object with the tag. Its listener is turned
			// off only when that object is not the tracer camera.
			if (Application.loadedLevelName == "S1_GamePlay" && GameObject.FindGameObjectWithTag("FpsCamera").name != "TracerCamera")
            {
                GameObject.FindGameObjectWithTag("FpsCamera").GetComponent<AudioListener>().enabled = false;
			}

			Time.timeScale = 0f;
		
			txtAdColony.text = string.Empty;

		} else {

			if (Application.loadedLevelName == "S1_GamePlay") {
				// On resume, the listener on the tagged object is re-enabled with no tracer-camera
				// check.
				GameObject.FindGameObjectWithTag ("FpsCamera").GetComponent<AudioListener> ().enabled = true;
			}

			for (int i = 0; i < allAudios.Length; i++) {
				if (allAudios [i].gameObject.tag == "GameAudio") {
					allAudios [i].UnPause ();
				} else {
					allAudios [i].enabled = true;
				}
			}
		
			Time.timeScale = 1f;
		}

			
		
	}

	/// <summary>
	/// Handles only 2, 1 or 0 objects tagged Enemy. With one or two, it waits until every one has
	/// hp ≤ 0, then two seconds of game time, before CallMissionComplete. With none, it passes at
	/// once with no delay. Higher counts match no branch.
	/// </summary>
	void MissionProgress() {

		if (GameObject.FindGameObjectsWithTag ("Enemy").Length == 2) {

			GameObject[] enemies = GameObject.FindGameObjectsWithTag ("Enemy");

			if (enemies [0].GetComponent<DamageManager> ().hp <= 0 && enemies [1].GetComponent<DamageManager> ().hp <= 0 && isMissionStarted == true) {
				// Game time, so the delay stops during a pause; at 60 fps the threshold is crossed
				// after about 121 frames.
				timeSinceEnemiesKilled += Time.deltaTime;

				if (timeSinceEnemiesKilled > 2) {
					timeSinceEnemiesKilled = 0;
					isMissionStarted = false;

					CallMissionComplete ();
				}
			}

		}
		else if (GameObject.FindGameObjectsWithTag ("Enemy").Length == 1) {
			if (GameObject.FindGameObjectWithTag ("Enemy").GetComponent<DamageManager> ().hp <= 0 && isMissionStarted == true) {
				timeSinceEnemiesKilled += Time.deltaTime;

				if (timeSinceEnemiesKilled > 2) {
					timeSinceEnemiesKilled = 0;
					isMissionStarted = false;

					CallMissionComplete ();
				}
			}
		}
		else if (GameObject.FindGameObjectWithTag ("Enemy") == false && isMissionStarted == true) {
			isMissionStarted = false;
			FncMissionComplete (true);
		}
	}


	/// <summary>
	/// Deactivates each enemy through its DamageManager and destroys every Projector's object
	/// before showing the pass screen.
	/// </summary>
	void CallMissionComplete() {

		GameObject[] enemies = GameObject.FindGameObjectsWithTag ("Enemy");
		for (int i = 0; i < enemies.Length; i++) {
			enemies [i].GetComponent<DamageManager> ().FncDeactivate ();
		}

		Projector[] projs = FindObjectsOfType<Projector> ();
		for (int i = 0; i < projs.Length; i++) {
			Destroy (projs [i].gameObject);
		}

		FncMissionComplete (true);
	}

	/// <summary>
	/// Leaves the result screen to keep playing: unpauses, hides the panel, re-checks the tutorial
	/// for the current level and resets the IAS banners.
	/// </summary>
	void AfterMissionCompleteUiDisplayed() {
		FncPauseGame (false);
		pnlMissionComplete.SetActive (false);
		PlayTutorial();

		IAS_Manager.Instance.ResetMainBanners ();
	}

	/// <summary>
	/// Counts down while the mission runs and soldiers remain. At 60 s or more it shows mm:ss; from
	/// 10 to 60 s it shows "00:" plus the seconds; below 10 s it shows red zero-padded seconds with
	/// a random tilt. At 0 it clamps, disables Next, pauses and reports a failure.
	/// </summary>
	void Timer() {

		if (isMissionStarted == true && soldiersRemaining > 0) {

			totalMissionTime -= Time.deltaTime;

			if (totalMissionTime >= 60) {
				
				// The cast applies before the division. For 125.4 s this gives minutes = 2 and
				// seconds = 5, shown as "02:05".
				int minutes = (int)totalMissionTime / 60;
				int seconds = (int)totalMissionTime % 60;

				txtTime.color = new Color (255, 255, 255, 255);
				txtTime.rectTransform.rotation = Quaternion.Euler (0, 0, 0);

				if (minutes <= 9) {
					if (seconds <= 9) {
						txtTime.text = "0" + minutes + ":0" + seconds;
					} else {
						txtTime.text = "0" + minutes + ":" + seconds;
					}
				}
				else {
					if (seconds <= 9) {
						txtTime.text = minutes + ":0" + seconds;
					} else {
						txtTime.text = minutes	+ ":" + seconds;
					}
				}

			}
			else if (totalMissionTime >= 10 && totalMissionTime < 60) {
				txtTime.text = "00:" + (int)totalMissionTime;
				txtTime.color = new Color (255, 255, 255, 255);
				txtTime.rectTransform.rotation = Quaternion.Euler (0, 0, 0);
			}
			else {
				txtTime.text = "00:" + "0" + (int)totalMissionTime;
				txtTime.color = new Color (255, 0, 0, 255);
				// Integer Random.Range excludes the max, so each frame tilts the text by a new
				// angle from −5 to 4 degrees, which makes it shake.
				txtTime.rectTransform.rotation = Quaternion.Euler (0, 0, Random.Range(-5, 5));
			}

			if (totalMissionTime<=0) {
				totalMissionTime = 0;
				btnNextLevel.interactable = false;
				FncPauseGame (true);
				FncMissionComplete (false);
			}

		}
		
	}

	/// <summary>
	/// The zero-based id goes to PlayerPrefs; for example, Btn_Level (3) stores 2.
	/// </summary>
	void LoadLevel(int levelId) {
		// level ids start from 1
		sceneFaderScript.FncLoadScene("S1_GamePlay");
		PlayerPrefs.SetInt ("CurrentLevelId", levelId - 1); // Level ids start from 0 in code
	}

	/// <summary>
	/// Only in level select. Child 0 is always unlocked with its lock icon (child 1) hidden. Child
	/// i, for 1 ≤ i &lt; NumberOfLevels, is unlocked when i ≤ UnlockedLevelId. With UnlockedLevelId
	/// 3, children 1–3 open and 4 onward stay locked; an unset key reads 0, so only the first level
	/// opens.
	/// </summary>
	void LevelStateCheck() {

		if (Application.loadedLevelName == "S0_SelectLevel") {

             Debug.Log("Size: " + GameObject.Find("Pnl_Content (1)").GetComponent<RectTransform>().rect);

            GameObject.Find("Pnl_Content").transform.GetChild(0).GetChild(1).gameObject.SetActive(false);         

            for (int i = 1; i < Values.NumberOfLevels; i++) {

				if (i <= PlayerPrefs.GetInt ("UnlockedLevelId")) {
                    Debug.Log("New Level has unlocked...1");
                    GameObject.Find ("Pnl_Content").transform.GetChild(i).GetComponent<Button>().interactable = true;
					GameObject.Find ("Pnl_Content").transform.GetChild (i).GetChild (1).gameObject.SetActive (false);
				} 
				else {
					GameObject.Find ("Pnl_Content").transform.GetChild(i).GetComponent<Button>().interactable = false;
					GameObject.Find ("Pnl_Content").transform.GetChild (i).GetChild (1).gameObject.SetActive (true);
				}
			}
		}
	}

	/// <summary>
	/// Animates every SoldierTracer, but only while Img_Aim exists, i.e. while scoped. The lookup
	/// repeats for each tracer.
	/// </summary>
	void TraceSoldiers () {
		SoldierTracer[] soldierTracers = FindObjectsOfType<SoldierTracer> ();

		for (int i = 0; i < soldierTracers.Length; i++) {
			if (GameObject.Find("Img_Aim")) {
				soldierTracers [i].FncAnimateTracer ();
			}
		}
	}

    /// <summary>
    /// Copies the FPS camera's pose and field of view each frame, so the tracer camera renders the
    /// same view.
    /// </summary>
    void Tracing() {
        tracerCamera.transform.position = fpsCamera.transform.position;
        tracerCamera.transform.rotation = fpsCamera.transform.rotation;
        tracerCamera.fieldOfView = fpsCamera.fieldOfView;
    }

	/// <summary>
	/// The label shows a one-based level number. Only level id 0 starts the tutorial, resetting
	/// clickCount and showing hint1 alone.
	/// </summary>
	void PlayTutorial() {
		
		if(SceneManager.GetActiveScene().name  == "S1_GamePlay")
		{

            txtLevel.text = "Level: " + (ScManager.Instance.CurLevelId + 1);

			if (ScManager.Instance.CurLevelId == 0)
			{
				isTutorialOn = true;
				clickCount = 0;
				hint1.gameObject.SetActive(true);
				hint2.gameObject.SetActive(false);
				hint3.gameObject.SetActive(false);
				hint4.gameObject.SetActive(false);
			}
			else {
				isTutorialOn = false;
				hint1.gameObject.SetActive(false);
				hint2.gameObject.SetActive(false);
				hint3.gameObject.SetActive(false);
				hint4.gameObject.SetActive(false);
			}

		}

	}


	/// <summary>
	/// Pulses both buttons between rest − BtnPopdownScale and rest + BtnPopupScale at BtnAnimSpeed
	/// units per unscaled second, so it runs while paused. With rest 200, scales 1.5 and speed 5,
	/// the width swings between 198.5 and 201.5, 0.6 s per leg. isPopup true means the buttons are
	/// shrinking.
	/// </summary>
	void ButtonPopup()
	{
			if (isPopup)
			{
				btnSaveMe.GetComponent<RectTransform>().sizeDelta = new Vector2(Mathf.MoveTowards(btnSaveMe.GetComponent<RectTransform>().sizeDelta.x, btnSaveMeSize.x - BtnPopdownScale, BtnAnimSpeed * Time.unscaledDeltaTime),
					Mathf.MoveTowards(btnSaveMe.GetComponent<RectTransform>().sizeDelta.y, btnSaveMeSize.y - BtnPopdownScale, BtnAnimSpeed * Time.unscaledDeltaTime));

				btnNextLevel.GetComponent<RectTransform>().sizeDelta = new Vector2(Mathf.MoveTowards(btnNextLevel.GetComponent<RectTransform>().sizeDelta.x, btnNextSize.x - BtnPopdownScale, BtnAnimSpeed * Time.unscaledDeltaTime),
					Mathf.MoveTowards(btnNextLevel.GetComponent<RectTransform>().sizeDelta.y, btnNextSize.y - BtnPopdownScale, BtnAnimSpeed * Time.unscaledDeltaTime));
			}
			else
			{
				btnSaveMe.GetComponent<RectTransform>().sizeDelta = new Vector2(Mathf.MoveTowards(btnSaveMe.GetComponent<RectTransform>().sizeDelta.x, btnSaveMeSize.x + BtnPopupScale, BtnAnimSpeed * Time.unscaledDeltaTime),
					Mathf.MoveTowards(btnSaveMe.GetComponent<RectTransform>().sizeDelta.y, btnSaveMeSize.y + BtnPopupScale, BtnAnimSpeed * Time.unscaledDeltaTime));

				btnNextLevel.GetComponent<RectTransform>().sizeDelta = new Vector2(Mathf.MoveTowards(btnNextLevel.GetComponent<RectTransform>().sizeDelta.x, btnNextSize.x + BtnPopupScale, BtnAnimSpeed * Time.unscaledDeltaTime),
					Mathf.MoveTowards(btnNextLevel.GetComponent<RectTransform>().sizeDelta.y, btnNextSize.y + BtnPopupScale, BtnAnimSpeed * Time.unscaledDeltaTime));
			}

			// MoveTowards lands exactly on its target, so the equality holds at an end. The
			// direction flips as soon as either button reaches an end.
			if (btnSaveMe.GetComponent<RectTransform>().sizeDelta == new Vector2(btnSaveMeSize.x - BtnPopdownScale, btnSaveMeSize.y - BtnPopdownScale) ||
				btnNextLevel.GetComponent<RectTransform>().sizeDelta == new Vector2(btnNextSize.x - BtnPopdownScale, btnNextSize.y - BtnPopdownScale))
			{
				isPopup = false;
			}
			else if (btnSaveMe.GetComponent<RectTransform>().sizeDelta == new Vector2(btnSaveMeSize.x + BtnPopupScale, btnSaveMeSize.y + BtnPopupScale) ||
				btnNextLevel.GetComponent<RectTransform>().sizeDelta == new Vector2(btnNextSize.x + BtnPopupScale, btnNextSize.y + BtnPopupScale))
			{
				isPopup = true;
			}
	}

    /// <summary>
    /// Shown only while RateUsPopup is 0, which is also the value when the key is unset. Btn_RateUs
    /// sets it to 1, so the dialog does not show again.
    /// </summary>
    private void RateUsDialog() {
        if (PlayerPrefs.GetInt("RateUsPopup") == 0) {
            pnlRateUs.SetActive(true);
            FncPauseGame(true);
        }
    }


	/// <summary>
	/// Dispatches on the clicked button's GameObject name, so renaming a button in the scene
	/// removes its action; unmatched names do nothing.
	/// </summary>
	public void FncBtnPress(Button btnName) {

		switch (btnName.name) {
			case "Btn_MainMenu":
				sceneFaderScript.FncLoadScene ("S0_MainMenu");
				break;
			case "Btn_Next":
				// Goes through the interstitial check, which either hands the scene to the
				// ad-loading panel or fades to it directly.
				FncCheckAdmobInterstitialAd("S0_SelectLevel");
				break;
			case "Btn_Play":
				sceneFaderScript.FncLoadScene ("S1_GamePlay");
				break;
			case "Btn_Back":
				sceneFaderScript.FncLoadScene ("S0_MainMenu");
				break;
			case "Btn_MoreGames":
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=Game+Tap");
				break;
			case "Btn_Fire":
				// Shoots, closes the fire hint and, when ScManager.DeactivateEnemySight is set,
				// re-enables the MeshCollider on every EyeSight object.
				gunHanddleScript.Shoot ();

                    {
				if (hint4.gameObject.activeInHierarchy)
					hint4.gameObject.SetActive (false);


				if (ScManager.Instance.DeactivateEnemySight == true) {

					EyeSight[] eyeSight = FindObjectsOfType<EyeSight> ();

					for (int i = 0; i < eyeSight.Length; i++) {
						eyeSight [i].GetComponent<MeshCollider> ().enabled = true;
					}

				}
                    }
				break;
			case "Btn_Aim":
				gunHanddleScript.Zoom ();

				if (hint3.gameObject.activeInHierarchy) {
					hint3.gameObject.SetActive (false);
					hint4.gameObject.SetActive (true);
				}

				break;
			case "Btn_Rotate":
				fpsMotor.FncRotate ();
				break;
			case "Btn_SoldierTracer":
				TraceSoldiers ();
				break;
			case "Btn_Pause":
				FncPauseGame (true);
				pnlPause.SetActive (true);
				break;
			case "Btn_Resume":
				FncPauseGame (false);
				pnlPause.SetActive (false);
                    pnlRateUs.SetActive(false);
				break;
			case "Btn_MissionSelect":
				sceneFaderScript.FncLoadScene ("S0_SelectLevel");

				break;
			// Reports the pass to ScManager, closes the result panel, resets zoom to the slider
			// maximum, and offers the rate-us dialog when CurLevelId is 10.
			case "Btn_NextLevel":
				ScManager.Instance.FncMissionComplete (true);
				AfterMissionCompleteUiDisplayed ();
				sldrZoom.GetComponent<Slider> ().value = sldrZoom.GetComponent<Slider> ().maxValue;
					if (ScManager.Instance.CurLevelId == 10) {
						RateUsDialog();
					}
				break;
			// Next was disabled on failure, so Replay turns it back on before restarting through
			// ScManager.
			case "Btn_ReplayLevel":
				btnNextLevel.interactable = true;
				AfterMissionCompleteUiDisplayed ();
				sldrZoom.GetComponent<Slider> ().value = sldrZoom.GetComponent<Slider> ().maxValue;
				ScManager.Instance.FncMissionComplete (false);
				break;
			case "Btn_SaveMe":
                    if (GoogleAnalyticsV3.instance)
                    {
                        GoogleAnalyticsV3.instance.LogScreen("Save Me");
                    }
                    // Plays a rewarded video with no pop-ups; a success comes back through
                    // OnV4VCResult.
                    PlayV4VCAd("YOUR_ADCOLONY_ZONE_ID", false, false);
				break;
			case "Btn_QuitYes":
                    if (GoogleAnalyticsV3.instance)
                    {
                        GoogleAnalyticsV3.instance.LogScreen("Quit Yes");
                    }
				Application.Quit ();
				break;
			case "Btn_QuitNo":
                    if (GoogleAnalyticsV3.instance)
                    {
                        GoogleAnalyticsV3.instance.LogScreen("Quit No");
                    }
				// Uses the same rule as Escape: stay paused while the mission-complete or pause
				// panel is open.
				if (pnlMissionComplete.activeInHierarchy == false  && pnlPause.activeInHierarchy == false) FncPauseGame (false);
				pnlQuit.SetActive (false);
				break;
                case "Btn_RateUs":
                    if (GoogleAnalyticsV3.instance)
                    {
                        GoogleAnalyticsV3.instance.LogScreen("Quit Rate Us");
                    }
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.ZenvaTia.UltimateSniper");
                    PlayerPrefs.SetInt("RateUsPopup", 1);
                    FncPauseGame(false);
                    pnlRateUs.SetActive(false);
                    break;
			// Each level button passes its one-based number, which LoadLevel stores zero-based.
			case "Btn_Level (1)":
				LoadLevel (1);
				break;
			case "Btn_Level (2)":
				LoadLevel (2);
				break;
			case "Btn_Level (3)":
				LoadLevel (3);
				break;
			case "Btn_Level (4)":
				LoadLevel (4);
				break;
			case "Btn_Level (5)":
				LoadLevel (5);
				break;
			case "Btn_Level (6)":
				LoadLevel (6);
				break;
			case "Btn_Level (7)":
				LoadLevel (7);
				break;
			case "Btn_Level (8)":
				LoadLevel (8);
				break;
			case "Btn_Level (9)":
				LoadLevel (9);
				break;
			case "Btn_Level (10)":
				LoadLevel (10);
				break;
			case "Btn_Level (11)":
				LoadLevel (11);
				break;
			case "Btn_Level (12)":
				LoadLevel (12);
				break;
			case "Btn_Level (13)":
				LoadLevel (13);
				break;
			case "Btn_Level (14)":
				LoadLevel (14);
				break;
			case "Btn_Level (15)":
				LoadLevel (15);
				break;
			case "Btn_Level (16)":
				LoadLevel (16);
				break;
			case "Btn_Level (17)":
				LoadLevel (17);
				break;
			case "Btn_Level (18)":
				LoadLevel (18);
				break;
			case "Btn_Level (19)":
				LoadLevel (19);
				break;
			case "Btn_Level (20)":
				LoadLevel (20);
				break;

		}

	}


	public void FncMissionComplete(bool isMissionPassed) {
		// With a null scene, this shows the ad-loading panel when an interstitial is ready and
		// otherwise unpauses; the FncPauseGame(true) at the end then pauses again either way.
		FncCheckAdmobInterstitialAd(null);

        txtLevel.text = "Level: " + (ScManager.Instance.CurLevelId + 1);

		if (isMissionStarted == true)
			isMissionStarted = false;

		if (isMissionPassed == true) {
                if (GoogleAnalyticsV3.instance)
                {
                    GoogleAnalyticsV3.instance.LogScreen("Level " + (ScManager.Instance.CurLevelId + 1) + ": Completed.");
                }
			txtMissionComplete.text = "Level Passed";

			btnSaveMe.interactable = false;
			btnSaveMe.gameObject.SetActive (false);
			// On a pass, Save Me is hidden and its first sibling moves to the parent's position.
			// On a fail, that sibling returns to the position captured in Start.
			btnSaveMe.transform.parent.GetChild (0).GetComponent<RectTransform> ().position =
				btnSaveMe.transform.parent.GetComponent<RectTransform> ().position;

			pnlBtnsPass.SetActive (true);
			pnlBtnsFail.SetActive (false);

		} else {
                if (GoogleAnalyticsV3.instance)
                {
                    GoogleAnalyticsV3.instance.LogScreen("Level " + (ScManager.Instance.CurLevelId + 1) + ": Failed.");
                }
			txtMissionComplete.text = "Level Failed";

			btnSaveMe.gameObject.SetActive (true);
			btnSaveMe.interactable = true;
			btnSaveMe.transform.parent.GetChild (0).GetComponent<RectTransform> ().position = bannerMissionCompletePos;

			pnlBtnsPass.SetActive (false);
			pnlBtnsFail.SetActive (true);
		}

		// Called for both outcomes; the handling of a failure is left to ScManager.
		ScManager.Instance.FncUnlockNewLevel ();

		FncPauseGame (true);
		pnlMissionComplete.SetActive (true);
	}

	/// <summary>
	/// Health is taken as 0–100, so 75 fills 0.75 of the bar. At 0 or below it disables Next,
	/// pauses and reports a failure.
	/// </summary>
	public void FncPlayerHealth(int playerHealth) {
		imgHealth.fillAmount = (float)playerHealth / 100;
		if (playerHealth <= 0) {
			btnNextLevel.interactable = false;
			FncPauseGame (true);
			FncMissionComplete (false);
		}
	}

	public void FncSoldierKilled() {
		// No lower bound; once the count reaches 0, Timer stops counting down.
		soldiersRemaining--;
		txtSoldiers.text = soldiersRemaining + " / " + totalSoldiers;
	}

	/// <summary>
	/// Resets the counters and the time limit. With 4 soldiers and TimePerSoldier 15: level 0 gets
	/// 4·15·3 = 180 s, level 1 gets 4·40 = 160, level 2 gets 4·30 = 120, levels 3–9 get 60, and
	/// later levels get 30. The last formula divides by 2f, so 3 soldiers give 22.5.
	/// </summary>
	public void FncSoldiersSpawned(int totalSoldiersRemaining) {

		totalSoldiers = totalSoldiersRemaining;
		soldiersRemaining = totalSoldiers;
		txtSoldiers.text = soldiersRemaining + " / " + totalSoldiers;

		isMissionStarted = true;
        Debug.Log("Level: " + ScManager.Instance.CurLevelId);

        if(ScManager.Instance.CurLevelId == 0)
        {
            totalMissionTime = ((totalSoldiersRemaining) * TimePerSoldier * 3);
        }
        else if (ScManager.Instance.CurLevelId == 1)
        {
            totalMissionTime = ((totalSoldiersRemaining) * (TimePerSoldier + 25));
        }
        else if (ScManager.Instance.CurLevelId == 2)
        {
            totalMissionTime = ((totalSoldiersRemaining) * (TimePerSoldier * 2));
        }
        else if (ScManager.Instance.CurLevelId >= 3 && ScManager.Instance.CurLevelId < 10)
        {
            totalMissionTime = ((totalSoldiersRemaining) * (TimePerSoldier));
        }
        else
        {
            totalMissionTime = (((totalSoldiersRemaining) * (TimePerSoldier) / 2f));
        }

		// Shows raw seconds such as "180" until the next Timer frame reformats the text.
		txtTime.text = totalMissionTime.ToString();
	}

	public void FncIasAdvertChanged(bool isAdvertChanged) {
		isIasAdvertChanged = isAdvertChanged;
	}

	// ADMOB
	public void FncStatusAdmobBannerAd(bool isReady) {
		// Only stored; no code shown here reads this flag.
		_isBannerAdLoaded = isReady;
	}

	public void FncStatusAdmobInterstitialAd(bool isReady) {
		// Read by the load, show and check methods below to decide whether to request, show or
		// wait for an interstitial.
		_isInterstitialAdLoaded = isReady;
	}

	/// <summary>
	/// Requests a load only when none is ready, and always hides the loading panel through its
	/// handler.
	/// </summary>
	public void FncLoadAdmobInterstitialAd() {
		if (_isInterstitialAdLoaded == false) {
			AdmobAd.Instance().LoadInterstitialAd (true);
		}
		pnlAdvertLoading.GetComponent<AdvertLoadingHandler> ().FncHidePnlAdvert ();
	}

	public void FncShowAdmobInterstitialAd() {
		if (_isInterstitialAdLoaded == true) {
			AdmobAd.Instance ().ShowInterstitialAd ();
		}
	}

	/// <summary>
	/// With a scene: if an ad is ready, the loading panel is activated and given the scene to load;
	/// otherwise the game unpauses and fades straight there. With null: the panel shows when an ad
	/// is ready, and otherwise the game just unpauses.
	/// </summary>
	public void FncCheckAdmobInterstitialAd(string sceneToLoad) {
		if (sceneToLoad != null) {
			if (_isInterstitialAdLoaded == true) {

				pnlAdvertLoading.SetActive (true);
				pnlAdvertLoading.GetComponent<AdvertLoadingHandler> ().FncLoadScene (sceneToLoad);
			} else {

				FncPauseGame (false);
				sceneFaderScript.FncLoadScene (sceneToLoad);
				pnlAdvertLoading.SetActive (false);
			}
		} else {
			if (_isInterstitialAdLoaded == true) {

				pnlAdvertLoading.SetActive (true);
			} else {

				FncPauseGame (false);
				pnlAdvertLoading.SetActive (false);
			}

		}
		
	}

	/// <summary>
	/// Sets the interstitial text and its visibility together; when hidden, the text is also
	/// cleared.
	/// </summary>
	void UpdateTxtInterstitial(bool isTxtInterstitialActive, string txtVal) {
		if (isTxtInterstitialActive) {
			txtInterstitial.text = txtVal;
			txtInterstitial.gameObject.SetActive (true);
		} else {
			txtInterstitial.text = string.Empty;
			txtInterstitial.gameObject.SetActive (false);
		}
	}

    /// <summary>
    /// When the zone has an ad, clears any old message and either offers or shows it. Otherwise it
    /// re-runs the Start configuration and tells the player no video is available.
    /// </summary>
    public void PlayV4VCAd(string zoneID, bool prePopup, bool postPopup)
    {
        // True if an ad is available for the given zone identifier
        if (AdColony.IsV4VCAvailable(zoneID))
        {
            txtAdColony.text = string.Empty;

            if (prePopup)
            {
                //	prePopup - true for a pre-popup, false for a post-popup
                AdColony.OfferV4VC(postPopup, zoneID);
            }
            else
            {
                //	postPopup - true for a post-popup, false otherwise
                AdColony.ShowV4VC(postPopup, zoneID);
            }
        }
        else
        {
            AdColony.Configure("1.0.1", "YOUR_ADCOLONY_APP_ID", "YOUR_ADCOLONY_ZONE_ID");
            txtAdColony.text = "Video Ad Not Available";
        }
    }

    /// <summary>
    /// On success, resumes a failed mission: re-enables Next, closes the result panel and unpauses,
    /// adds 30 s (an expired timer at 0 restarts at 30), restarts the mission and resets player
    /// health. The name and amount arguments are not used.
    /// </summary>
    void OnV4VCResult(bool success, string name, int amount)
    {
        if (success)
        {
            txtAdColony.text = string.Empty;
            btnNextLevel.interactable = true;
            AfterMissionCompleteUiDisplayed();
            totalMissionTime += 30;
            isMissionStarted = true;
            player.GetComponent<DamageManager>().FncResetPlayerHealth();
        }
        else
        {
            txtAdColony.text = "Video Ad FAILED!";
        }
    }

    void OnVideoFinished(bool ad_was_shown)
    {
        // Clears the ad message whether or not the ad was shown.
        txtAdColony.text = string.Empty;
    }
}
