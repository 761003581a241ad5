using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    // Its interface ID (that of the default interface) is in none of the files.
    [CoClass(typeof(VELNERIOUnitInfoClass))]
    public interface VELNERIOUnitInfo : INTLXUnitInfo2
    {
    }
}
