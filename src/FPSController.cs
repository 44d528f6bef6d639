using UnityEngine;

/// <summary>
/// Turns the player, and its cameras with it, about the vertical axis.
/// </summary>
public class FPSController : MonoBehaviour {

	public float RotateStep = 30;

	public void FncRotate() {
		transform.rotation = Quaternion.Euler (0, RotateStep, 0) * transform.rotation;
	}
}
