using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CalraNia.Sdk.Recorders
{
    /// <summary>
    /// COM-imported coclass of a recorder of the recorder type library, with the members the video
    /// clients call; a factory hands it out, connected to one recorder. Its class ID is in none of
    /// the files, so it carries an empty one: the native recorder is a device.
    /// </summary>
    [ComImport, Guid("00000000-0000-0000-0000-000000000000"), ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("CalraNia.Sdk.ClipRetrieveEvents\0\0")]
    public class RecorderClass : ClipRetrieveEvents_Event
    {
        public virtual extern event ClipRetrieveEvents_ClipRetrieveProgressEventEventHandler ClipRetrieveProgressEvent;
        public virtual extern event ClipRetrieveEvents_ClipRetrieveErrorEventEventHandler ClipRetrieveErrorEvent;
        public virtual extern event ClipRetrieveEvents_ClipRetrieveCompleteEventEventHandler ClipRetrieveCompleteEvent;

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode GetVersion([MarshalAs(UnmanagedType.BStr)] out string version);

        /// <summary>The camera indexes come back as a SAFEARRAY of VT_I4; each is passed to GetCamera.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCameraList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Array cameraList);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode GetCamera([In] int cameraIndex, [MarshalAs(UnmanagedType.Interface)] out ICameraInfo cameraInfo);

        /// <summary>Starts retrieving the clips the arguments describe; returns the search ID that CancelRetrieveClips takes.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string RetrieveClips([In, MarshalAs(UnmanagedType.Interface)] RetrieveClipArgs args);

        /// <summary>As RetrieveClips, exporting the clip to the given file.</summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string RetrieveClips([In, MarshalAs(UnmanagedType.Interface)] RetrieveClipArgs args, [In, MarshalAs(UnmanagedType.BStr)] string exportPath);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool CancelRetrieveClips([In, MarshalAs(UnmanagedType.BStr)] string searchId);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode StartSession([In] int cameraIndex);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode StopSession([In] int cameraIndex);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode RunPreset([In] int cameraIndex, [In] int presetId);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode RunPattern([In] int cameraIndex, [In] bool repeat, [In] int patternId);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern ResultCode GenerateAlarmWithMessage([In] int cameraIndex, [In, MarshalAs(UnmanagedType.BStr)] string message);
    }
}
