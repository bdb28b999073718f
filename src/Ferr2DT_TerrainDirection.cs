/// <summary>
/// Edge directions for the four sides; None uses 100, outside the 0 to 3 range.
/// </summary>
public enum Ferr2DT_TerrainDirection
{
    Top = 0,
    Left = 1,
    Right = 2,
    Bottom = 3,
    None = 100
}
