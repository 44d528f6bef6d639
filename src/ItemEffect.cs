/// <summary>
/// Enum with three values: Pulsing (0), Fade (1) and None (2).
/// </summary>
public enum ItemEffect { Pulsing, Fade, None }
