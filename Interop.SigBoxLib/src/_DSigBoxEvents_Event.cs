/*
 * Eighteen pen, button, form-control, card and connection events of the signature box, raised from
 * its COM source interface; adding a handler goes through the event provider named on the
 * interface.
 */
using System.Runtime.InteropServices;

namespace SigBoxLib
{
    /// <summary>
    /// ComVisible(false) keeps this managed-only interface out of what COM sees, and FHidden hides
    /// it from type library browsers.
    /// </summary>
    [ComEventInterface(typeof(_DSigBoxEvents), typeof(_DSigBoxEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DSigBoxEvents_Event
    {
        /// <summary>
        /// Each event's delegate type fixes the handler's parameters, which follow the source
        /// interface's method for that event.
        /// </summary>
        event _DSigBoxEvents_PenEventHandler Pen;
        event _DSigBoxEvents_RightButtonEventHandler RightButton;
        event _DSigBoxEvents_LeftButtonEventHandler LeftButton;
        event _DSigBoxEvents_PenLCDEventHandler PenLCD;
        event _DSigBoxEvents_PenRawDataEventHandler PenRawData;
        event _DSigBoxEvents_ButtonEventHandler Button;
        event _DSigBoxEvents_HotSpotEventHandler HotSpot;
        event _DSigBoxEvents_SwitchEventHandler Switch;
        event _DSigBoxEvents_SelectorEventHandler Selector;
        event _DSigBoxEvents_RadioButtonEventHandler RadioButton;
        event _DSigBoxEvents_MagCardEventHandler MagCard;
        event _DSigBoxEvents_CheckBoxEventHandler CheckBox;
        event _DSigBoxEvents_ConnectionLostEventHandler ConnectionLost;
        event _DSigBoxEvents_MiddleButtonEventHandler MiddleButton;
        event _DSigBoxEvents_HardwareButtonEventHandler HardwareButton;
        event _DSigBoxEvents_PenIdleEventHandler PenIdle;
        event _DSigBoxEvents_PenUpEventHandler PenUp;
        event _DSigBoxEvents_PenDownEventHandler PenDown;
    }
}
