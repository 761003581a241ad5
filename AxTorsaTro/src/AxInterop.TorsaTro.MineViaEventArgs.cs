#pragma warning disable 1591

namespace AxTorsaTro {
    
    /// <summary>
    ///_MineViaEvents_HelpEventHandler delegate
    ///</summary>
    public delegate void _MineViaEvents_HelpEventHandler(object sender, _MineViaEvents_HelpEvent e);
    
    /// <summary>
    ///_MineViaEvents_KeyDownEventHandler delegate
    ///</summary>
    public delegate void _MineViaEvents_KeyDownEventHandler(object sender, _MineViaEvents_KeyDownEvent e);
    
    /// <summary>
    ///_MineViaEvents_KeyPressEventHandler delegate
    ///</summary>
    public delegate void _MineViaEvents_KeyPressEventHandler(object sender, _MineViaEvents_KeyPressEvent e);
    
    /// <summary>
    ///_MineViaEvents_KeyUpEventHandler delegate
    ///</summary>
    public delegate void _MineViaEvents_KeyUpEventHandler(object sender, _MineViaEvents_KeyUpEvent e);
    
    /// <summary>
    ///_MineViaEvents_MouseDownEventHandler delegate
    ///</summary>
    public delegate void _MineViaEvents_MouseDownEventHandler(object sender, _MineViaEvents_MouseDownEvent e);
    
    /// <summary>
    ///_MineViaEvents_MouseMoveEventHandler delegate
    ///</summary>
    public delegate void _MineViaEvents_MouseMoveEventHandler(object sender, _MineViaEvents_MouseMoveEvent e);
    
    /// <summary>
    ///_MineViaEvents_MouseUpEventHandler delegate
    ///</summary>
    public delegate void _MineViaEvents_MouseUpEventHandler(object sender, _MineViaEvents_MouseUpEvent e);
    
    /// <summary>
    ///_MineViaEvents_ReadyStateChangeEventHandler delegate
    ///</summary>
    public delegate void _MineViaEvents_ReadyStateChangeEventHandler(object sender, _MineViaEvents_ReadyStateChangeEvent e);
    
    /// <summary>
    ///_MineViaEvents_VectorContainerEventHandler delegate
    ///</summary>
    public delegate void _MineViaEvents_VectorContainerEventHandler(object sender, _MineViaEvents_VectorContainerEvent e);
    
    /// <summary>
    ///_MineViaEvents_VectorEventEventHandler delegate
    ///</summary>
    public delegate void _MineViaEvents_VectorEventEventHandler(object sender, _MineViaEvents_VectorEventEvent e);
    
    /// <summary>
    ///_MineViaEvents_VectorGroupsEventHandler delegate
    ///</summary>
    public delegate void _MineViaEvents_VectorGroupsEventHandler(object sender, _MineViaEvents_VectorGroupsEvent e);
    
    /// <summary>
    ///_MineViaEvents_VectorLayersEventHandler delegate
    ///</summary>
    public delegate void _MineViaEvents_VectorLayersEventHandler(object sender, _MineViaEvents_VectorLayersEvent e);
    
    /// <summary>
    ///_MineViaEvents_VectorObjectsEventHandler delegate
    ///</summary>
    public delegate void _MineViaEvents_VectorObjectsEventHandler(object sender, _MineViaEvents_VectorObjectsEvent e);
    
    /// <summary>
    ///_MineViaEvents_VectorVerticesEventHandler delegate
    ///</summary>
    public delegate void _MineViaEvents_VectorVerticesEventHandler(object sender, _MineViaEvents_VectorVerticesEvent e);
    
    /// <summary>
    ///_MineViaEvents_HelpEvent Event wrapper class
    ///</summary>
    public class _MineViaEvents_HelpEvent {
        /// <summary>
        /// The three help values are stored as 32-bit ints in the same order as the constructor's
        /// parameters; nothing here interprets them.
        /// </summary>
        public int nDlgID;
        public int hElement;
        public int nCtlID;
        /// <summary>
        /// The this-qualification is needed because each parameter name shadows its field; without
        /// it every parameter would be assigned to itself and the fields would stay zero.
        /// </summary>
        public _MineViaEvents_HelpEvent(int nDlgID, int hElement, int nCtlID) {
            this.nDlgID = nDlgID;
            this.hElement = hElement;
            this.nCtlID = nCtlID;
        }
    }
    
    /// <summary>
    ///_MineViaEvents_Event wrapper class
    ///</summary>
    public class _MineViaEvents_KeyDownEvent {
        /// <summary>
        /// The key code and shift state are kept as 16-bit shorts, exactly as received; no key
        /// mapping or modifier decoding happens here, so a handler must interpret shift itself.
        /// </summary>
        public short keyCode;
        public short shift;
        public _MineViaEvents_KeyDownEvent(short keyCode, short shift) {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }
    
    /// <summary>
    ///_MineViaEvents_Event wrapper class
    ///</summary>
    public class _MineViaEvents_KeyPressEvent {
        /// <summary>
        /// Only one character value is carried; unlike the key-down and key-up wrappers, there is
        /// no shift field.
        /// </summary>
        public short keyAscii;
        public _MineViaEvents_KeyPressEvent(short keyAscii) {
            this.keyAscii = keyAscii;
        }
    }
    
    /// <summary>
    ///_MineViaEvents_Event wrapper class
    ///</summary>
    public class _MineViaEvents_KeyUpEvent {
        public short keyCode;
        public short shift;
        public _MineViaEvents_KeyUpEvent(short keyCode, short shift) {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }
    
