/*
 * Lets new VelnerioCCFeatureList() create a VelnerioCCFeatureListClass exposing the
 * IVelnerioCCFeatureList members.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComImport]
    [Guid("526B9A96-2353-4A3C-B295-4D66E7C7410D")]
    [CoClass(typeof(VelnerioCCFeatureListClass))]
    public interface VelnerioCCFeatureList : IVelnerioCCFeatureList
    {
    }
}
