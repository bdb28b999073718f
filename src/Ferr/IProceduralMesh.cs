/*
 * Contract for components that rebuild a mesh and expose its Mesh and MeshFilter.
 */
using UnityEngine;

namespace Ferr
{
    public interface IProceduralMesh
    {
        Mesh MeshData { get; }
        MeshFilter MeshFilter { get; }

        void Build(bool aFullBuild);
    }
}
