using UnityEngine;

/// <summary>
/// The player's touch input; while it is enabled the zoom slider drives the gun.
/// </summary>
public class FpsInput : MonoBehaviour {
}
