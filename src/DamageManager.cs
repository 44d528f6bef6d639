using UnityEngine;

/// <summary>
/// Health of the player and of each soldier. The player's health goes to the health bar; a
/// soldier's death is counted once.
/// </summary>
public class DamageManager : MonoBehaviour {

	public int hp = 100;
	int fullHp;

	void Awake() {
		fullHp = hp;
	}

	public void ApplyDamage(int damage) {
		if (hp <= 0)
			return;

		hp -= damage;
		if (gameObject.tag == Tags.Player) {
			UiManager.Instance.FncPlayerHealth (hp);
		} else if (hp <= 0) {
			UiManager.Instance.FncSoldierKilled ();
		}
	}

	public void FncDeactivate() {
		gameObject.SetActive (false);
	}

	public void FncResetHealth() {
		hp = fullHp;
	}

	public void FncResetPlayerHealth() {
		FncResetHealth ();
		UiManager.Instance.FncPlayerHealth (hp);
	}
}
