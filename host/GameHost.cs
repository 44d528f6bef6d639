// The start: a console program that plays the engine's part. It builds the three scenes with just the
// objects the scripts look up, in place of the engine's scene files, runs the frames, and takes typed
// commands from standard input, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using AdmobAdLib;

/// <summary>
/// Main reads the commands, Start builds and loads the menu, and the Build methods are the scene
/// actions the engine runs when a load takes effect.
/// </summary>
public static class GameHost {

	/// <summary>
	/// Seconds per simulated frame, given to every Frame call; wait 1 runs 1 / 0.05 = 20 frames.
	/// </summary>
	public const float FrameTime = 0.05f;
	/// <summary>
	/// Set by the quit command or, through Quit, by Application.quitting; Main stops reading once
	/// it is true.
	/// </summary>
	public static bool HasQuit;

	public static void Main() {
		Start ();
		string line;
		while (!HasQuit && (line = Console.ReadLine ()) != null) {
			// A failing command, such as wait with text that is not a number or zoom outside the
			// gameplay scene, prints its message and the loop goes on with the next line.
			try {
				Run (line);
			} catch (Exception e) {
				Console.WriteLine ("error: " + e.Message);
			}
		}
	}

	/// <summary>
	/// Registers the scenes and shows the main menu.
	/// </summary>
	public static void Start() {
		HasQuit = false;
		// Start may run more than once; removing Quit before adding it keeps a single handler, so
		// the quit message is not printed twice.
		Application.quitting -= Quit;
		Application.quitting += Quit;
		// A load destroys every object first, so each build starts with a fresh canvas from
		// BuildUi; the level-select and gameplay builds add their parts under the returned Screens
		// object.
		Engine.RegisterScene (Scenes.MainMenu, () => BuildUi ());
		Engine.RegisterScene (Scenes.SelectLevel, () => BuildLevelSelect (BuildUi ()));
		Engine.RegisterScene (Scenes.Scene1, () => BuildGamePlay (BuildUi ()));
		// The load only marks the scene pending; Step's first frame builds and wakes it, and its
		// second runs the scripts' Start.
		SceneManager.LoadScene (Scenes.MainMenu);
		Step ();
	}

	static void Quit() {
		Console.WriteLine ("The game has quit.");
		HasQuit = true;
	}

	public static void Run(string line) {
		// Removing empty entries lets extra spaces pass; a blank line gives no words, so
		// FirstOrDefault yields null and the line is ignored.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = string.Join (" ", words.Skip (1));
		switch (words.FirstOrDefault ()) {
			case null:
				break;
			case "press":
				Press (rest);
				break;
			case "tap":
				Step (true);
				break;
			case "escape":
				Step (false, true);
				break;
			case "wait":
				// These are whole frames without input; a zero or negative time runs none.
				for (int i = (int)Math.Round (Number (rest) / FrameTime); i > 0; i--)
					Engine.Frame (FrameTime);
				break;
			case "zoom":
				// Find gives null when the slider is not active, and the call then throws; the
				// Slider clamps the value, so zoom 5 sets 3.
				GameObject.Find ("Sldr_Zoom").GetComponent<Slider> ().value = Number (rest);
				Step ();
				break;
			case "send":
				// Send gets the separate words rather than rest, so it can split off the last one
				// as an argument.
				Send (words.Skip (1).ToArray ());
				Step ();
				break;
			case "show":
				Show (rest);
				break;
			case "quit":
				HasQuit = true;
				break;
			default:
				Console.WriteLine ("Commands: press NAME, tap, escape, wait SECONDS, zoom N, send OBJECT METHOD [ARG], show [NAME], quit");
				break;
		}
	}

	// One frame with the input, then one more so that what it set off has settled: a loaded scene has
	// started, a camera that follows another has caught up
	static void Step(bool tap = false, bool escape = false) {
		// Engine.Frame clears the tap and escape flags after its updates, so the second frame sees
		// no input.
		Engine.Frame (FrameTime, tap, escape);
		Engine.Frame (FrameTime);
	}

	/// <summary>
	/// Invariant culture makes "0.5" parse the same under any system locale; text that is not a
	/// number throws, and Main reports it.
	/// </summary>
	static float Number(string text) => float.Parse (text, CultureInfo.InvariantCulture);

