/*
 * Lets new VELNERIOUnitStatus() create a VELNERIOUnitStatusClass exposing the INTLXUnitStatus3
 * members.
 */
using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    [ComImport]
    [Guid("ACBC310A-ACFC-4002-BEA1-34AE15B925C4")]
    [CoClass(typeof(VELNERIOUnitStatusClass))]
    public interface VELNERIOUnitStatus : INTLXUnitStatus3
    {
    }
}
