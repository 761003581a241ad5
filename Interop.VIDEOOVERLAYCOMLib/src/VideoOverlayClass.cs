#pragma warning disable 1591

namespace VIDEOOVERLAYCOMLib {
    
    
    /// <summary>
    /// Coclass wrapper: instances are created through COM, and its events come from the
    /// _IVideoOverlayEvents source interface named here.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("91F4C5A5-A5D1-45A6-8F73-DF87B2624AE2")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(2)]
    [System.Runtime.InteropServices.ComSourceInterfaces("VIDEOOVERLAYCOMLib._IVideoOverlayEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImport()]
    public class VideoOverlayClass : IVideoOverlay, VideoOverlay, _IVideoOverlayEvents_Event {
        
        /// <summary>
        /// Each extern body runs in the runtime, which forwards the call to the COM object; the
        /// DispIds must match those of IVideoOverlay.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddText(
                        [System.Runtime.InteropServices.InAttribute()] short x, 
                        [System.Runtime.InteropServices.InAttribute()] short y, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        
        /// <summary>
        /// Only the coordinates are passed, with no text argument. DispId 3 must stay equal to the
        /// one on IVideoOverlay.DeleteText, or the call lands on a different member of the
        /// component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteText(
                        [System.Runtime.InteropServices.InAttribute()] short x, 
                        [System.Runtime.InteropServices.InAttribute()] short y);
        
        /// <summary>
        /// The int hdc limits the device context to 32 bits here as well.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Update(
                        [System.Runtime.InteropServices.InAttribute()] int hdc, 
                        [System.Runtime.InteropServices.InAttribute()] short DirectDraw);
        
        /// <summary>
        /// Only a single BSTR is passed, with no coordinates. A null managed string is marshalled
        /// as a null BSTR rather than an empty one, so the component may receive either form
        /// depending on what the caller passes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AdvancedText(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ScriptText);
        
        /// <summary>
        /// Unlike AddText, this method takes no x or y. Only the short Attrib and the string reach
        /// the component, so any placement or styling has to be carried by those two values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PutText(
                        [System.Runtime.InteropServices.InAttribute()] short Attrib, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        
        /// <summary>
        /// The x and y are shorts, as in AddText, so they are limited to -32768 through 32767. A
        /// value computed as an int must be cast before the call; for example, 40000 wraps to
        /// -25536 and would then no longer match the position the text was added at.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UpdateText(
                        [System.Runtime.InteropServices.InAttribute()] short x, 
                        [System.Runtime.InteropServices.InAttribute()] short y, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Str);
        
        /// <summary>
        /// Clears every text item at once, where DeleteText removes only the one at a given
        /// position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
        
        /// <summary>
        /// Same signature as IVideoOverlay.SetFont; the style flags stay shorts so the marshalled
        /// layout matches.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetFont(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FacetName, 
                        [System.Runtime.InteropServices.InAttribute()] short Height, 
                        [System.Runtime.InteropServices.InAttribute()] short Bold, 
                        [System.Runtime.InteropServices.InAttribute()] short Italic, 
                        [System.Runtime.InteropServices.InAttribute()] short Underline);
    }
}
