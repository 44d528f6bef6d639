/// <summary>
/// Enum of nine screen positions, Top (0) through BottomRight (8).
/// </summary>
public enum TouchPosition { Top, Middle, Bottom, TopLeft, TopRight, MiddleLeft, MiddleRight, BottomLeft, BottomRight }