	// A click, as the scene's wiring hands the button to the UI manager
	static void Press(string name) {
		// Find sees only objects active in the hierarchy, so a button under a hidden panel is
		// reported as not on the screen.
		GameObject target = GameObject.Find (name);
		Button button = target ? target.GetComponent<Button> () : null;
		if (button == null) {
			Console.WriteLine (name + " is not a button on the screen.");
		} else if (!button.interactable) {
			Console.WriteLine (name + " can't be pressed now.");
		} else {
			UiManager.Instance.FncBtnPress (button);
			Step ();
		}
	}

	// The engine's message to a named object; the last word is the argument when the rest names the object
	static void Send(string[] words) {
		object arg = null;
		// First every word but the last names the object: "send Player ApplyDamage 50" looks for
		// "Player ApplyDamage", finds none, then takes Player as the object, ApplyDamage as the
		// method and 50 as the argument.
		GameObject target = GameObject.Find (string.Join (" ", words.SkipLast (1)));
		if (!target && words.Length > 2) {
			target = GameObject.Find (string.Join (" ", words.SkipLast (2)));
			string text = words [words.Length - 1];
			// The text is tried as bool, then int, then kept as a string: "true" gives true, "7"
			// gives 7, "abc" gives "abc".
			arg = bool.TryParse (text, out bool b) ? b : int.TryParse (text, out int i) ? i : (object)text;
			words = words.SkipLast (1).ToArray ();
		}
		// SendMessage hands the call to every behaviour on the object that has a method of that
		// name.
		if (target)
			target.SendMessage (words [words.Length - 1], arg);
		else
			Console.WriteLine ("No active object is named so.");
	}

	static void Show(string name) {
		if (name == "") {
			Console.WriteLine ("Scene " + Application.loadedLevelName + ", time scale " + Time.timeScale);
			// Only active objects are listed, in the order they were made, so these are the panels
			// and hints now visible.
			Console.WriteLine ("Panels: " + string.Join (", ", Shown ("Pnl_")));
			Console.WriteLine ("Hints: " + string.Join (", ", Shown ("Hint ")));
			foreach (string text in Shown ("Txt_"))
				Console.WriteLine (text + ": " + GameObject.Find (text).GetComponent<Text> ().text);
			return;
		}
		// Engine.Objects rather than Find, so an inactive object can be shown too.
		GameObject target = Engine.Objects.FirstOrDefault (g => g.name == name);
		if (target == null) {
			Console.WriteLine ("No object is named so.");
			return;
		}
		Console.WriteLine (name + (target.activeInHierarchy ? ": active" : ": inactive"));
		foreach (Component c in target.GetComponents<Component> ())
			Console.WriteLine ("  " + Describe (c));
	}

	static string[] Shown(string prefix) =>
		Engine.Objects.Where (g => g.activeInHierarchy && g.name.StartsWith (prefix)).Select (g => g.name).ToArray ();

	static string Describe(Component c) {
		// The Transform arm also covers RectTransform; component types with no arm give an empty
		// state.
		string state = c switch {
			Text t => "text \"" + t.text + "\", color " + t.color,
			Image i => "fill " + i.fillAmount,
			Button b => "interactable " + b.interactable,
			Slider s => "value " + s.value + " of " + s.maxValue,
			Camera cam => "field of view " + cam.fieldOfView,
			AudioSource a => "volume " + a.volume + (a.isPlaying ? ", playing" : ", paused"),
			DamageManager d => "hp " + d.hp,
			ScManager sc => "level id " + sc.CurLevelId,
			Gun gun => "zoom step " + gun.IndexZoom,
			GoogleAnalyticsV3 ga => string.Join (", ", ga.androidTrackingCode, ga.productName, ga.bundleIdentifier, ga.bundleVersion),
			AdmobAdAgent ad => string.Join (", ", ad.bannerAdUnitIdAndroid, ad.interstitialAdUnitIdAndroid),
			Transform t => Pose (t),
			_ => ""
		};
		// Behaviours put their enabled flag first: a Camera gives "Camera: enabled, field of view
		// 60", a Canvas just "Canvas: enabled".
		if (c is Behaviour be)
			state = (be.enabled ? "enabled" : "disabled") + (state == "" ? "" : ", " + state);
		return c.GetType ().Name + (state == "" ? "" : ": " + state);
	}

