/*
 * Lists Out as zero, then nine compass positions in rows from NW.
 */
namespace CalmeLio.Common.HDVR
{
    public enum MP : int
    {
        Out, NW, N, NE,
        W, M, E,
        SW, S, SE
    }
}
