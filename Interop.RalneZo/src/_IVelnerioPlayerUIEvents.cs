/*
 * Declares a COM interface with fifteen methods, DispId 1 to 15, called through IDispatch.
 * _IVelnerioPlayerUIEvents_Event exposes each method as a .NET event of the same name.
 */
using System.Runtime.InteropServices;

namespace RalneZo
{
    [ComImport]
    [Guid("B1F5AC50-4C09-11D2-992B-0080C8666E6D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IVelnerioPlayerUIEvents
    {
        [DispId(1)]
        void OnHelpContext(int a);
        /// <summary>
        /// The DateTime is filled from the date VARIANT that the dispatch call carries, and the
        /// short follows it.
        /// </summary>
        [DispId(2)]
        void OnPlayPosition(System.DateTime a, short b);
        [DispId(3)]
        void OnVDBPlayPostion(object a);
        [DispId(4)]
        void OnRButtonUp();
        [DispId(5)]
        void OnPlayerInitialized();
        [DispId(6)]
        void OnTextButton(short a);
        [DispId(7)]
        void OnFullScreen(short a);
        [DispId(8)]
        void OnRButtonClick(short a, short b, short c, short d);
        [DispId(9)]
        void OnPaneSelect(short a, short b);
        [DispId(10)]
        void OnDropCamera(short a, short b, string c);
        [DispId(11)]
        void OnAudioButton(short a);
        [DispId(12)]
        void OnTextIcon(short a);
        [DispId(13)]
        void OnVDBPlayPosition2(object a, int b);
        [DispId(14)]
        void OnZoom(short a);
        /// <summary>
        /// Unlike OnDropCamera, this method passes a string and an int before its two shorts.
        /// </summary>
        [DispId(15)]
        void OnDropLiveCamera(string a, int b, short c, short d);
    }
}
