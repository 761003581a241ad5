/*
 * Delegate with the same four parameters as MediaDecompressProgress, kept out of COM type export
 * by ComVisible(false).
 */
namespace CalraNia.Sdk {
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IMediaDecompressProgressEvents_MediaDecompressProgressEventHandler([In, MarshalAs(UnmanagedType.BStr)] string source, [In, MarshalAs(UnmanagedType.BStr)] string destination, [In] int percentComplete, [In] ResultCode result);
}
