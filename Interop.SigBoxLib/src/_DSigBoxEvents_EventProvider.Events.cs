/*
 * Explicit implementations of the signature box's eighteen events; each accessor hands the
 * delegate to the provider's add_ or remove_ method for the same event, and this part holds no
 * fields.
 */
namespace SigBoxLib
{
    // The _Event interface's events, reached through the add_/remove_ methods the provider declares.
    internal sealed partial class _DSigBoxEvents_EventProvider
    {
        /// <summary>
        /// Because the implementation is explicit, subscribing needs a reference typed as
        /// _DSigBoxEvents_Event or SigBox; code outside this assembly cannot name the internal
        /// provider class at all.
        /// </summary>
        event _DSigBoxEvents_PenEventHandler _DSigBoxEvents_Event.Pen { add => add_Pen(value); remove => remove_Pen(value); }
        event _DSigBoxEvents_RightButtonEventHandler _DSigBoxEvents_Event.RightButton { add => add_RightButton(value); remove => remove_RightButton(value); }
        event _DSigBoxEvents_LeftButtonEventHandler _DSigBoxEvents_Event.LeftButton { add => add_LeftButton(value); remove => remove_LeftButton(value); }
        event _DSigBoxEvents_PenLCDEventHandler _DSigBoxEvents_Event.PenLCD { add => add_PenLCD(value); remove => remove_PenLCD(value); }
        /// <summary>
        /// Like every line here, this one wires add to add_X and remove to remove_X of the same
        /// name; mixing names would attach a handler to one event and detach it from another.
        /// </summary>
        event _DSigBoxEvents_PenRawDataEventHandler _DSigBoxEvents_Event.PenRawData { add => add_PenRawData(value); remove => remove_PenRawData(value); }
        event _DSigBoxEvents_ButtonEventHandler _DSigBoxEvents_Event.Button { add => add_Button(value); remove => remove_Button(value); }
        event _DSigBoxEvents_HotSpotEventHandler _DSigBoxEvents_Event.HotSpot { add => add_HotSpot(value); remove => remove_HotSpot(value); }
        event _DSigBoxEvents_SwitchEventHandler _DSigBoxEvents_Event.Switch { add => add_Switch(value); remove => remove_Switch(value); }
        event _DSigBoxEvents_SelectorEventHandler _DSigBoxEvents_Event.Selector { add => add_Selector(value); remove => remove_Selector(value); }
        event _DSigBoxEvents_RadioButtonEventHandler _DSigBoxEvents_Event.RadioButton { add => add_RadioButton(value); remove => remove_RadioButton(value); }
        event _DSigBoxEvents_MagCardEventHandler _DSigBoxEvents_Event.MagCard { add => add_MagCard(value); remove => remove_MagCard(value); }
        event _DSigBoxEvents_CheckBoxEventHandler _DSigBoxEvents_Event.CheckBox { add => add_CheckBox(value); remove => remove_CheckBox(value); }
        /// <summary>
        /// The expression-bodied accessors make no null check, so a null handler reaches
        /// add_ConnectionLost or remove_ConnectionLost unchanged.
        /// </summary>
        event _DSigBoxEvents_ConnectionLostEventHandler _DSigBoxEvents_Event.ConnectionLost { add => add_ConnectionLost(value); remove => remove_ConnectionLost(value); }
        event _DSigBoxEvents_MiddleButtonEventHandler _DSigBoxEvents_Event.MiddleButton { add => add_MiddleButton(value); remove => remove_MiddleButton(value); }
        event _DSigBoxEvents_HardwareButtonEventHandler _DSigBoxEvents_Event.HardwareButton { add => add_HardwareButton(value); remove => remove_HardwareButton(value); }
        event _DSigBoxEvents_PenIdleEventHandler _DSigBoxEvents_Event.PenIdle { add => add_PenIdle(value); remove => remove_PenIdle(value); }
        event _DSigBoxEvents_PenUpEventHandler _DSigBoxEvents_Event.PenUp { add => add_PenUp(value); remove => remove_PenUp(value); }
        /// <summary>
        /// The order of these lines follows the interface's event order and has no effect on how
        /// events are dispatched.
        /// </summary>
        event _DSigBoxEvents_PenDownEventHandler _DSigBoxEvents_Event.PenDown { add => add_PenDown(value); remove => remove_PenDown(value); }
    }
}
