/// <summary>
/// Bit flags where each axis is a power of two and each XYZ value sums its three axes, e.g. 1+2+4 =
/// 7.
/// </summary>
public enum JuiceType
{
    ScaleX = 1,
    ScaleY = 2,
    ScaleZ = 4,
    ScaleXYZ = 7,
    TranslateX = 8,
    TranslateY = 16,
    TranslateZ = 32,
    TranslateXYZ = 56,
    RotationX = 64,
    RotationY = 128,
    RotationZ = 256,
    RotationXYZ = 448
}
