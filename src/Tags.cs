using UnityEngine;

/// <summary>
/// Each constant's value is exactly its own field name, so the strings stay case-sensitive matches
/// of those names. Being const, a changed value reaches callers only after they recompile.
/// </summary>
public class Tags : MonoBehaviour {
    public const string GameController = "GameController";
    public const string Canvas = "Canvas";
    public const string Player = "Player";
    public const string Enemy = "Enemy";
    public const string Bullet = "Bullet";
    /// <summary>
    /// BulletPlayer and BulletEnemy are separate strings from Bullet.
    /// </summary>
    public const string BulletPlayer = "BulletPlayer";
    public const string BulletEnemy = "BulletEnemy";
    public const string FpsCamera = "FpsCamera";
    public const string Police = "Police";
    public const string Audience = "Audience";
    public const string PoliceCar = "PoliceCar";
    public const string PoliceSpawner = "PoliceSpawner";
    public const string GameAudio = "GameAudio";
}
