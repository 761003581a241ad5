/*
 * Receives callbacks through the _DSigBoxEvents interface and relays each one to its own matching
 * delegate field. Each callback method passes its arguments through unchanged and does nothing
 * when its field is null. A caller therefore subscribes by assigning a delegate to a field, and
 * unsubscribes by setting that field back to null. The int field m_dwCookie is state shared with
 * other code: it starts at 0, and no callback here reads or changes it.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SigBoxLib
{
    /// <summary>
    /// FHidden hides the class from type-library browsers, and ClassInterfaceType.None stops a
    /// class interface from being generated, so COM sees this object only through the
    /// _DSigBoxEvents interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _DSigBoxEvents_SinkHelper : _DSigBoxEvents
    {
        /// <summary>
        /// Each public delegate field below is read when its callback arrives, and null means the
        /// event is dropped without error. Plain assignment to a field replaces any earlier
        /// handler, while += on the field combines handlers so that all of them are called.
        /// </summary>
        public _DSigBoxEvents_PenEventHandler m_PenDelegate;
        public _DSigBoxEvents_RightButtonEventHandler m_RightButtonDelegate;
        public _DSigBoxEvents_LeftButtonEventHandler m_LeftButtonDelegate;
        public _DSigBoxEvents_PenLCDEventHandler m_PenLCDDelegate;
        public _DSigBoxEvents_PenRawDataEventHandler m_PenRawDataDelegate;
        public _DSigBoxEvents_ButtonEventHandler m_ButtonDelegate;
        public _DSigBoxEvents_HotSpotEventHandler m_HotSpotDelegate;
        public _DSigBoxEvents_SwitchEventHandler m_SwitchDelegate;
        public _DSigBoxEvents_SelectorEventHandler m_SelectorDelegate;
        public _DSigBoxEvents_RadioButtonEventHandler m_RadioButtonDelegate;
        public _DSigBoxEvents_MagCardEventHandler m_MagCardDelegate;
        public _DSigBoxEvents_CheckBoxEventHandler m_CheckBoxDelegate;
        public _DSigBoxEvents_ConnectionLostEventHandler m_ConnectionLostDelegate;
        public _DSigBoxEvents_MiddleButtonEventHandler m_MiddleButtonDelegate;
        public _DSigBoxEvents_HardwareButtonEventHandler m_HardwareButtonDelegate;
        public _DSigBoxEvents_PenIdleEventHandler m_PenIdleDelegate;
        public _DSigBoxEvents_PenUpEventHandler m_PenUpDelegate;
        public _DSigBoxEvents_PenDownEventHandler m_PenDownDelegate;
        /// <summary>
        /// Starts at 0, and no method of this class reads or changes it, so whatever code stores a
        /// value here decides its meaning.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Forwards x, y and LCDStatus unchanged and with no range checking or scaling. For
        /// example, a callback (120, 45, 1) reaches the handler as (120, 45, 1).
        /// </summary>
        public void Pen(short x, short y, short LCDStatus)
        {
            // The null test keeps a callback with no subscriber from throwing a
            // NullReferenceException back to whatever invoked the sink.
            if ((this.m_PenDelegate != null))
            {
                this.m_PenDelegate(x, y, LCDStatus);
            }
        }

        public void RightButton(bool RightButtonStatus)
        {
            if ((this.m_RightButtonDelegate != null))
            {
                this.m_RightButtonDelegate(RightButtonStatus);
            }
        }

        public void LeftButton(bool LeftButtonStatus)
        {
            if ((this.m_LeftButtonDelegate != null))
            {
                this.m_LeftButtonDelegate(LeftButtonStatus);
            }
        }

        public void PenLCD(short x, short y, short eventId)
        {
            if ((this.m_PenLCDDelegate != null))
            {
                this.m_PenLCDDelegate(x, y, eventId);
            }
        }

        public void PenRawData(short x, short y, short LCDStatus)
        {
            if ((this.m_PenRawDataDelegate != null))
            {
                this.m_PenRawDataDelegate(x, y, LCDStatus);
            }
        }

        /// <summary>
        /// Both short arguments are passed through in the order they arrive. The HotSpot, Switch,
        /// Selector, RadioButton and CheckBox callbacks follow the same two-short pattern, with
        /// HotSpotID first.
        /// </summary>
        public void Button(short HotSpotID, short buttonId)
        {
            if ((this.m_ButtonDelegate != null))
            {
                this.m_ButtonDelegate(HotSpotID, buttonId);
            }
        }

        public void HotSpot(short HotSpotID, short eventId)
        {
            if ((this.m_HotSpotDelegate != null))
            {
                this.m_HotSpotDelegate(HotSpotID, eventId);
            }
        }

        public void Switch(short HotSpotID, short position)
        {
            if ((this.m_SwitchDelegate != null))
            {
                this.m_SwitchDelegate(HotSpotID, position);
            }
        }

        public void Selector(short HotSpotID, short selected)
        {
            if ((this.m_SelectorDelegate != null))
            {
                this.m_SelectorDelegate(HotSpotID, selected);
            }
        }

        public void RadioButton(short HotSpotID, short selected)
        {
            if ((this.m_RadioButtonDelegate != null))
            {
                this.m_RadioButtonDelegate(HotSpotID, selected);
            }
        }

        public void MagCard(bool MCStatus)
        {
            if ((this.m_MagCardDelegate != null))
            {
                this.m_MagCardDelegate(MCStatus);
            }
        }

        public void CheckBox(short HotSpotID, short selected)
        {
            if ((this.m_CheckBoxDelegate != null))
            {
                this.m_CheckBoxDelegate(HotSpotID, selected);
            }
        }

        /// <summary>
        /// This callback carries no arguments, so the handler learns only that it fired.
        /// </summary>
        public void ConnectionLost()
        {
            if ((this.m_ConnectionLostDelegate != null))
            {
                this.m_ConnectionLostDelegate();
            }
        }

        public void MiddleButton(bool MiddleButtonStatus)
        {
            if ((this.m_MiddleButtonDelegate != null))
            {
                this.m_MiddleButtonDelegate(MiddleButtonStatus);
            }
        }

        /// <summary>
        /// cancel is passed by value, so a handler that changes it cannot report anything back
        /// through this call.
        /// </summary>
        public void HardwareButton(short hardwareButtonId, bool cancel)
        {
            if ((this.m_HardwareButtonDelegate != null))
            {
                this.m_HardwareButtonDelegate(hardwareButtonId, cancel);
            }
        }

        public void PenIdle()
        {
            if ((this.m_PenIdleDelegate != null))
            {
                this.m_PenIdleDelegate();
            }
        }

        /// <summary>
        /// PenUp and PenDown carry only x and y, unlike Pen and PenRawData, which add a third
        /// short.
        /// </summary>
        public void PenUp(short x, short y)
        {
            if ((this.m_PenUpDelegate != null))
            {
                this.m_PenUpDelegate(x, y);
            }
        }

        public void PenDown(short x, short y)
        {
            if ((this.m_PenDownDelegate != null))
            {
                this.m_PenDownDelegate(x, y);
            }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the helper.
        /// </summary>
        internal _DSigBoxEvents_SinkHelper()
        {
            // Explicitly resets every field to its default value. The runtime already zeroes
            // fields, so either way a new helper starts with cookie 0 and no handlers attached.
            this.m_dwCookie = 0;
            this.m_PenDelegate = null;
            this.m_RightButtonDelegate = null;
            this.m_LeftButtonDelegate = null;
            this.m_PenLCDDelegate = null;
            this.m_PenRawDataDelegate = null;
            this.m_ButtonDelegate = null;
            this.m_HotSpotDelegate = null;
            this.m_SwitchDelegate = null;
            this.m_SelectorDelegate = null;
            this.m_RadioButtonDelegate = null;
            this.m_MagCardDelegate = null;
            this.m_CheckBoxDelegate = null;
            this.m_ConnectionLostDelegate = null;
            this.m_MiddleButtonDelegate = null;
            this.m_HardwareButtonDelegate = null;
            this.m_PenIdleDelegate = null;
            this.m_PenUpDelegate = null;
            this.m_PenDownDelegate = null;
        }
    }
}
