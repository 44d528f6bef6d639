using UnityEngine;

/// <summary>
/// While the loading panel shows, it waits a moment of real time (the game may be paused), shows the
/// interstitial, hides the panel and loads the scene it was given, if any.
/// </summary>
public class AdvertLoadingHandler : MonoBehaviour {

	public float WaitTime = 1;

	float timeShown;
	string sceneToLoad;

	void Update() {
		timeShown += Time.unscaledDeltaTime;
		if (timeShown > WaitTime) {
			UiManager.Instance.FncShowAdmobInterstitialAd ();
			FncHidePnlAdvert ();
			if (sceneToLoad != null)
				GameObject.Find ("Pnl_SceneFader").GetComponent<SceneFader> ().FncLoadScene (sceneToLoad);
		}
	}

	public void FncHidePnlAdvert() {
		timeShown = 0;
		gameObject.SetActive (false);
	}

	public void FncLoadScene(string sceneName) {
		sceneToLoad = sceneName;
	}
}
