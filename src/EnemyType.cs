/// <summary>
/// Enum with two values: Stationary (0) and Patrol (1).
/// </summary>
public enum EnemyType { Stationary, Patrol }
