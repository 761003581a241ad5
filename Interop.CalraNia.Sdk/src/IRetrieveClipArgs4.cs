/*
 * Holds the settings for a clip retrieval: which cameras or media items to use, the UTC time
 * window, the output format and file name, and whether audio is included. The array properties
 * cross COM as SAFEARRAYs, typed VT_I4 for camera and media indices and VT_BSTR for media GUID
 * strings. An assigned array must therefore match its property, an int[] for the index arrays and
 * a string[] for MediaGuidIndices.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    // Clip retrieval arguments interface, with the members RetrieveClipArgsClass implements;
    // its interface ID is in none of the files, so none is given here.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRetrieveClipArgs4 : IRetrieveClipArgs3
    {
        /// <summary>
        /// An int[] such as {0, 2} goes over as a one-dimensional VT_I4 SAFEARRAY; the getter
        /// returns a System.Array that the caller casts to int[].
        /// </summary>
        System.Array CameraIndices
        {
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_I4)]
            get;
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_I4)]
            set;
        }
        /// <summary>
        /// Both window ends are marshaled as OLE DATE values with no DateTimeKind, so a local time
        /// assigned here is passed on unchanged.
        /// </summary>
        System.DateTime UtcStartTime
        {
            get;
            [param: InAttribute()]
            set;
        }
        System.DateTime UtcEndTime
        {
            get;
            [param: InAttribute()]
            set;
        }
        string Format
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        bool GetAudio
        {
            get;
            [param: InAttribute()]
            set;
        }
        string FileName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        System.Array MediaIndices
        {
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
            get;
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
            set;
        }
        /// <summary>
        /// Unlike the two index arrays, this one holds strings as VT_BSTR elements.
        /// </summary>
        System.Array MediaGuidIndices
        {
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
            get;
            [param: InAttribute()]
            [param: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
            set;
        }
    }
}
