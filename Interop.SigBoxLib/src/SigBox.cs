/*
 * Signature box interface whose CoClass attribute lets C# code write new SigBox() to create a
 * SigBoxClass.
 */
using System.Runtime.InteropServices;

namespace SigBoxLib
{
    [ComImport]
    [Guid("A7C47A81-96CC-11CF-8B85-0020AFE89883")]
    [CoClass(typeof(SigBoxClass))]
    public interface SigBox : _DSigBox, _DSigBoxEvents_Event
    {
    }
}
