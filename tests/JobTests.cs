/*
 * Drives the game through typed host commands (press, tap, wait, send, escape, zoom), starting
 * each test from the base class's main menu with cleared prefs, and checks the outcome through the
 * scene name, which objects are shown, UI text, component fields, Time.timeScale and the captured
 * console log. Tests that need a result panel kill both soldiers with KillBoth and wait just over
 * the two seconds that passing takes. Commands run one after another on the same host, so each Run
 * sees the state the earlier commands left behind.
 */
using System.Linq;
using AdmobAdLib;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each of the game's jobs, through the host as a player drives it.
/// </summary>
public class JobTests : GameTest {

	[Fact]
	public void StartShowsTheMainMenuWithIdsSetAndMusicLoud() {
		Assert.True (Shown ("Pnl_MainMenu"));
		Assert.False (Shown ("Pnl_GamePlay"));
		// The console was redirected before GameHost.Start, so messages written while the menu
		// starts are already in Log.
		Assert.Contains ("Analytics: screen Main Menu", Log);
		Assert.Equal ("YOUR_GA_TRACKING_ID", Get<GoogleAnalyticsV3> ("GAv3").androidTrackingCode);
		Assert.Equal ("YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID", Get<AdmobAdAgent> ("AdmobAdAgent").interstitialAdUnitIdAndroid);
		// Full volume on the menu; the mission start test below expects 0.2.
		Assert.Equal (1, Get<AudioSource> ("Music").volume);
	}

	[Fact]
	public void MenuButtonsOpenTheStoreLevelSelectAndGamePlay() {
		Run ("press Btn_MoreGames");
		// The host writes each opened URL to the console, where the base class's log picks it up.
		Assert.Contains ("Open URL: https://play.google.com/store/apps/developer", Log);
		Run ("press Btn_Next");
		Assert.Equal (Scenes.SelectLevel, Scene);
		// Play on the main menu goes straight to the mission scene, without passing through level
		// select.
		Run ("press Btn_Back", "press Btn_Play");
		Assert.Equal (Scenes.Scene1, Scene);
	}

	[Fact]
	public void LevelSelectLocksFollowProgressAndStartTheChosenLevel() {
		// With UnlockedLevelId 1, level ids 0 and 1 are open; button labels count from one, so
		// "Btn_Level (2)" is id 1 and shows "Level: 2".
		PlayerPrefs.SetInt ("UnlockedLevelId", 1);
		Run ("press Btn_Next", "press Btn_Back");
		Assert.Equal (Scenes.MainMenu, Scene);
		Run ("press Btn_Next");
		Assert.True (Get<Button> ("Btn_Level (2)").interactable);
		Assert.False (Get<Button> ("Btn_Level (3)").interactable);
		// The second child of each level button is hidden on the open second button and active on
		// the locked third one.
		Transform content = GameObject.Find ("Pnl_Content").transform;
		Assert.False (content.GetChild (1).GetChild (1).gameObject.activeSelf);
		Assert.True (content.GetChild (2).GetChild (1).gameObject.activeSelf);
		// A locked button does nothing, so the scene stays on level select.
		Run ("press Btn_Level (3)");
		Assert.Equal (Scenes.SelectLevel, Scene);
		Run ("press Btn_Level (2)");
		Assert.Equal ("Level: 2", Text ("Txt_Level"));
	}

	[Fact]
	public void MissionStartShowsSoldiersLevelAndTimeWithQuietMusic() {
		Run ("press Btn_Play");
		Assert.Equal ("2 / 2", Text ("Txt_Soldiers"));
		Assert.Equal ("Level: 1", Text ("Txt_Level"));
		// Level 0 with 2 soldiers gets 90 seconds, and one frame later the timer shows 01:29.
		Assert.Equal ("01:29", Text ("Txt_Time"));
		Assert.Equal (0.2f, Get<AudioSource> ("Music").volume);
	}

