/*
 * Defines a hidden sealed class that implements _IVideoOverlayEvents and holds an int cookie,
 * which its internal constructor sets to zero.
 */
#pragma warning disable 1591

namespace VIDEOOVERLAYCOMLib {
    
    
    /// <summary>
    /// ClassInterfaceType.None means COM sees only the interfaces this class implements, with no
    /// generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IVideoOverlayEvents_SinkHelper : _IVideoOverlayEvents {
        public int m_dwCookie;

        internal _IVideoOverlayEvents_SinkHelper() {
            this.m_dwCookie = 0;
        }
    }
}
