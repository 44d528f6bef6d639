using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads scenes for the UI.
/// </summary>
public class SceneFader : MonoBehaviour {

	public void FncLoadScene(string sceneName) {
		SceneManager.LoadScene (sceneName);
	}
}
