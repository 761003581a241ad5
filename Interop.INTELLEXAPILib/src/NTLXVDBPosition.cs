/*
 * Lets C# code write new NTLXVDBPosition() to create an NTLXVDBPositionClass object.
 */
using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    [ComImport]
    [Guid("E50A9FA1-B346-49DD-8815-70BCCD0421A4")]
    [CoClass(typeof(NTLXVDBPositionClass))]
    public interface NTLXVDBPosition : INTLXVDBPosition
    {
    }
}
