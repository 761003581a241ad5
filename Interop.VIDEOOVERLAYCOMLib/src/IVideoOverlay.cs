/*
 * Declares the managed view of a COM interface so that .NET code can call a native video overlay
 * component. The runtime builds a wrapper from the GUID and attributes, so the methods have no
 * managed bodies. Each text argument is marshaled from a managed string to a BSTR, and every
 * coordinate or option is passed as a 16-bit short. The DispId values serve late-bound IDispatch
 * calls, while early-bound calls go by each method's position in the declaration.
 */
#pragma warning disable 1591

namespace VIDEOOVERLAYCOMLib {
    
    
    /// <summary>
    /// The GUID must equal the native interface's IID, or casting a COM object to this interface
    /// fails at runtime.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("6C8F62ED-75DC-4658-8D7F-102675BA9C10")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(4160)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IVideoOverlay {
        
        /// <summary>
        /// The coordinates are shorts, so callers holding int values need an explicit cast, and
        /// positions outside -32768 to 32767 cannot be expressed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddText(
                        [System.Runtime.InteropServices.InAttribute()] short x, 
                        [System.Runtime.InteropServices.InAttribute()] short y, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteText(
                        [System.Runtime.InteropServices.InAttribute()] short x, 
                        [System.Runtime.InteropServices.InAttribute()] short y);
        
        /// <summary>
        /// hdc is a 32-bit int, so a device-context handle held as an IntPtr must be cast to int
        /// first. DirectDraw is a short, not a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Update(
                        [System.Runtime.InteropServices.InAttribute()] int hdc, 
                        [System.Runtime.InteropServices.InAttribute()] short DirectDraw);
        
        /// <summary>
        /// The script string is copied into a BSTR for the call, and a null string is passed as a
        /// null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AdvancedText(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ScriptText);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PutText(
                        [System.Runtime.InteropServices.InAttribute()] short Attrib, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UpdateText(
                        [System.Runtime.InteropServices.InAttribute()] short x, 
                        [System.Runtime.InteropServices.InAttribute()] short y, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Str);
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveAll();
        
        /// <summary>
        /// Bold, Italic and Underline are shorts rather than bools, so callers pass numeric values
        /// that the marshaler forwards without conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetFont(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FacetName, 
                        [System.Runtime.InteropServices.InAttribute()] short Height, 
                        [System.Runtime.InteropServices.InAttribute()] short Bold, 
                        [System.Runtime.InteropServices.InAttribute()] short Italic, 
                        [System.Runtime.InteropServices.InAttribute()] short Underline);
    }
}
