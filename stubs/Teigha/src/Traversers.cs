// Stand-ins for the native B-rep traversers of the Teigha CAD kit (not rebuilt), which 117's enumerators
// point at through EnumeratorBase.UnmanagedObject: empty unmanaged structs, so that the pointer casts compile.
namespace Teigha.BoundaryRepresentation
{
    public struct OdBrVertexEdgeTraverser { }

    public struct OdBrComplexShellTraverser { }

    public struct OdBrEdgeLoopTraverser { }

    public struct OdBrFaceLoopTraverser { }

    public struct OdBrLoopEdgeTraverser { }

    public struct OdBrLoopVertexTraverser { }

    public struct OdBrShellFaceTraverser { }
}