    /// <summary>
    ///_MineViaEvents_Event wrapper class
    ///</summary>
    public class _MineViaEvents_MouseDownEvent {
        /// <summary>
        /// The three mouse wrappers share this layout, with two shorts followed by two doubles,
        /// filled positionally, so callers must pass arguments in button, shift, x, y order.
        /// </summary>
        public short button;
        public short shift;
        public double x;
        public double y;
        public _MineViaEvents_MouseDownEvent(short button, short shift, double x, double y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    ///_MineViaEvents_Event wrapper class
    ///</summary>
    public class _MineViaEvents_MouseMoveEvent {
        /// <summary>
        /// Same fields and constructor order as the mouse-down wrapper, but the classes share no
        /// base type, so a handler written for one cannot accept another.
        /// </summary>
        public short button;
        public short shift;
        public double x;
        public double y;
        public _MineViaEvents_MouseMoveEvent(short button, short shift, double x, double y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    ///_MineViaEvents_Event wrapper class
    ///</summary>
    public class _MineViaEvents_MouseUpEvent {
        public short button;
        public short shift;
        public double x;
        public double y;
        public _MineViaEvents_MouseUpEvent(short button, short shift, double x, double y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    ///_MineViaEvents_Event wrapper class
    ///</summary>
    public class _MineViaEvents_ReadyStateChangeEvent {
        /// <summary>
        /// The ready state arrives as a plain int, and no enumeration limits its range.
        /// </summary>
        public int nReadyState;
        public _MineViaEvents_ReadyStateChangeEvent(int nReadyState) {
            this.nReadyState = nReadyState;
        }
    }
    
    /// <summary>
    ///_MineViaEvents_Event wrapper class
    ///</summary>
    public class _MineViaEvents_VectorContainerEvent {
        /// <summary>
        /// All four values are shorts; C# has no implicit narrowing, so a caller holding ints must
        /// cast each one, and an unchecked cast drops bits outside -32768 to 32767.
        /// </summary>
        public short nEventType;
        public short nObjectType;
        public short nState;
        public short nStatus;
        public _MineViaEvents_VectorContainerEvent(short nEventType, short nObjectType, short nState, short nStatus) {
            this.nEventType = nEventType;
            this.nObjectType = nObjectType;
            this.nState = nState;
            this.nStatus = nStatus;
        }
    }
    
    /// <summary>
    ///_MineViaEvents_Event wrapper class
    ///</summary>
    public class _MineViaEvents_VectorEventEvent {
        /// <summary>
        /// The widest wrapper holds thirteen values: three shorts, two ints, two object references
        /// and six doubles; nLevel is an int while nStatus and nErrorCode are shorts, so those
        /// values cannot trade places without a cast.
        /// </summary>
        public short nEvent;
        public short nStatus;
        public int nLevel;
        public short nErrorCode;
        /// <summary>
        /// These fields hold the same instances the caller passed, not copies, and nothing here
        /// rejects null.
        /// </summary>
        public TorsaTro.MineViaObject pObject;
        public TorsaTro.MineViaLayer pLayer;
        /// <summary>
        /// The six doubles are assigned in parameter order, so two swapped double arguments still
        /// compile and silently land in the wrong fields.
        /// </summary>
        public double x1;
        public double y1;
        public double z1;
        public double x2;
        public double y2;
        public double z2;
        /// <summary>
        /// The flags are kept as a raw int; no bits are tested or masked here.
        /// </summary>
        public int dwFlags;
        public _MineViaEvents_VectorEventEvent(short nEvent, short nStatus, int nLevel, short nErrorCode, TorsaTro.MineViaObject pObject, TorsaTro.MineViaLayer pLayer, double x1, double y1, double z1, double x2, double y2, double z2, int dwFlags) {
            this.nEvent = nEvent;
            this.nStatus = nStatus;
            this.nLevel = nLevel;
            this.nErrorCode = nErrorCode;
            this.pObject = pObject;
            this.pLayer = pLayer;
            this.x1 = x1;
            this.y1 = y1;
            this.z1 = z1;
            this.x2 = x2;
            this.y2 = y2;
            this.z2 = z2;
            this.dwFlags = dwFlags;
        }
    }
    
    /// <summary>
    ///_MineViaEvents_Event wrapper class
    ///</summary>
    public class _MineViaEvents_VectorGroupsEvent {
        /// <summary>
        /// The field is public and writable, so if one handler reassigns it, later handlers invoked
        /// with the same wrapper instance see the new reference.
        /// </summary>
        public TorsaTro.MineViaGroup pGroup;
        public _MineViaEvents_VectorGroupsEvent(TorsaTro.MineViaGroup pGroup) {
            this.pGroup = pGroup;
        }
    }
    
    /// <summary>
    ///_MineViaEvents_Event wrapper class
    ///</summary>
    public class _MineViaEvents_VectorLayersEvent {
        /// <summary>
        /// Carries a single layer reference, stored as given without a null check.
        /// </summary>
        public TorsaTro.MineViaLayer pLayer;
        public _MineViaEvents_VectorLayersEvent(TorsaTro.MineViaLayer pLayer) {
            this.pLayer = pLayer;
        }
    }
    
    /// <summary>
    ///_MineViaEvents_Event wrapper class
    ///</summary>
    public class _MineViaEvents_VectorObjectsEvent {
        /// <summary>
        /// Carries a single object reference; like the other single-field wrappers, it only assigns
        /// the field and adds no behaviour.
        /// </summary>
        public TorsaTro.MineViaObject pObject;
        public _MineViaEvents_VectorObjectsEvent(TorsaTro.MineViaObject pObject) {
            this.pObject = pObject;
        }
    }
}
