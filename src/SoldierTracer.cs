using UnityEngine;

/// <summary>
/// Shows the soldier's tracer marker for a few seconds of real time, so it also runs while paused.
/// </summary>
public class SoldierTracer : MonoBehaviour {

	public float TracerTime = 3;

	GameObject tracer;
	float tracerTimeLeft;

	void Awake() {
		tracer = transform.FindChild ("Tracer").gameObject;
	}

	void Update() {
		if (tracerTimeLeft > 0) {
			tracerTimeLeft -= Time.unscaledDeltaTime;
			if (tracerTimeLeft <= 0)
				tracer.SetActive (false);
		}
	}

	public void FncAnimateTracer() {
		tracer.SetActive (true);
		tracerTimeLeft = TracerTime;
	}
}
