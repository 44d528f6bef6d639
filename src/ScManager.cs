using UnityEngine;

/// <summary>
/// Level controller of the gameplay scene. It starts each level with every soldier alive and the
/// player at full health, moves to the next level on a pass and saves the unlocked level.
/// </summary>
public class ScManager : MonoBehaviour {

	public static ScManager Instance = null;

	public int CurLevelId;
	// When true each level starts with the soldiers' sight colliders off; the first shot turns them on.
	public bool DeactivateEnemySight;

	GameObject[] soldiers;
	DamageManager playerDamage;

	void Awake() {
		Instance = this;
		CurLevelId = PlayerPrefs.GetInt ("CurrentLevelId");
		// Cached while active, since Find skips the soldiers once a pass has hidden them.
		soldiers = GameObject.FindGameObjectsWithTag (Tags.Enemy);
		playerDamage = GameObject.FindGameObjectWithTag (Tags.Player).GetComponent<DamageManager> ();
	}

	void Start() {
		FncStartLevel ();
	}

	void FncStartLevel() {
		for (int i = 0; i < soldiers.Length; i++) {
			soldiers [i].SetActive (true);
			soldiers [i].GetComponent<DamageManager> ().FncResetHealth ();
		}

		if (DeactivateEnemySight == true) {
			EyeSight[] eyeSight = FindObjectsOfType<EyeSight> ();
			for (int i = 0; i < eyeSight.Length; i++) {
				eyeSight [i].GetComponent<MeshCollider> ().enabled = false;
			}
		}

		playerDamage.FncResetPlayerHealth ();
		UiManager.Instance.FncSoldiersSpawned (soldiers.Length);
	}

	/// <summary>
	/// A pass moves on to the next level, the last one repeating; either way the level starts again.
	/// </summary>
	public void FncMissionComplete(bool isMissionPassed) {
		if (isMissionPassed) {
			if (CurLevelId < Values.NumberOfLevels - 1)
				CurLevelId++;
			PlayerPrefs.SetInt ("CurrentLevelId", CurLevelId);
		}
		FncStartLevel ();
	}

	/// <summary>
	/// Unlocks the next level once every soldier is dead; the saved level is never lowered.
	/// </summary>
	public void FncUnlockNewLevel() {
		for (int i = 0; i < soldiers.Length; i++) {
			if (soldiers [i].GetComponent<DamageManager> ().hp > 0)
				return;
		}

		int nextLevelId = CurLevelId + 1;
		if (nextLevelId < Values.NumberOfLevels && nextLevelId > PlayerPrefs.GetInt ("UnlockedLevelId"))
			PlayerPrefs.SetInt ("UnlockedLevelId", nextLevelId);
	}
}
