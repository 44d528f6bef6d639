using UnityEngine;

/// <summary>
/// Zoom of the scope: while Img_Aim shows, the FPS camera takes the field of view of the slider's step.
/// </summary>
public class Gun : MonoBehaviour {

	public int IndexZoom;
	public float[] ZoomFieldsOfView = { 40, 30, 20, 10 };

	Camera fpsCamera;

	void Start() {
		fpsCamera = GameObject.FindGameObjectWithTag (Tags.FpsCamera).GetComponent<Camera> ();
	}

	void Update() {
		if (GameObject.Find ("Img_Aim"))
			fpsCamera.fieldOfView = ZoomFieldsOfView [IndexZoom];
	}
}
