// Stand-ins for the boundary-representation entities of the Teigha CAD kit (not rebuilt): the element types
// that 117's enumerators hand out. They carry nothing, since no native body stands behind them.
namespace Teigha.BoundaryRepresentation
{
    public sealed class Vertex
    {
    }

    public sealed class Edge
    {
    }

    public sealed class BoundaryLoop
    {
    }

    public sealed class Face
    {
    }

    public sealed class Shell
    {
    }
}
