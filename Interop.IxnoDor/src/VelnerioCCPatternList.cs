/*
 * Lets new VelnerioCCPatternList() create a VelnerioCCPatternListClass exposing the
 * IVelnerioCCPatternList members.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComImport]
    [Guid("CF73E6DE-3F8D-433F-BDEF-1D1A32A6E6B6")]
    [CoClass(typeof(VelnerioCCPatternListClass))]
    public interface VelnerioCCPatternList : IVelnerioCCPatternList
    {
    }
}
