using UnityEngine;

/// <summary>
/// The player's sniper: shoots straight ahead from the FPS camera and raises or lowers the scope.
/// </summary>
public class GunHanddle : MonoBehaviour {

	// One shot kills a soldier.
	public int Damage = 100;
	public float NormalFieldOfView = 60;

	Camera fpsCamera;
	GameObject imgAim;

	void Awake() {
		fpsCamera = transform.FindChild ("FPSmain/FpsHolder/FPSCamera").GetComponent<Camera> ();
		// Cached before it is hidden, since Find skips inactive objects.
		imgAim = GameObject.Find ("Img_Aim");
		imgAim.SetActive (false);
	}

	public void Shoot() {
		RaycastHit hit;
		if (Physics.Raycast (fpsCamera.transform.position, fpsCamera.transform.forward, out hit)) {
			DamageManager target = hit.collider.GetComponent<DamageManager> ();
			if (target)
				target.ApplyDamage (Damage);
		}
	}

	/// <summary>
	/// Img_Aim shows while the scope is up; Gun zooms the camera then. Lowering it sets the camera back.
	/// </summary>
	public void Zoom() {
		imgAim.SetActive (!imgAim.activeSelf);
		if (!imgAim.activeSelf)
			fpsCamera.fieldOfView = NormalFieldOfView;
	}
}
