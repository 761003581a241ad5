#pragma warning disable 1591

namespace AxSigBoxLib
{
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Holds three short values, each limited to -32768..32767; a wider source value must be
    /// narrowed by whoever builds the instance.
    /// </summary>
    public class _DSigBoxEvents_PenEvent {
        
        public short x;
        
        public short y;
        
        public short p;
        
        /// <summary>
        /// Arguments are positional and all share the type short, so passing (y, x, p) still
        /// compiles and silently swaps the fields; keep call sites in this order.
        /// </summary>
        public _DSigBoxEvents_PenEvent(short x, short y, short p) {
            this.x = x;
            this.y = y;
            this.p = p;
        }
    }
    
    /// <summary>
    /// Carries one flag for both transitions, so a single handler sees both press (true) and
    /// release (false) and must branch on it.
    /// </summary>
    public class _DSigBoxEvents_RightButtonEvent {
        
        public bool bButtonDown;
        
        public _DSigBoxEvents_RightButtonEvent(bool bButtonDown) {
            this.bButtonDown = bButtonDown;
        }
    }
    
    public class _DSigBoxEvents_LeftButtonEvent {
        
        public bool bButtonDown;
        
        public _DSigBoxEvents_LeftButtonEvent(bool bButtonDown) {
            this.bButtonDown = bButtonDown;
        }
    }
    
    /// <summary>
    /// Same field layout as the pen and raw-data classes, but a distinct type, so a handler written
    /// for one of them cannot be attached to another's event.
    /// </summary>
    public class _DSigBoxEvents_PenLCDEvent {
        
        public short x;
        
        public short y;
        
        public short p;
        
        public _DSigBoxEvents_PenLCDEvent(short x, short y, short p) {
            this.x = x;
            this.y = y;
            this.p = p;
        }
    }
    
    public class _DSigBoxEvents_PenRawDataEvent {
        
        public short x;
        
        public short y;
        
        public short p;
        
        public _DSigBoxEvents_PenRawDataEvent(short x, short y, short p) {
            this.x = x;
            this.y = y;
            this.p = p;
        }
    }
    
    /// <summary>
    /// Six classes here (button, hot spot, switch, selector, radio button, check box) share this
    /// id/tag pair of shorts, yet none can stand in for another, because each delegate names its
    /// own class.
    /// </summary>
    public class _DSigBoxEvents_ButtonEvent {
        
        public short id;
        
        public short tag;
        
        public _DSigBoxEvents_ButtonEvent(short id, short tag) {
            this.id = id;
            this.tag = tag;
        }
    }
    
    public class _DSigBoxEvents_HotSpotEvent {
        
        public short id;
        
        public short tag;
        
        public _DSigBoxEvents_HotSpotEvent(short id, short tag) {
            this.id = id;
            this.tag = tag;
        }
    }
    
    public class _DSigBoxEvents_SwitchEvent {
        
        public short id;
        
        public short tag;
        
        public _DSigBoxEvents_SwitchEvent(short id, short tag) {
            this.id = id;
            this.tag = tag;
        }
    }
    
    public class _DSigBoxEvents_SelectorEvent {
        
        public short id;
        
        public short tag;
        
        public _DSigBoxEvents_SelectorEvent(short id, short tag) {
            this.id = id;
            this.tag = tag;
        }
    }
    
    public class _DSigBoxEvents_RadioButtonEvent {
        
        public short id;
        
        public short tag;
        
        public _DSigBoxEvents_RadioButtonEvent(short id, short tag) {
            this.id = id;
            this.tag = tag;
        }
    }
    
    /// <summary>
    /// Its only field is the timedOut flag; the class has no member for other data.
    /// </summary>
    public class _DSigBoxEvents_MagCardEvent {
        
        public bool timedOut;
        
        public _DSigBoxEvents_MagCardEvent(bool timedOut) {
            this.timedOut = timedOut;
        }
    }
    
    public class _DSigBoxEvents_CheckBoxEvent {
        
        public short id;
        
        public short tag;
        
