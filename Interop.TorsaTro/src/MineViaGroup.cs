/*
 * Adds no members to IMineViaGroup; its CoClass attribute makes new MineViaGroup() create a
 * MineViaGroupClass.
 */
using System.Runtime.InteropServices;

namespace TorsaTro
{
    [ComImport]
    [Guid("00140612-B1BA-11CE-ABC6-F5B2E79D9E3F")]
    [CoClass(typeof(MineViaGroupClass))]
    public interface MineViaGroup : IMineViaGroup
    {
    }
}
