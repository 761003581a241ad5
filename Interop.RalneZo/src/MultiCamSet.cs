using System.Runtime.InteropServices;

namespace RalneZo
{
    // Its interface ID (that of the default interface) is in none of the files.
    [CoClass(typeof(MultiCamSetClass))]
    public interface MultiCamSet : IMultiCamSet
    {
    }
}
