/*
 * Each of the seven enumerator classes walks one kind of boundary-representation adjacency, such
 * as a vertex's edges or a shell's faces, and yields typed topology objects through
 * IEnumerator<T>. Every class stores its native traverser as the UnmanagedObject handle from
 * EnumeratorBase and exposes it through GetImpObj as a typed pointer. Every class also routes the
 * untyped IEnumeratorCurrent through its typed Current.
 */
using System.Collections;
using System.Collections.Generic;
using Teigha.Runtime;
namespace Teigha.BoundaryRepresentation
{
    public sealed partial class VertexEdgeEnumerator : EnumeratorBase, IEnumerator<Edge>
    {
        /// <summary>
        /// The handle is cast without any type check, so it must really point to an
        /// OdBrVertexEdgeTraverser. The same rule holds for the matching method in every other
        /// class here.
        /// </summary>
        unsafe internal OdBrVertexEdgeTraverser* GetImpObj() { return (OdBrVertexEdgeTraverser*)UnmanagedObject.ToPointer(); }
        /// <summary>
        /// The typed Current is returned as object, which serves the non-generic
        /// IEnumerator.Current.
        /// </summary>
        protected sealed override object IEnumeratorCurrent { get { return Current; } }
    }

    public sealed partial class ComplexShellEnumerator : EnumeratorBase, IEnumerator<Shell>
    {
        unsafe internal OdBrComplexShellTraverser* GetImpObj() { return (OdBrComplexShellTraverser*)UnmanagedObject.ToPointer(); }
        protected sealed override object IEnumeratorCurrent { get { return Current; } }
    }
    public sealed partial class EdgeLoopEnumerator : EnumeratorBase, IEnumerator<BoundaryLoop>
    {
        unsafe internal OdBrEdgeLoopTraverser* GetImpObj() { return (OdBrEdgeLoopTraverser*)UnmanagedObject.ToPointer(); }
        protected sealed override object IEnumeratorCurrent { get { return Current; } }
    }
    public sealed partial class FaceLoopEnumerator : EnumeratorBase, IEnumerator<BoundaryLoop>
    {
        unsafe internal OdBrFaceLoopTraverser* GetImpObj() { return (OdBrFaceLoopTraverser*)UnmanagedObject.ToPointer(); }
        protected sealed override object IEnumeratorCurrent { get { return Current; } }
    }
    public sealed partial class LoopEdgeEnumerator : EnumeratorBase, IEnumerator<Edge>
    {
        unsafe internal OdBrLoopEdgeTraverser* GetImpObj() { return (OdBrLoopEdgeTraverser*)UnmanagedObject.ToPointer(); }
        protected sealed override object IEnumeratorCurrent { get { return Current; } }
    }
    public sealed partial class LoopVertexEnumerator : EnumeratorBase, IEnumerator<Vertex>
    {
        unsafe internal OdBrLoopVertexTraverser* GetImpObj() { return (OdBrLoopVertexTraverser*)UnmanagedObject.ToPointer(); }
        protected sealed override object IEnumeratorCurrent { get { return Current; } }
    }
    public sealed partial class ShellFaceEnumerator : EnumeratorBase, IEnumerator<Face>
    {
        /// <summary>
        /// The ShellFaceEnumerator handle must point to an OdBrShellFaceTraverser, because the cast
        /// relies on that.
        /// </summary>
        unsafe internal OdBrShellFaceTraverser* GetImpObj() { return (OdBrShellFaceTraverser*)UnmanagedObject.ToPointer(); }
        protected sealed override object IEnumeratorCurrent { get { return Current; } }
    }
}
