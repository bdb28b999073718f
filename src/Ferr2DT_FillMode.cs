/// <summary>
/// Fill modes: closed, skirt, none, inverted closed, and fill-only closed or skirt variants.
/// </summary>
public enum Ferr2DT_FillMode
{
    Closed = 0,
    Skirt = 1,
    None = 2,
    InvertedClosed = 3,
    FillOnlyClosed = 4,
    FillOnlySkirt = 5
}
