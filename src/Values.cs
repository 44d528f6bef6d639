using UnityEngine;

/// <summary>
/// Integer constants for level count, starting money, soldier states and prizes.
/// </summary>
public class Values : MonoBehaviour {
    public const int NumberOfLevels = 20;
    //cost
    public const int GameStartMoney = 60000; //first time
    /// <summary>
    /// The three soldier states are 0, 1 and 2.
    /// </summary>
    public const int SoldierCannotSeePlayer = 0;
    public const int SoldierWarned = 1;
    public const int SoldierSeePlayer = 2;
    /// <summary>
    /// Prizes rise by 2000 per mission.
    /// </summary>
    public const int Mission1Prize = 2000;
    public const int Mission2Prize = 4000;
    public const int Mission3Prize = 6000;
}
