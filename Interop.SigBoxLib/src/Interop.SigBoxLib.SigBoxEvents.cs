/*
 * Declares the COM event interface raised by the SigBox control and one managed delegate type per
 * event. A COM source calls into this interface through IDispatch, picking the method by its
 * DispId, so each number below must match what the source sends. The second namespace block pairs
 * each interface method with a delegate of the same parameter list, so code can hold one handler
 * per event.
 */
namespace SigBoxLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport together with InterfaceIsIDispatch means calls arrive through IDispatch::Invoke
    /// and are matched on DispId, not on method order or name. Renumbering a DispId would send that
    /// event to the wrong method or drop it.
    /// </summary>
    [
        ComImport(),
        TypeLibType(0x1000),
        Guid("A7C47A82-96CC-11CF-8B85-0020AFE89883"),
        InterfaceType(ComInterfaceType.InterfaceIsIDispatch)
    ]
    public interface _DSigBoxEvents
    {
        /// <summary>
        /// Pen, PenLCD and PenRawData share the (x, y, p) shape. Each value is a 16-bit short, so
        /// it is limited to -32768 through 32767.
        /// </summary>
        [
            DispId(1),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void Pen(
            short x, 
            short y, 
            short p);
        
        /// <summary>
        /// RightButton, LeftButton and MiddleButton each pass a single flag. True reports the
        /// button going down and false reports it coming up. Through IDispatch the flag arrives as
        /// a VARIANT_BOOL and is marshaled to bool.
        /// </summary>
        [
            DispId(2),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void RightButton(bool bButtonDown);
        
        [
            DispId(3),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void LeftButton(bool bButtonDown);
        
        [
            DispId(4),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void PenLCD(
            short x, 
            short y, 
            short p);
        
        [
            DispId(5),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void PenRawData(
            short x, 
            short y, 
            short p);
        
        /// <summary>
        /// Button, HotSpot, Switch, Selector, RadioButton and CheckBox all pass the same (id, tag)
        /// pair of shorts. Only the DispId distinguishes one of these events from another.
        /// </summary>
        [
            DispId(6),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void Button(
            short id, 
            short tag);
        
        [
            DispId(7),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void HotSpot(
            short id, 
            short tag);
        
        [
            DispId(8),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void Switch(
            short id, 
            short tag);
        
        [
            DispId(9),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void Selector(
            short id, 
            short tag);
        
        [
            DispId(10),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void RadioButton(
            short id, 
            short tag);
        
        /// <summary>
        /// MagCard passes only the timedOut flag. No card data travels with this event.
        /// </summary>
        [
            DispId(11),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void MagCard(bool timedOut);
        
        [
            DispId(12),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void CheckBox(
            short id, 
            short tag);
        
        /// <summary>
        /// ConnectionLost and PenIdle take no arguments, so a handler learns only that the event
        /// happened.
        /// </summary>
        [
            DispId(13),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void ConnectionLost();
        
        [
            DispId(14),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void MiddleButton(bool bButtonDown);
        
        /// <summary>
        /// HardwareButton is the only event that carries both an identifier and an up/down flag.
        /// </summary>
        [
            DispId(15),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void HardwareButton(
            short nButtonID, 
            bool bButtonDown);
        
        [
            DispId(16),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void PenIdle();
        
        /// <summary>
        /// PenUp and PenDown carry x and y but no p, unlike Pen.
        /// </summary>
        [
            DispId(17),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void PenUp(
            short x, 
            short y);
        
        [
            DispId(18),
            PreserveSig,
            MethodImpl(MethodImplOptions.InternalCall)
        ]
        void PenDown(
            short x, 
            short y);
    }
}

namespace SigBoxLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of anything exported to COM. The delegates
    /// are used only on the managed side.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSigBoxEvents_PenEventHandler(short x, short y, 
                                                         short p);

    [ComVisible(false)]
    public delegate void _DSigBoxEvents_RightButtonEventHandler(bool bButtonDown);

    [ComVisible(false)]
    public delegate void _DSigBoxEvents_LeftButtonEventHandler(bool bButtonDown);

    [ComVisible(false)]
    public delegate void _DSigBoxEvents_PenLCDEventHandler(short x, short y, 
                                                            short p);

    [ComVisible(false)]
    public delegate void _DSigBoxEvents_PenRawDataEventHandler(short x, short y, 
                                                                short p);

    [ComVisible(false)]
    public delegate void _DSigBoxEvents_ButtonEventHandler(short id, short tag);

    [ComVisible(false)]
    public delegate void _DSigBoxEvents_HotSpotEventHandler(short id, short tag);

    [ComVisible(false)]
    public delegate void _DSigBoxEvents_SwitchEventHandler(short id, short tag);

    [ComVisible(false)]
    public delegate void _DSigBoxEvents_SelectorEventHandler(short id, short tag);

    [ComVisible(false)]
    public delegate void _DSigBoxEvents_RadioButtonEventHandler(short id, short tag);

    [ComVisible(false)]
    public delegate void _DSigBoxEvents_MagCardEventHandler(bool timedOut);

    [ComVisible(false)]
    public delegate void _DSigBoxEvents_CheckBoxEventHandler(short id, short tag);

    /// <summary>
    /// With an empty parameter list, this delegate fits any method that takes no arguments and
    /// returns void.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSigBoxEvents_ConnectionLostEventHandler();

    [ComVisible(false)]
    public delegate void _DSigBoxEvents_MiddleButtonEventHandler(bool bButtonDown);

    /// <summary>
    /// Parameter order matches HardwareButton: the button ID comes first and the down flag second.
    /// Swapping them would no longer fit that method's signature.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSigBoxEvents_HardwareButtonEventHandler(
        short nButtonID, bool bButtonDown);

    [ComVisible(false)]
    public delegate void _DSigBoxEvents_PenIdleEventHandler();

    [ComVisible(false)]
    public delegate void _DSigBoxEvents_PenUpEventHandler(short x, short y);

    /// <summary>
    /// Like every delegate here, this one returns void, just as every event method in
    /// _DSigBoxEvents does.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSigBoxEvents_PenDownEventHandler(short x, short y);
}
