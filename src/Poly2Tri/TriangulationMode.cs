/*
 * Triangulation input modes: unconstrained, constrained, or polygon.
 */
namespace Poly2Tri
{
    public enum TriangulationMode
    {
        Unconstrained = 0,
        Constrained = 1,
        Polygon = 2
    }
}
