using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep static state (singletons, player prefs): no parallel runs
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the host afresh at the main menu, with nothing saved and no interstitial ready,
/// and gives it typed commands as a player would.
/// </summary>
public abstract class GameTest : IDisposable {

	readonly StringWriter log = new StringWriter ();
	readonly TextWriter console = Console.Out;

	protected GameTest() {
		Console.SetOut (log);
		PlayerPrefs.DeleteAll ();
		GameHost.Start ();
		Run ("send Canvas FncStatusAdmobInterstitialAd false");
	}

	public void Dispose() => Console.SetOut (console);

	protected string Log => log.ToString ();

	protected static void Run(params string[] lines) {
		foreach (string line in lines)
			GameHost.Run (line);
	}

	protected static T Get<T>(string name) => Engine.Objects.First (g => g.name == name).GetComponent<T> ();

	protected static bool Shown(string name) => GameObject.Find (name);

	protected static string Text(string name) => Get<Text> (name).text;

	protected static string Scene => Application.loadedLevelName;

	// Both soldiers, from facing the first one
	protected static void KillBoth() => Run ("press Btn_Fire", "press Btn_Rotate", "press Btn_Rotate", "press Btn_Fire");

	protected static void StartLevel(int levelId) {
		PlayerPrefs.SetInt ("CurrentLevelId", levelId);
		Run ("press Btn_Play");
	}
}
