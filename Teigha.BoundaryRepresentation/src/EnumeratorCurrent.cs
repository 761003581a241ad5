using System;
namespace Teigha.BoundaryRepresentation
{
    // The other halves of the enumerators in EnumeratorWrapper.cs: the typed Current. They stand on the
    // Teigha stand-in (stubs/Teigha), whose traversals yield nothing, so there is never a current element.
    public sealed partial class VertexEdgeEnumerator
    {
        public Edge Current { get { throw new InvalidOperationException(); } }
    }

    public sealed partial class ComplexShellEnumerator
    {
        public Shell Current { get { throw new InvalidOperationException(); } }
    }

    public sealed partial class EdgeLoopEnumerator
    {
        public BoundaryLoop Current { get { throw new InvalidOperationException(); } }
    }

    public sealed partial class FaceLoopEnumerator
    {
        public BoundaryLoop Current { get { throw new InvalidOperationException(); } }
    }

    public sealed partial class LoopEdgeEnumerator
    {
        public Edge Current { get { throw new InvalidOperationException(); } }
    }

    public sealed partial class LoopVertexEnumerator
    {
        public Vertex Current { get { throw new InvalidOperationException(); } }
    }

    public sealed partial class ShellFaceEnumerator
    {
        public Face Current { get { throw new InvalidOperationException(); } }
    }
}
