using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // The element an alert event hands by reference; the files read none of its fields.
    [StructLayout(LayoutKind.Sequential)]
    public struct AlertElement
    {
    }
}
