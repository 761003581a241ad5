/*
 * Adds per-stream lookups to the unit information interface. From a 16-bit stream index it returns
 * a video stream's termination and camera-control ints, an audio or text stream's name and video
 * association mask, and a text stream's ID. From a byte it returns an alarm tag's name. Each
 * member is a parameterized property getter, called in C# as a get_ method and bound by its
 * DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace INTELLEXAPILib
{
    // Unit information interface, with the members VELNERIOUnitInfoClass implements;
    // its interface ID is in none of the files, so none is given here.
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface INTLXUnitInfo2 : INTLXUnitInfo
    {
        [SpecialName]
        [DispId(12)]
        int get_VideoTermination(
                            [In()] short nVideo);
        [SpecialName]
        [DispId(13)]
        int get_VideoCamCtrl(
                            [In()] short nVideo);
        [SpecialName]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_AudioName(
                            [In()] short nAudio);
        [SpecialName]
        [DispId(16)]
        int get_AudioVideoAssociationMask(
                            [In()] short nAudio);
        [SpecialName]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TextName(
                            [In()] short nText);
        [SpecialName]
        [DispId(19)]
        short get_TextID(
                            [In()] short nText);
        [SpecialName]
        [DispId(20)]
        int get_TextVideoAssociationMask(
                            [In()] short nText);
        /// <summary>
        /// The byte index limits tag numbers to 0 through 255.
        /// </summary>
        [SpecialName]
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_AlarmTag(
                            [In()] byte bTagNum);
    }
}
