/*
 * Orientation of a point triple: clockwise, counter-clockwise or collinear.
 */
namespace Poly2Tri
{
    public enum Orientation
    {
        CW = 0,
        CCW = 1,
        Collinear = 2
    }
}
