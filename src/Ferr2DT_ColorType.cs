/// <summary>
/// Color modes: solid color, gradient, distance gradient, or keeping existing vertex colors.
/// </summary>
public enum Ferr2DT_ColorType
{
    SolidColor = 0,
    Gradient = 1,
    DistanceGradient = 2,
    PreserveVertColor = 3
}
