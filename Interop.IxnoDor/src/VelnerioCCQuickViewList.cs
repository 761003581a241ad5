/*
 * Lets new VelnerioCCQuickViewList() create a VelnerioCCQuickViewListClass exposing the
 * IVelnerioCCQuickViewList members.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComImport]
    [Guid("264BD650-8E1B-4010-879F-100F1D5FFA70")]
    [CoClass(typeof(VelnerioCCQuickViewListClass))]
    public interface VelnerioCCQuickViewList : IVelnerioCCQuickViewList
    {
    }
}
