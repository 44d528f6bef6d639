using UnityEngine;

/// <summary>
/// Marks a soldier's sight object, which sits beside its MeshCollider.
/// </summary>
public class EyeSight : MonoBehaviour {
}
