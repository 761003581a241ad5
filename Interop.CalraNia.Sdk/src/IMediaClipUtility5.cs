/*
 * Last interface in the chain, adding four members, DispIds 13 to 16, after the twelve redeclared
 * from IMediaClipUtility4. The additions work directly on a clip path or stream id: checking for
 * and validating a digital signature against key bytes, reading one frame of a text stream, and
 * extracting export metadata. The runtime maps members to vtable slots by declaration order, so
 * the repeated block must match IMediaClipUtility4 in order and signature. New members can only go
 * at the end.
 */
namespace CalraNia.Sdk {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("880BFCC4-98DF-4CCA-8FED-F413EEB5D7F3")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IMediaClipUtility5 : IMediaClipUtility4 {
        /// <summary>
        /// Each redeclared member keeps the DispId it had when it was first declared in the chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        bool LoadClip([In, MarshalAs(UnmanagedType.BStr)] string ClipPath);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        bool GetClipInfo(out DateTime UtcStartTime, out DateTime UtcEndTime, out int startTimeOffset, out int endTimeOffset, [MarshalAs(UnmanagedType.BStr)] out string startShortTimeZone, [MarshalAs(UnmanagedType.BStr)] out string endShortTimeZone, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array streamIds);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        bool GetClipStreamInfo([In] int streamId, [MarshalAs(UnmanagedType.BStr)] out string Name, out bool HasAudio);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        ResultCode ExtractMediaClip([In, MarshalAs(UnmanagedType.BStr)] string ClipPath, [In, MarshalAs(UnmanagedType.BStr)] string extractedPath);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        bool CancelMediaClip([In, MarshalAs(UnmanagedType.BStr)] string ClipPath);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        bool VerifySignedClipPackage([In, MarshalAs(UnmanagedType.BStr)] string publicKey, [In, MarshalAs(UnmanagedType.BStr)] string clipPackageFilename, [In, MarshalAs(UnmanagedType.BStr)] string tempLocation);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        bool ClipPurgeTimeOut([In] int timeout);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        bool LoadClipWithExportedText([In, MarshalAs(UnmanagedType.BStr)] string ClipPath);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        bool GetContainerType([MarshalAs(UnmanagedType.BStr)] out string containerType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        bool GetClipInfo2(out DateTime UtcStartTime, out DateTime UtcEndTime, out int startTimeOffset, out int endTimeOffset, out int timeZoneID, [MarshalAs(UnmanagedType.BStr)] out string startShortTimeZone, [MarshalAs(UnmanagedType.BStr)] out string endShortTimeZone, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(CalraNia.Sdk.StreamItem))] out Array streamItems);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        bool GetClipInfo3([MarshalAs(UnmanagedType.Interface)] out IMediaClipInfo clipInfo);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        bool GetStreamEvents([In] ref StreamType Type, [In] ref uint fileStreamId, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType=typeof(CalraNia.Sdk.IMediaStreamEvent))] out Array events);
        /// <summary>
        /// keyBytes is marshalled as a SAFEARRAY of unsigned bytes, so a byte array fits. Like
        /// ExtractMediaClip, this takes the clip path as an argument instead of working on a loaded
        /// clip.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(13)]
        bool ValidateDigitalSignature([In, MarshalAs(UnmanagedType.BStr)] string ClipPath, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] Array keyBytes);
        /// <summary>
        /// Takes only the path and returns a bool, so it needs no key bytes, unlike
        /// ValidateDigitalSignature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(14)]
        bool HasDigitalSignature([In, MarshalAs(UnmanagedType.BStr)] string ClipPath);
        /// <summary>
        /// Selects a text stream by a uint fileStreamId, the same type GetStreamEvents takes, plus
        /// a uint frame number. The frame comes back as an IMediaTextFrame COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        bool GetTextStreamFrame([In] uint fileStreamId, [In] uint frame, [MarshalAs(UnmanagedType.Interface)] out IMediaTextFrame Text);
        /// <summary>
        /// DispId 0x10 is 16, the next id after 15. Scalar details come back as BSTR strings and a
        /// uint fileCount. filenames, missingFilenames and renamedFilenames each arrive as a
        /// SAFEARRAY of BSTR, so their elements are strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x10)]
        bool ExtractExportMetadata([In, MarshalAs(UnmanagedType.BStr)] string ClipPath, [MarshalAs(UnmanagedType.BStr)] out string exportId, [MarshalAs(UnmanagedType.BStr)] out string username, [MarshalAs(UnmanagedType.BStr)] out string exportTime, [MarshalAs(UnmanagedType.BStr)] out string machineName, out uint fileCount, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out Array filenames, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out Array missingFilenames, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out Array renamedFilenames);
    }
}
