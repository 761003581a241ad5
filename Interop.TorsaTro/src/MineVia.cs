/*
 * Joins IMineVia's members with its events; the CoClass attribute makes new MineVia() create a
 * MineViaClass.
 */
using System.Runtime.InteropServices;

namespace TorsaTro
{
    [ComImport]
    [Guid("00140602-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [CoClass(typeof(MineViaClass))]
    public interface MineVia : IMineVia, _MineViaEvents_Event
    {
    }
}