	static string Pose(Transform t) {
		Vector3 up = t.rotation * new Vector3 (0, 1, 0);
		// Facing measures forward in the ground plane from +z toward +x, so two 30-degree
		// FPSController turns read 60; tilt is 0 while the object stands upright.
		return "position " + t.position + ", facing " + Degrees (t.forward.x, t.forward.z) + ", tilt " + Degrees (up.x, up.y);
	}

	/// <summary>
	/// Atan2 takes its first value as the sine side: Degrees(1, 0) is 90 and Degrees(1, 1) is 45,
	/// rounded to whole degrees.
	/// </summary>
	static double Degrees(float x, float y) => Math.Round (Math.Atan2 (x, y) * 180 / Math.PI);

	// Scene building

	static GameObject Add(string name, Transform parent, params Type[] types) {
		GameObject g = new GameObject (name, types);
		g.transform.parent = parent;
		return g;
	}

	static GameObject Ui(string name, Transform parent, params Type[] types) {
		// With RectTransform among the types, the object's transform is a RectTransform, so the
		// cast holds; 160 by 60 gives a rect of (-80, -30, 160, 60).
		GameObject g = Add (name, parent, types.Append (typeof(RectTransform)).ToArray ());
		((RectTransform)g.transform).sizeDelta = new Vector2 (160, 60);
		return g;
	}

	static Transform Buttons(Transform parent, params string[] buttons) {
		foreach (string button in buttons)
			Ui (button, parent, typeof(Button));
		return parent;
	}

	static Transform Panel(string name, Transform parent, params string[] buttons) => Buttons (Ui (name, parent).transform, buttons);

	static GameObject Tagged(GameObject g, string tag) {
		g.tag = tag;
		return g;
	}

	/// <summary>
	/// The UI canvas every scene holds; returns its first child, which holds the panels.
	/// </summary>
	static Transform BuildUi() {
		// The Canvas root carries the UiManager; Screens, its only child, holds every panel.
		Transform root = Ui ("Screens", Ui ("Canvas", null, typeof(Canvas), typeof(UiManager)).transform).transform;
		Panel ("Pnl_MainMenu", root, "Btn_Play", "Btn_Next", "Btn_MoreGames");
		Panel ("Pnl_SelectLevel", root, "Btn_Back");
		Transform gamePlay = Panel ("Pnl_GamePlay", root, "Btn_Rotate", "Btn_SoldierTracer", "Btn_Pause");
		foreach (string text in new[] { "Txt_Time", "Txt_Soldiers", "Txt_Level" })
			Ui (text, gamePlay, typeof(Text));
		Ui ("Img_HealthFg", gamePlay, typeof(Image));
		// The slider, and so the zoom command, runs from 0 to 3.
		Ui ("Sldr_Zoom", gamePlay, typeof(Slider)).GetComponent<Slider> ().maxValue = 3;
		Transform missionComplete = Panel ("Pnl_MissionComplete", root);
		Ui ("Txt_MissionComplete", missionComplete, typeof(Text));
		Ui ("Txt_Ad", missionComplete, typeof(Text));
		// Child 0 of Save Me's parent is the result banner
		Transform result = Panel ("Pnl_Result", missionComplete);
		Ui ("Img_Banner", result, typeof(Image));
		Buttons (result, "Btn_SaveMe", "Btn_ReplayLevel", "Btn_MissionSelect", "Btn_MainMenu");
		Panel ("Pnl_ButtonsPass", result, "Btn_NextLevel");
		Panel ("Pnl_ButtonsFail", result);
		Panel ("Pnl_Pause", root, "Btn_Resume");
		// AdvertLoadingHandler looks this object up by name to load its scene.
		Ui ("Pnl_SceneFader", root, typeof(SceneFader));
		Panel ("Pnl_Quit", root, "Btn_QuitYes", "Btn_QuitNo");
		Ui ("Pnl_AdvertLoading", root, typeof(AdvertLoadingHandler));
		Panel ("Pnl_RateUs", root, "Btn_RateUs");
		Ui ("Img_ComingSoon", root, typeof(Image));
		Add ("GAv3", null, typeof(GoogleAnalyticsV3));
		Add ("AdmobAdAgent", null, typeof(AdmobAdAgent));
		Tagged (Add ("Music", null, typeof(AudioSource)), Tags.GameAudio);
		return root;
	}

