using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CalraNia.Sdk.Recorders
{
    /// <summary>
    /// The recorder factory interface that connects to a VideoEdge NVR; its interface ID is in
    /// none of the files.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRecorderFactory5
    {
        /// <summary>The recorder object (a RecorderClass), or null when no recorder could be created.</summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateVideoEdgeNvr([In, MarshalAs(UnmanagedType.BStr)] string address, [In, MarshalAs(UnmanagedType.BStr)] string userName, [In, MarshalAs(UnmanagedType.BStr)] string password, [In] int port, [In] bool isWan, [In] bool isSecureConnection);
    }

    // Coclass interface of the recorder factory, over its newest interface; its interface ID is in none of the files.
    public interface RecorderFactory : IRecorderFactory5
    {
    }

    /// <summary>
    /// COM-imported coclass of the recorder factory. Its class ID is in none of the files, so it
    /// carries an empty one: the native recorder SDK is a device.
    /// </summary>
    [ComImport, Guid("00000000-0000-0000-0000-000000000000"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RecorderFactoryClass : RecorderFactory, IRecorderFactory5
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CreateVideoEdgeNvr([In, MarshalAs(UnmanagedType.BStr)] string address, [In, MarshalAs(UnmanagedType.BStr)] string userName, [In, MarshalAs(UnmanagedType.BStr)] string password, [In] int port, [In] bool isWan, [In] bool isSecureConnection);
    }

    // A camera of a recorder, as GetCamera gives it back; its interface ID is in none of the files.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICameraInfo
    {
        int Index { get; }
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }
        bool IsControlable { get; }
    }
}