        public _DSigBoxEvents_CheckBoxEvent(short id, short tag) {
            this.id = id;
            this.tag = tag;
        }
    }
    
    public class _DSigBoxEvents_MiddleButtonEvent {
        
        public bool bButtonDown;
        
        public _DSigBoxEvents_MiddleButtonEvent(bool bButtonDown) {
            this.bButtonDown = bButtonDown;
        }
    }
    
    /// <summary>
    /// Unlike the left, middle and right button classes, this one also carries a numeric button
    /// identifier, so one event type can report several buttons.
    /// </summary>
    public class _DSigBoxEvents_HardwareButtonEvent {
        
        public short nButtonID;
        
        public bool bButtonDown;
        
        public _DSigBoxEvents_HardwareButtonEvent(short nButtonID, bool bButtonDown) {
            this.nButtonID = nButtonID;
            this.bButtonDown = bButtonDown;
        }
    }
    
    /// <summary>
    /// Only two coordinates, with no third value as the pen classes have; the same is true of the
    /// pen-down class below.
    /// </summary>
    public class _DSigBoxEvents_PenUpEvent {
        
        public short x;
        
        public short y;
        
        public _DSigBoxEvents_PenUpEvent(short x, short y) {
            this.x = x;
            this.y = y;
        }
    }
    
    public class _DSigBoxEvents_PenDownEvent {
        
        public short x;
        
        public short y;
        
        public _DSigBoxEvents_PenDownEvent(short x, short y) {
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// Every delegate returns void and takes (object sender, payload), so a handler gives nothing
    /// back to the raiser; any reply has to be written into the payload's public fields.
    /// </summary>
    public delegate void _DSigBoxEvents_ButtonEventHandler(object sender, _DSigBoxEvents_ButtonEvent e);
    
    public delegate void _DSigBoxEvents_CheckBoxEventHandler(object sender, _DSigBoxEvents_CheckBoxEvent e);
    
    public delegate void _DSigBoxEvents_HardwareButtonEventHandler(object sender, _DSigBoxEvents_HardwareButtonEvent e);
    
    public delegate void _DSigBoxEvents_HotSpotEventHandler(object sender, _DSigBoxEvents_HotSpotEvent e);
    
    public delegate void _DSigBoxEvents_LeftButtonEventHandler(object sender, _DSigBoxEvents_LeftButtonEvent e);
    
    public delegate void _DSigBoxEvents_MagCardEventHandler(object sender, _DSigBoxEvents_MagCardEvent e);
    
    public delegate void _DSigBoxEvents_MiddleButtonEventHandler(object sender, _DSigBoxEvents_MiddleButtonEvent e);
    
    public delegate void _DSigBoxEvents_PenDownEventHandler(object sender, _DSigBoxEvents_PenDownEvent e);
    
    public delegate void _DSigBoxEvents_PenEventHandler(object sender, _DSigBoxEvents_PenEvent e);
    
    public delegate void _DSigBoxEvents_PenLCDEventHandler(object sender, _DSigBoxEvents_PenLCDEvent e);
    
    public delegate void _DSigBoxEvents_PenRawDataEventHandler(object sender, _DSigBoxEvents_PenRawDataEvent e);
    
    public delegate void _DSigBoxEvents_PenUpEventHandler(object sender, _DSigBoxEvents_PenUpEvent e);
    
    public delegate void _DSigBoxEvents_RadioButtonEventHandler(object sender, _DSigBoxEvents_RadioButtonEvent e);
    
    public delegate void _DSigBoxEvents_RightButtonEventHandler(object sender, _DSigBoxEvents_RightButtonEvent e);
    
    public delegate void _DSigBoxEvents_SelectorEventHandler(object sender, _DSigBoxEvents_SelectorEvent e);
    
    /// <summary>
    /// Subscribing needs a method whose parameter is exactly this payload class; a method taking
    /// object or EventArgs will not convert to this delegate type.
    /// </summary>
    public delegate void _DSigBoxEvents_SwitchEventHandler(object sender, _DSigBoxEvents_SwitchEvent e);
}
#pragma warning restore 1591