	static void BuildLevelSelect(Transform root) {
		// FindChild also finds inactive children, so the level buttons go under the select panel
		// even when it is hidden.
		Transform content = Ui ("Pnl_Content", Ui ("Pnl_Content (1)", root.FindChild ("Pnl_SelectLevel")).transform).transform;
		// Child 1 of each level button is its lock
		for (int i = 1; i <= Values.NumberOfLevels; i++) {
			Transform level = Ui ("Btn_Level (" + i + ")", content, typeof(Button)).transform;
			Ui ("Label", level);
			Ui ("Img_Lock", level, typeof(Image));
		}
	}

	static void BuildGamePlay(Transform root) {
		Transform gamePlay = root.FindChild ("Pnl_GamePlay");
		Buttons (gamePlay, "Btn_Aim", "Btn_Fire");
		// Img_Aim must be active when built: GunHanddle.Awake finds it with Find, which skips
		// inactive objects, and then hides it.
		Ui ("Img_Aim", gamePlay, typeof(Image));
		Ui ("MiniMap - BackGround", gamePlay, typeof(Image));
		// Child 1 of each hint is the hand that points
		for (int i = 1; i <= 4; i++) {
			Transform hint = Ui ("Hint (" + i + ")", gamePlay).transform;
			Ui ("Label", hint);
			Ui ("Img_Hand", hint, typeof(Image));
		}
		Add ("Canvas_HeadShot", null, typeof(Canvas));
		// With DeactivateEnemySight set, ScManager turns the soldiers' EyeSight MeshColliders off
		// at each level start.
		Tagged (Add ("GameController", null, typeof(ScManager)), Tags.GameController).GetComponent<ScManager> ().DeactivateEnemySight = true;
		Add ("IAS_Manager", null, typeof(IAS_Manager));

		// GunHanddle.Awake looks up the camera by the path FPSmain/FpsHolder/FPSCamera, so the
		// names below must match it.
		GameObject player = Tagged (Add ("Player", null, typeof(GunHanddle), typeof(FPSController), typeof(FpsInput), typeof(DamageManager)), Tags.Player);
		Transform holder = Add ("FpsHolder", Add ("FPSmain", player.transform).transform).transform;
		holder.position = new Vector3 (0, 1.6f, 0);
		// Gun.Start finds this camera by its tag.
		Tagged (Add ("FPSCamera", holder, typeof(Camera), typeof(AudioListener)), Tags.FpsCamera);
		Add ("TracerCamera", holder, typeof(Camera));
		Add ("Gun", holder, typeof(Gun));

		// One straight ahead, one two Btn_Rotate steps (of 30 degrees) to the right, at eye height
		for (int i = 0; i < 2; i++) {
			GameObject soldier = Tagged (Add ("Soldier (" + (i + 1) + ")", null, typeof(DamageManager), typeof(SphereCollider), typeof(SoldierTracer)), Tags.Enemy);
			// For i = 0 the soldier stands at (0, 1.6, 50); for i = 1 the 60-degree turn takes (0,
			// 0, 50) to about (43.3, 0, 25), giving (43.3, 1.6, 25).
			soldier.transform.position = Quaternion.Euler (0, 60 * i, 0) * new Vector3 (0, 0, 50) + holder.position;
			// Raycast hits when the ray passes within the radius of the centre, so a shot up to 1
			// unit off centre still hits.
			soldier.GetComponent<SphereCollider> ().radius = 1;
			Add ("EyeSight", soldier.transform, typeof(EyeSight), typeof(MeshCollider));
			// SoldierTracer.Awake still finds the hidden Tracer, since FindChild sees inactive
			// children.
			Add ("Tracer", soldier.transform).SetActive (false);
		}
	}
}