	[Fact]
	public void TimerTurnsRedAndShakesThenFailsTheLevel() {
		// 90 minus 80.5 leaves 9.5 seconds; the seconds are cut down, giving "00:09".
		Run ("press Btn_Play", "wait 80.5");
		Assert.Equal ("00:09", Text ("Txt_Time"));
		Assert.Equal (0, Get<Text> ("Txt_Time").color.g);
		// The shake may pass through zero rotation on a given frame, so this steps up to 20 frames
		// of 0.05 s and passes as soon as one frame shows a tilt.
		Assert.Contains (Enumerable.Range (0, 20), _ => {
			Run ("wait 0.05");
			return Get<Transform> ("Txt_Time").rotation.z != 0;
		});
		// Ten more seconds runs the timer out, which fails the level and pauses the game.
		Run ("wait 10");
		Assert.Equal ("Level Failed", Text ("Txt_MissionComplete"));
		Assert.False (Get<Button> ("Btn_NextLevel").interactable);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void FireKillsTheSoldierInSightOnceClosesHintFourAndWakesSight() {
		// The two taps step past hints 1 and 2, and aiming then brings up hint 4.
		Run ("press Btn_Play", "tap", "tap", "press Btn_Aim");
		Assert.True (Shown ("Hint (4)"));
		// While hint 4 is up, every EyeSight collider stays disabled.
		Assert.All (Object.FindObjectsOfType<EyeSight> (), e => Assert.False (e.GetComponent<MeshCollider> ().enabled));
		// The second shot leaves Soldier (2) at 100 because only the first soldier is in sight,
		// and it is already dead.
		Run ("press Btn_Fire", "press Btn_Fire");
		Assert.Equal (0, Get<DamageManager> ("Soldier (1)").hp);
		Assert.Equal (100, Get<DamageManager> ("Soldier (2)").hp);
		Assert.Equal ("1 / 2", Text ("Txt_Soldiers"));
		Assert.False (Shown ("Hint (4)"));
		Assert.All (Object.FindObjectsOfType<EyeSight> (), e => Assert.True (e.GetComponent<MeshCollider> ().enabled));
	}

	[Fact]
	public void MissionPassesTwoSecondsAfterTheLastSoldierDies() {
		Run ("press Btn_Play");
		// Both soldiers die at once, but the result panel waits two seconds.
		KillBoth ();
		Assert.Equal ("0 / 2", Text ("Txt_Soldiers"));
		Run ("wait 1.8");
		Assert.False (Shown ("Pnl_MissionComplete"));
		Run ("wait 0.2");
		Assert.Equal ("Level Passed", Text ("Txt_MissionComplete"));
		Assert.False (Shown ("Soldier (1)"));
		// Passing level id 0 raises UnlockedLevelId from 0 to 1.
		Assert.Equal (1, PlayerPrefs.GetInt ("UnlockedLevelId"));
		Assert.Equal (0, Time.timeScale);
	}

	[Theory]
	[InlineData ("Btn_NextLevel", Scenes.Scene1, "Level: 2")]
	[InlineData ("Btn_ReplayLevel", Scenes.Scene1, "Level: 1")]
	[InlineData ("Btn_MissionSelect", Scenes.SelectLevel, null)]
	[InlineData ("Btn_MainMenu", Scenes.MainMenu, null)]
	public void ResultPanelButtonsGoOn(string button, string scene, string level) {
		Run ("press Btn_Play");
		KillBoth ();
		// 2.1 seconds gets past the two-second delay before the result panel, so the button can be
		// pressed.
		Run ("wait 2.1", "press " + button);
		Assert.Equal (scene, Scene);
		// Every result button resets the time scale to 1, which was 0 while the panel was up.
		Assert.Equal (1, Time.timeScale);
		if (level == null)
			return;
		Assert.Equal (level, Text ("Txt_Level"));
		Assert.Equal ("2 / 2", Text ("Txt_Soldiers"));
		// The next level is id 1, which gets 80 seconds for 2 soldiers and so shows 01:19 after a
		// frame; the replayed level 0 gets 90 seconds and shows 01:29.
		Assert.Equal (level == "Level: 2" ? "01:19" : "01:29", Text ("Txt_Time"));
		Assert.False (Shown ("Pnl_MissionComplete"));
	}

	[Fact]
	public void DamageLowersTheHealthBarAndFailsAtZero() {
		// 60 damage leaves a fill of 0.4, a full bar being 100; the second 60 takes it below zero.
		Run ("press Btn_Play", "send Player ApplyDamage 60");
		Assert.Equal (0.4f, Get<Image> ("Img_HealthFg").fillAmount, 3);
		Assert.False (Shown ("Pnl_MissionComplete"));
		Run ("send Player ApplyDamage 60");
		Assert.Equal ("Level Failed", Text ("Txt_MissionComplete"));
	}

	[Fact]
	public void SaveMeRevivesOnceAVideoIsReady() {
		// The timer runs out, and Save Me brings the player back with the bar full again after the
		// 50 damage, and the clock at "00:29".
		Run ("press Btn_Play", "send Player ApplyDamage 50", "wait 90", "press Btn_SaveMe");
		Assert.False (Shown ("Pnl_MissionComplete"));
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("00:29", Text ("Txt_Time"));
		Assert.Equal (1, Get<Image> ("Img_HealthFg").fillAmount);
		// The second press finds no video, so the failed panel stays up; the third press in this
		// test revives again.
		Run ("wait 30", "press Btn_SaveMe");
		Assert.Equal ("Video Ad Not Available", Text ("Txt_Ad"));
		Assert.Equal ("Level Failed", Text ("Txt_MissionComplete"));
		Run ("press Btn_SaveMe");
		Assert.False (Shown ("Pnl_MissionComplete"));
	}

	[Fact]
	public void AimZoomRotateAndTraceSoldiers() {
		Run ("press Btn_Play", "press Btn_Aim", "zoom 2");
		Assert.True (Shown ("Img_Aim"));
		// A zoom of 2 sets both cameras to 20; turning aim off puts the FPS camera back to 60.
		Assert.Equal (20, Get<Camera> ("FPSCamera").fieldOfView);
		Assert.Equal (20, Get<Camera> ("TracerCamera").fieldOfView);
		Run ("press Btn_Rotate");
		Assert.Equal (0.5f, Get<Transform> ("TracerCamera").forward.x, 3);
		Run ("press Btn_SoldierTracer");
		Assert.True (Shown ("Tracer"));
		// The tracer hides itself within 3.1 seconds.
		Run ("wait 3.1");
		Assert.False (Shown ("Tracer"));
		Run ("press Btn_Aim");
		Assert.False (Shown ("Img_Aim"));
		Assert.Equal (60, Get<Camera> ("FPSCamera").fieldOfView);
	}

	[Fact]
	public void PauseStopsTimeAndAudioAndCanvasesFollowTheCamera() {
		// With the time scale at 0 the one-second wait does not move the timer off 01:29.
		Run ("press Btn_Play", "press Btn_Pause", "wait 1");
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("01:29", Text ("Txt_Time"));
		Assert.False (Get<AudioSource> ("Music").isPlaying);
		Assert.False (Get<AudioListener> ("FPSCamera").enabled);
		Assert.False (Get<Canvas> ("Canvas_HeadShot").enabled);
		Run ("press Btn_Resume");
		Assert.Equal (1, Time.timeScale);
		Assert.True (Get<AudioSource> ("Music").isPlaying);
		Assert.True (Get<AudioListener> ("FPSCamera").enabled);
		// Switching the FPS camera off turns the main canvas off and the head-shot canvas on by
		// the next frame.
		Get<Camera> ("FPSCamera").enabled = false;
		Run ("wait 0.05");
		Assert.False (Get<Canvas> ("Canvas").enabled);
		Assert.True (Get<Canvas> ("Canvas_HeadShot").enabled);
	}

	[Fact]
	public void EscapeTogglesTheQuitDialogAndQuitYesEndsTheGame() {
		Run ("press Btn_Play", "escape");
		Assert.True (Shown ("Pnl_Quit"));
		Assert.Equal (0, Time.timeScale);
		Run ("escape");
		Assert.False (Shown ("Pnl_Quit"));
		Assert.Equal (1, Time.timeScale);
		// From plain play, Quit No closes the dialog and puts the time scale back to 1.
		Run ("escape", "press Btn_QuitNo");
		Assert.False (Shown ("Pnl_Quit"));
		Assert.Equal (1, Time.timeScale);
		Run ("escape", "press Btn_QuitYes");
		Assert.True (GameHost.HasQuit);
	}

	[Fact]
	public void RateUsOpensTheStoreAndNeverShowsAgain() {
		// Level id 9 shows as Level 10; passing it and going on to id 10 brings up the rate
		// prompt, with the game paused.
		StartLevel (9);
		KillBoth ();
		Run ("wait 2.1", "press Btn_NextLevel");
		Assert.True (Shown ("Pnl_RateUs"));
		Assert.Equal (0, Time.timeScale);
		Run ("press Btn_RateUs");
		Assert.Contains ("Open URL: https://play.google.com/store/apps/details", Log);
		Assert.Equal (1, Time.timeScale);
		// Level id 10 reached again, through level select
		Run ("send Soldier (1) ApplyDamage 100", "send Soldier (2) ApplyDamage 100", "wait 2.1", "press Btn_MissionSelect", "press Btn_Level (10)");
		// Reaching id 10 a second time leaves the rate prompt hidden, because it was already used
		// once.
		Run ("send Soldier (1) ApplyDamage 100", "send Soldier (2) ApplyDamage 100", "wait 2.1", "press Btn_NextLevel");
		Assert.Equal ("Level: 11", Text ("Txt_Level"));
		Assert.False (Shown ("Pnl_RateUs"));
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void TutorialLeadsFromHintToHint(bool aimFirst) {
		Run ("press Btn_Play");
		Assert.True (Shown ("Hint (1)"));
		Run ("tap");
		Assert.True (Shown ("Hint (2)"));
		// Aiming before the second tap skips hint 3, so the tap goes straight to hint 4.
		if (aimFirst)
			Run ("press Btn_Aim");
		Run ("tap");
		Assert.Equal (!aimFirst, Shown ("Hint (3)"));
		if (!aimFirst)
			Run ("press Btn_Aim");
		Assert.True (Shown ("Hint (4)"));
		Run ("press Btn_Fire");
		Assert.DoesNotContain (new[] { 1, 2, 3, 4 }, i => Shown ("Hint (" + i + ")"));
	}

	[Fact]
	public void ReplayedTutorialClosesHintOneOnTheFirstTap() {
		// Dying after the first tap and replaying starts the tutorial over at hint 1, and one tap
		// still moves it to hint 2.
		Run ("press Btn_Play", "tap", "send Player ApplyDamage 100", "press Btn_ReplayLevel");
		Assert.True (Shown ("Hint (1)"));
		Run ("tap");
		Assert.True (Shown ("Hint (2)"));
	}

	[Fact]
	public void AReadyInterstitialShowsBeforeLevelSelectAndScreensAreLogged() {
		// With an interstitial ready, the loading panel holds the main menu for about a second
		// before level select loads.
		Run ("send Canvas FncStatusAdmobInterstitialAd true", "press Btn_Next");
		Assert.True (Shown ("Pnl_AdvertLoading"));
		Assert.Equal (Scenes.MainMenu, Scene);
		Run ("wait 1.1");
		Assert.Equal (Scenes.SelectLevel, Scene);
		// IndexOf returns -1 for missing text, so this order check alone would pass without the
		// ad; the next line makes sure it was shown.
		Assert.True (Log.IndexOf ("Admob: interstitial shown") < Log.IndexOf ("Analytics: screen Select Level"));
		Assert.Contains ("Admob: interstitial shown", Log);
	}
}
