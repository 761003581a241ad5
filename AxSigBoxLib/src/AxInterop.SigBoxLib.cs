/*
 * Wraps the signature-pad ActiveX control in a Windows Forms AxHost so managed code can read its
 * properties, call its methods and subscribe to its events. AxHost creates the COM object from the
 * CLSID and then calls AttachInterfaces, which stores the typed _DSigBox interface in ocx.
 * CreateSink, which reads ocx, connects an event sink built around this instance to the control's
 * _DSigBoxEvents connection point. Calls flow outward through ocx after a null check, with only
 * colors and pictures converted on the way. Events flow inward: the internal RaiseOn methods
 * invoke handler lists that the public event accessors maintain under a lock on this instance.
 */
namespace AxSigBoxLib {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Windows Forms host for the signature-pad ActiveX control. Apart from BackColor, ForeColor
    /// and Enabled, every member forwards straight to ocx and throws InvalidActiveXStateException
    /// while ocx is null: before the COM object is attached, or when attaching failed. Nothing here
    /// checks ranges or arguments, so valid values and result codes are whatever the control
    /// decides. Most numbers are short, so int values must be cast by the caller. For example,
    /// unchecked((short)40000) is -25536. DefaultEvent makes a designer double-click wire up Pen,
    /// and DesignTimeVisible keeps the control on the design surface.
    /// </summary>
    [DesignTimeVisibleAttribute(true)]
    [DefaultEventAttribute("Pen")]
    [ClsidAttribute("{bd9f52c0-5181-11cf-b61a-0020afe81561}")]
    public class AxSigBox : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Typed interface to the COM object. It is set only by AttachInterfaces and is null before
        /// that or if the cast failed.
        /// </summary>
        private SigBoxLib._DSigBox ocx;
        
        /// <summary>
        /// The sink passed to the connection point in CreateSink. It is held for as long as the
        /// connection lives.
        /// </summary>
        private AxSigBoxEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Null until CreateSink succeeds. DetachSink disconnects through it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Backing fields for the events below. Null means no subscribers, and each field changes
        /// only under the Synchronized accessors.
        /// </summary>
        private _DSigBoxEvents_PenEventHandler PenEvent;
        
        /// <summary>
        /// Written only by the RightButton add and remove accessors, each under the instance lock.
        /// It is read by RaiseOnRightButton, which does nothing while the field is null.
        /// </summary>
        private _DSigBoxEvents_RightButtonEventHandler RightButtonEvent;
        
        /// <summary>
        /// Holds the combined LeftButton handlers. When RaiseOnLeftButton fires this multicast
        /// delegate, it runs every subscriber in the order they were added.
        /// </summary>
        private _DSigBoxEvents_LeftButtonEventHandler LeftButtonEvent;
        
        /// <summary>
        /// Handler list for PenLCD. Delegates are immutable, so the accessors replace this
        /// reference rather than editing the old list in place, and a list already captured by a
        /// raise is not changed by a later add.
        /// </summary>
        private _DSigBoxEvents_PenLCDEventHandler PenLCDEvent;
        
        /// <summary>
        /// Handler list for PenRawData. Its delegate type fixes the event-argument class that
        /// RaiseOnPenRawData must pass, so the argument type and this field change together.
        /// </summary>
        private _DSigBoxEvents_PenRawDataEventHandler PenRawDataEvent;
        
        /// <summary>
        /// Handler list for the Button event. It starts null, stays null until the first add, and
        /// becomes null again once the last handler is removed.
        /// </summary>
        private _DSigBoxEvents_ButtonEventHandler ButtonEvent;
        
        /// <summary>
        /// Handler list for HotSpot. The HotSpot accessors write it and RaiseOnHotSpot reads it. No
        /// other member in this class touches it.
        /// </summary>
        private _DSigBoxEvents_HotSpotEventHandler HotSpotEvent;
        
        /// <summary>
        /// Backs the Switch event. Inside this class the field and the event are separate symbols.
        /// Code here invokes the field, while outside code can only add or remove through the
        /// event.
        /// </summary>
        private _DSigBoxEvents_SwitchEventHandler SwitchEvent;
        
        /// <summary>
        /// Backs Selector. The event has custom accessors, so the event name itself cannot be
        /// invoked, even inside this class. Raising goes through RaiseOnSelector, which calls this
        /// field.
        /// </summary>
        private _DSigBoxEvents_SelectorEventHandler SelectorEvent;
        
        /// <summary>
        /// Handler list for RadioButton, with the same null-means-no-subscribers rule as the other
        /// handler fields.
        /// </summary>
        private _DSigBoxEvents_RadioButtonEventHandler RadioButtonEvent;
        
        /// <summary>
        /// Backs MagCard. Handlers get data only through the event-argument object passed to
        /// RaiseOnMagCard, and the MagCardTrack properties are separate reads from the control.
        /// </summary>
        private _DSigBoxEvents_MagCardEventHandler MagCardEvent;
        
        /// <summary>
        /// Handler list for CheckBox. It is only replaced under the Synchronized accessors and is
        /// read without that lock by RaiseOnCheckBox.
        /// </summary>
        private _DSigBoxEvents_CheckBoxEventHandler CheckBoxEvent;
        
        /// <summary>
        /// EventHandler rather than a custom delegate, because this event carries no data.
        /// </summary>
        private System.EventHandler ConnectionLostEvent;
        
        /// <summary>
        /// Handler list for MiddleButton. Its delegate type differs from the LeftButton and
        /// RightButton ones, so each button event needs its own field and its own raise method.
        /// </summary>
        private _DSigBoxEvents_MiddleButtonEventHandler MiddleButtonEvent;
        
        /// <summary>
        /// Handler list for HardwareButton. It is written by its accessors and invoked by
        /// RaiseOnHardwareButton.
        /// </summary>
        private _DSigBoxEvents_HardwareButtonEventHandler HardwareButtonEvent;
        
        /// <summary>
        /// Typed as EventHandler like ConnectionLostEvent, so RaiseOnPenIdle passes plain EventArgs
        /// and handlers get no pen data from the event itself.
        /// </summary>
        private System.EventHandler PenIdleEvent;
        
        /// <summary>
        /// Handler list for PenUp. A handler on Pen or PenDown is not added here, so each pen event
        /// must be subscribed to on its own.
        /// </summary>
        private _DSigBoxEvents_PenUpEventHandler PenUpEvent;
        
        /// <summary>
        /// Backs PenDown. PenDown, PenUp and Pen keep independent lists, so subscribing to one
        /// never delivers the others.
        /// </summary>
        private _DSigBoxEvents_PenDownEventHandler PenDownEvent;
        
        /// <summary>
        /// The CLSID string passed to the base class must match the ClsidAttribute on the class,
        /// because AxHost uses it to create the COM object. Until that object exists and
        /// AttachInterfaces has run, ocx is null. The About delegate lets the host offer an About
        /// command that calls AboutBox, which throws if ocx is still null at that point.
        /// </summary>
        public AxSigBox() : 
                base("bd9f52c0-5181-11cf-b61a-0020afe81561") {
            // Binding this.AboutBox captures this instance. Because AboutBox is virtual, a
            // subclass override is what the About command runs.
            SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }
        
        /// <summary>
        /// DispId -501 is the standard COM id for BackColor. The other standard ids used here are
        /// -513 ForeColor, -514 Enabled, -515 hWnd, -504 BorderStyle and -520 Appearance.
        /// ComAliasName marks the control-side value as a 32-bit OLE color. Converting drops alpha
        /// and stores the channels as 0x00BBGGRR. For example, Color.FromArgb(128, 255, 0, 0) goes
        /// out as 0x000000FF and reads back as opaque red.
        /// </summary>
        [DispIdAttribute(-501)]
        [ComAliasNameAttribute("System.UInt32")]
        [BrowsableAttribute(true)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Color BackColor {
            // The control is read only when ocx exists and PropsValid() is true. In every other
            // case the getter answers with the value held by the base class. So a read during load
            // can differ from a read after it.
            get {
                // The null check comes first, so PropsValid is consulted only when there is a
                // control to read from. If either check fails, the value held by the base class is
                // returned.
                if ((this.ocx != null)) {
                    if ((this.PropsValid() == true)) {
                        // GetColorFromOleColor unpacks the 0x00BBGGRR value into a Color. For
                        // example, 0x0000FF00 has BB 00, GG FF and RR 00, so it comes back as
                        // green.
                        return GetColorFromOleColor(this.ocx.BackColor);
                    }
                }
                // Also reached when ocx exists but PropsValid() is false. The answer is then
                // whatever the base class last stored, either from an earlier set or its own
                // default.
                return base.BackColor;
            }
            // The base class is written first, so the value is kept even while ocx is null. The
            // set path has no PropsValid check, so the value reaches the control whenever ocx
            // exists. After that, both sides hold the same color.
            set {
                base.BackColor = value;
                if ((this.ocx != null)) {
                    // GetOleColorFromColor packs the channels as 0x00BBGGRR. For example,
                    // Color.FromArgb(0x12, 0x34, 0x56) has R 0x12, G 0x34 and B 0x56, so it goes
                    // out as 0x00563412.
                    this.ocx.BackColor = GetOleColorFromColor(value);
                }
            }
        }
        
        /// <summary>
        /// Same shape as BackColor, under the standard Enabled id. Setting base.Enabled also
        /// changes how Windows Forms routes input to this control, not only the ActiveX state.
        /// Reads fall back to base.Enabled until ocx exists and PropsValid() is true.
        /// </summary>
        [BrowsableAttribute(true)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(-514)]
        public override bool Enabled {
            // Unlike the color properties, nothing needs converting: the control's bool is
            // returned as it is.
            get {
                if ((this.ocx != null)) {
                    if ((this.PropsValid() == true)) {
                        return this.ocx.Enabled;
                    }
                }
                // While ocx is null this is the only source, so Enabled can be read before the COM
                // object is attached without throwing, unlike the pass-through properties below.
                return base.Enabled;
            }
            // The base value is updated first, so Windows Forms enable state changes even when ocx
            // is null. The control is only told when ocx is set.
            set {
                base.Enabled = value;
                if ((this.ocx != null)) {
                    // The control receives the same bool that was just stored in the base class.
                    // If this write throws, the Windows Forms side has already changed.
                    this.ocx.Enabled = value;
                }
            }
        }
        
        /// <summary>
        /// Same pattern and same color conversion as BackColor. Alpha is dropped on the way to the
        /// control, so a translucent ForeColor reads back opaque once the getter answers from the
        /// control.
        /// </summary>
        [DispIdAttribute(-513)]
        [ComAliasNameAttribute("System.UInt32")]
        [BrowsableAttribute(true)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Color ForeColor {
            // When this branch answers, the color has made the OLE round trip. Compare colors by
            // R, G and B rather than with Color equality, because Color.Equals also compares alpha
            // and whether the color is named.
            get {
                if ((this.ocx != null)) {
                    if ((this.PropsValid() == true)) {
                        return GetColorFromOleColor(this.ocx.ForeColor);
                    }
                }
                // The fallback for a missing ocx or invalid properties. A translucent color set
                // earlier keeps its alpha here, because only the control path drops it.
                return base.ForeColor;
            }
            set {
                // Same write order as BackColor, base first and then the control. If the later
                // write to the control throws, the Windows Forms side already holds the new color.
                base.ForeColor = value;
                if ((this.ocx != null)) {
                    // The value is converted on every set. Setting the same Color twice sends the
                    // same OLE value twice, and nothing here skips an unchanged value.
                    this.ocx.ForeColor = GetOleColorFromColor(value);
                }
            }
        }
        
        /// <summary>
        /// Browsable(false) keeps this out of the property grid. Unlike the color and Enabled
        /// properties, there is no base value to fall back on, so both directions throw while ocx
        /// is null.
        /// </summary>
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [ComAliasNameAttribute("System.Int32")]
        [DispIdAttribute(-515)]
        public virtual int hWnd {
            // The control's own hWnd value comes straight back as an int. Nothing here compares it
            // with the Handle that the Windows Forms host exposes.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The int is returned as the control reports it, with no IntPtr conversion on this
                // side.
                return this.ocx.hWnd;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A setter exists because the control's interface exposes one. Whether a written
                // handle has any effect is decided by the control.
                this.ocx.hWnd = value;
            }
        }
        
        /// <summary>
        /// Plain pass-through, and the pattern every property below follows. A null ocx throws
        /// InvalidActiveXStateException naming the property and whether it was a get or a set, so
        /// the message shows which access failed. DesignerSerializationVisibility.Hidden keeps the
        /// designer from generating an assignment for the property.
        /// </summary>
        [DispIdAttribute(3)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual SigBoxLib.SigBoxLightMode LightMode {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LightMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Enum values cross unchanged in both directions. If the control returns a number
                // with no named member, the getter still returns it typed as SigBoxLightMode.
                return this.ocx.LightMode;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LightMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Enum.IsDefined is not consulted. A cast integer such as
                // (SigBoxLib.SigBoxLightMode)42 reaches the control as it is.
                this.ocx.LightMode = value;
            }
        }
        
        /// <summary>
        /// Enum pass-through under DispId 4. The setter applies no check, so any value of the enum
        /// type, named or not, is forwarded to the control, which alone decides how to handle it.
        /// </summary>
        [DispIdAttribute(4)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual SigBoxLib.SigBoxLineStyle LineStyle {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LineStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LineStyle;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LineStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LineStyle = value;
            }
        }
        
        /// <summary>
        /// A short, so widths above 32767 need a cast. The control decides valid values.
        /// </summary>
        [DispIdAttribute(5)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short LineWidth {
            // Returned as the control's short, with no unit conversion applied here.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LineWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LineWidth;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LineWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Negative shorts are not filtered out. A value such as (short)-1 reaches the
                // control unchanged.
                this.ocx.LineWidth = value;
            }
        }
        
        /// <summary>
        /// Short pass-through under DispId 6. An int must be cast first, and
        /// unchecked((short)70000) silently becomes 4464 because 70000 − 65536 = 4464, so
        /// range-check int arithmetic before the cast.
        /// </summary>
        [DispIdAttribute(6)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short OutScale {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OutScale", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OutScale;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OutScale", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OutScale = value;
            }
        }
        
        /// <summary>
        /// A short passed unchanged. Changing it does not reconnect anything on this side.
        /// </summary>
        [DispIdAttribute(7)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short Port {
            // No field mirrors this value, so it can be read only after ocx is attached. Before
            // that the getter throws instead of returning a default.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Port", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Port;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Port", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Port = value;
            }
        }
        
        /// <summary>
        /// Enum pass-through under DispId 8. Reads return the control's current value each time, so
        /// nothing here can go stale against the control.
        /// </summary>
        [DispIdAttribute(8)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual SigBoxLib.SigBoxScalingMode ScalingMode {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScalingMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ScalingMode;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ScalingMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ScalingMode = value;
            }
        }
        
        /// <summary>
        /// Bool pass-through under DispId 9. A C# bool has only two values, so unlike the enum and
        /// short properties there is no out-of-range input to consider on this side.
        /// </summary>
        [DispIdAttribute(9)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool SigLine {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SigLine", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SigLine;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SigLine", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SigLine = value;
            }
        }
        
        /// <summary>
        /// Bool pass-through under DispId 10. Nothing here invalidates or repaints the Windows
        /// Forms host when it changes, so any visible effect comes from the control itself.
        /// </summary>
        [DispIdAttribute(10)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool Transparent {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Transparent", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Transparent;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Transparent", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Transparent = value;
            }
        }
        
        /// <summary>
        /// Strings go to the control unchanged. Null is marshaled as a null string rather than an
        /// empty one, so the control may treat null and "" differently.
        /// </summary>
        [DispIdAttribute(1)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual string TitleText {
            // The string is returned as the control gives it. Nothing here replaces null with an
            // empty string, so callers that concatenate or measure it should be ready for null.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("TitleText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TitleText;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("TitleText", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // No length limit is applied on this side. A long string goes to the control in
                // full, and the control decides what it keeps.
                this.ocx.TitleText = value;
            }
        }
        
        /// <summary>
        /// Passed through like TitleText. Null and empty strings reach the control as given.
        /// </summary>
        [DispIdAttribute(2)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual string PromptText {
            // Same handling as TitleText, but under a different dispatch id. The two strings are
            // stored by the control separately, and writing one leaves the other alone.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PromptText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PromptText;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PromptText", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The prompt is forwarded at once. No field keeps it, so a later read shows the
                // control's value and not necessarily the string passed here.
                this.ocx.PromptText = value;
            }
        }
        
        /// <summary>
        /// Bool pass-through under DispId 11. The wrapper sends the flag only and triggers no
        /// screen update of its own.
        /// </summary>
        [DispIdAttribute(11)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool UpdatePadScreen {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UpdatePadScreen", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UpdatePadScreen;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("UpdatePadScreen", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UpdatePadScreen = value;
            }
        }
        
        /// <summary>
        /// The enum value goes straight to the control. No connection work is done in this wrapper.
        /// </summary>
        [DispIdAttribute(12)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual SigBoxLib.SigBoxConnectToPad ConnectToPad {
            // A read returns the control's current enum value. It need not be one of the named
            // members, so a switch over it should have a default branch.
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectToPad", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ConnectToPad;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectToPad", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The write completes when the control returns. Any connection attempt the control
                // starts is not awaited or checked here, and no event is raised from this setter.
                this.ocx.ConnectToPad = value;
            }
        }
        
        /// <summary>
        /// Enum pass-through under DispId 13. The value is not checked against the named members
        /// before it is forwarded.
        /// </summary>
        [DispIdAttribute(13)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual SigBoxLib.SigBoxDefaultDevice DefaultDevice {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DefaultDevice", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DefaultDevice;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DefaultDevice", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DefaultDevice = value;
            }
        }
        
        /// <summary>
        /// The value is held by the control, not by this class. No field here keeps a copy, so
        /// every read asks the control.
        /// </summary>
        [DispIdAttribute(64)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual string Password {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Password", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The string comes back exactly as the control returns it. No masking or
                // transformation happens in this getter.
                return this.ocx.Password;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Password", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A null value is forwarded as null. Nothing on this side turns it into an empty
                // string or rejects it.
                this.ocx.Password = value;
            }
        }
        
        /// <summary>
        /// Bool pass-through under DispId 14. Setting it makes no Size or Bounds call on the
        /// Windows Forms host from this side.
        /// </summary>
        [DispIdAttribute(14)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShrinkWrap {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ShrinkWrap", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShrinkWrap;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ShrinkWrap", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShrinkWrap = value;
            }
        }
        
        /// <summary>
        /// Enum pass-through under DispId 15. A cast integer is forwarded without validation, so
        /// keep to named members unless the control's accepted values are known.
        /// </summary>
        [DispIdAttribute(15)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual SigBoxLib.SigBoxBaudRate BaudRate {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BaudRate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BaudRate;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BaudRate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BaudRate = value;
            }
        }
        
        /// <summary>
        /// Enum pass-through under DispId 16. Nothing here applies the style to any Image or bitmap
        /// on the managed side.
        /// </summary>
        [DispIdAttribute(16)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual SigBoxLib.SigBoxBitmapStyle BitmapStyle {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BitmapStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BitmapStyle;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BitmapStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BitmapStyle = value;
            }
        }
        
        /// <summary>
        /// Enum pass-through under DispId 17. The wrapper neither starts nor stops anything when it
        /// changes. It only forwards the value.
        /// </summary>
        [DispIdAttribute(17)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual SigBoxLib.SigBoxRecordMode RecordMode {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("RecordMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RecordMode;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("RecordMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RecordMode = value;
            }
        }
        
        /// <summary>
        /// Bool pass-through under DispId 18. It is independent of CaptureSignature in this class,
        /// and setting one never touches the other here.
        /// </summary>
        [DispIdAttribute(18)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoInking {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AutoInking", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoInking;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AutoInking", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoInking = value;
            }
        }
        
        /// <summary>
        /// Uses the standard Appearance dispatch id, -520, rather than a control-specific positive
        /// id. The value is a SigBoxAppearance enum forwarded unchanged.
        /// </summary>
        [DispIdAttribute(-520)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual SigBoxLib.SigBoxAppearance Appearance {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Appearance;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Appearance = value;
            }
        }
        
        /// <summary>
        /// Uses the standard BorderStyle dispatch id, -504. The type is the control's own
        /// SigBoxBorderStyle enum, not the Windows Forms BorderStyle, so the two cannot be assigned
        /// to each other without a cast.
        /// </summary>
        [DispIdAttribute(-504)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual SigBoxLib.SigBoxBorderStyle BorderStyle {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BorderStyle;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BorderStyle = value;
            }
        }
        
        /// <summary>
        /// A SigBoxTextFont enum, not a System.Drawing.Font. This class does not map the host's
        /// Font property onto it or the other way round.
        /// </summary>
        [DispIdAttribute(19)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual SigBoxLib.SigBoxTextFont TextFont {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("TextFont", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TextFont;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("TextFont", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TextFont = value;
            }
        }
        
        /// <summary>
        /// Bool pass-through under DispId 20. It is separate from ButtonSound, and changing one
        /// never changes the other on this side.
        /// </summary>
        [DispIdAttribute(20)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool Sound {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Sound", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Sound;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Sound", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Sound = value;
            }
        }
        
        /// <summary>
        /// Unlike the short timeouts elsewhere, this one is an int, so values above 32767 fit
        /// without a cast.
        /// </summary>
        [DispIdAttribute(21)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int MagCardTimeout {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MagCardTimeout", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The int is returned as the control reports it. Zero or negative values are not
                // interpreted or replaced here.
                return this.ocx.MagCardTimeout;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MagCardTimeout", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded unchanged. Because the type is int, a value computed with int
                // arithmetic can be assigned without the unchecked cast the short properties need.
                this.ocx.MagCardTimeout = value;
            }
        }
        
        /// <summary>
        /// Bool pass-through under DispId 22. Nothing here subscribes to or unsubscribes from
        /// MagCard when it changes, so event handlers stay attached whatever this flag holds.
        /// </summary>
        [DispIdAttribute(22)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool MagCardEnabled {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MagCardEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MagCardEnabled;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MagCardEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MagCardEnabled = value;
            }
        }
        
        /// <summary>
        /// Settable as well as readable. A value written here goes to the control, and later reads
        /// return whatever the control holds, possibly overwritten by a card read.
        /// </summary>
        [DispIdAttribute(23)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual string MagCardTrack1 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MagCardTrack1", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Each read asks the control again. Two reads around a card swipe can therefore
                // differ, and no value is cached here.
                return this.ocx.MagCardTrack1;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MagCardTrack1", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A write goes to the control right away. A later card read may replace it, so
                // read it back instead of relying on what was written.
                this.ocx.MagCardTrack1 = value;
            }
        }
        
        /// <summary>
        /// Same as MagCardTrack1 for the second track field.
        /// </summary>
        [DispIdAttribute(24)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual string MagCardTrack2 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MagCardTrack2", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The string comes straight from the control, and null is possible when the
                // control returns none.
                return this.ocx.MagCardTrack2;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MagCardTrack2", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded like MagCardTrack1, under its own dispatch id 24.
                this.ocx.MagCardTrack2 = value;
            }
        }
        
        /// <summary>
        /// Same as MagCardTrack1 for the third track field.
        /// </summary>
        [DispIdAttribute(25)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual string MagCardTrack3 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MagCardTrack3", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Read from the control each time, like the other track properties.
                return this.ocx.MagCardTrack3;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MagCardTrack3", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded like MagCardTrack1, under dispatch id 25.
                this.ocx.MagCardTrack3 = value;
            }
        }
        
        /// <summary>
        /// Bool pass-through under DispId 26. The wrapper keeps no capture state of its own, so
        /// IsEmpty and the point getters always ask the control.
        /// </summary>
        [DispIdAttribute(26)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool CaptureSignature {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CaptureSignature", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CaptureSignature;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CaptureSignature", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CaptureSignature = value;
            }
        }
        
        /// <summary>
        /// Bool pass-through under DispId 27. It is separate from Sound, and this wrapper does not
        /// link the two.
        /// </summary>
        [DispIdAttribute(27)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ButtonSound {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ButtonSound", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ButtonSound;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ButtonSound", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ButtonSound = value;
            }
        }
        
        /// <summary>
        /// OutHorzSize, OutVertSize, OutHorzDPI and OutVertDPI are independent shorts here. Nothing
        /// in this class ties them together.
        /// </summary>
        [DispIdAttribute(28)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short OutHorzSize {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OutHorzSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A short, so sizes above 32767 cannot be expressed through this property.
                return this.ocx.OutHorzSize;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OutHorzSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Negative shorts are forwarded unchanged. The wrapper does no bounds checking.
                this.ocx.OutHorzSize = value;
            }
        }
        
        /// <summary>
        /// Short pass-through under DispId 29. It is independent of OutHorzSize, so changing one
        /// leaves the other as the control holds it.
        /// </summary>
        [DispIdAttribute(29)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short OutVertSize {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OutVertSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OutVertSize;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OutVertSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OutVertSize = value;
            }
        }
        
        /// <summary>
        /// Short pass-through under DispId 30. GetHorzDPI is a separate method call on the control,
        /// and this wrapper does not relate its result to this property.
        /// </summary>
        [DispIdAttribute(30)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short OutHorzDPI {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OutHorzDPI", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OutHorzDPI;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OutHorzDPI", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OutHorzDPI = value;
            }
        }
        
        /// <summary>
        /// Short pass-through under DispId 31. It is separate from GetVertDPI in the same way that
        /// OutHorzDPI is separate from GetHorzDPI.
        /// </summary>
        [DispIdAttribute(31)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short OutVertDPI {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OutVertDPI", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OutVertDPI;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OutVertDPI", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OutVertDPI = value;
            }
        }
        
        /// <summary>
        /// String pass-through under DispId 65. The name goes to the control as given, and nothing
        /// here checks that a matching device exists.
        /// </summary>
        [DispIdAttribute(65)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual string DeviceName {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DeviceName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DeviceName;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DeviceName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DeviceName = value;
            }
        }
        
        /// <summary>
        /// Short pass-through under DispId 32. The number is forwarded as is, and the control
        /// decides what range it accepts.
        /// </summary>
        [DispIdAttribute(32)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short Smoothing {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Smoothing", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Smoothing;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Smoothing", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Smoothing = value;
            }
        }
        
        /// <summary>
        /// Bool pass-through under DispId 33. Nothing here raises ConnectionLost when it changes.
        /// That event arrives only through the sink.
        /// </summary>
        [DispIdAttribute(33)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ConnectionChecking {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectionChecking", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ConnectionChecking;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectionChecking", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ConnectionChecking = value;
            }
        }
        
        /// <summary>
        /// Short pass-through under DispId 66. Like the other short timeouts, values above 32767
        /// need an unchecked cast and come out negative.
        /// </summary>
        [DispIdAttribute(66)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short LcdClearTimeout {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LcdClearTimeout", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LcdClearTimeout;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LcdClearTimeout", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LcdClearTimeout = value;
            }
        }
        
        /// <summary>
        /// Short pass-through under DispId 67 with a setter. Whether the control accepts a written
        /// value is up to the control.
        /// </summary>
        [DispIdAttribute(67)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short Model {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Model", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Model;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Model", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Model = value;
            }
        }
        
        /// <summary>
        /// Short pass-through under DispId 34. The wrapper performs no retries itself. It only
        /// forwards the count.
        /// </summary>
        [DispIdAttribute(34)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short ConnectionRetries {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectionRetries", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ConnectionRetries;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectionRetries", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ConnectionRetries = value;
            }
        }
        
        /// <summary>
        /// Bool pass-through under DispId 68. It has a setter here, and a write is forwarded
        /// without being compared with the control's actual state.
        /// </summary>
        [DispIdAttribute(68)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ConnectingToPad {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectingToPad", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ConnectingToPad;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectingToPad", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ConnectingToPad = value;
            }
        }
        
        /// <summary>
        /// Bool pass-through under DispId 69. Like ConnectingToPad it is forwarded in both
        /// directions, so read it from the control rather than trusting the last value written.
        /// </summary>
        [DispIdAttribute(69)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ConnectedToPad {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectedToPad", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ConnectedToPad;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectedToPad", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ConnectedToPad = value;
            }
        }
        
        /// <summary>
        /// Short pass-through under DispId 35, separate from LcdClearTimeout. The two timeouts are
        /// not linked here.
        /// </summary>
        [DispIdAttribute(35)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short LcdScreenSaverTimeout {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LcdScreenSaverTimeout", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LcdScreenSaverTimeout;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("LcdScreenSaverTimeout", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LcdScreenSaverTimeout = value;
            }
        }
        
        /// <summary>
        /// Converted in both directions through the AxHost picture helpers. Each read converts the
        /// control's current picture again rather than returning a cached Image. The setter casts
        /// the converted object to StdPicture, and that cast throws InvalidCastException if the
        /// helper returns any other type.
        /// </summary>
        [DispIdAttribute(70)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [ComAliasNameAttribute("stdole.StdPicture")]
        public virtual System.Drawing.Image Picture {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The @ prefix only lets the name be written as an identifier. It has no effect on
                // the call.
                return GetPictureFromIPicture(this.ocx.@Picture);
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Picture", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The conversion runs only after the null-ocx check, so a write before attach
                // throws InvalidActiveXStateException rather than a conversion error.
                this.ocx.@Picture = ((stdole.StdPicture)(GetIPictureFromPicture(value)));
            }
        }
        
        /// <summary>
        /// Short pass-through under DispId 36. It is distinct from Port under DispId 7, and the two
        /// are not linked on this side.
        /// </summary>
        [DispIdAttribute(36)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short Ports {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Ports", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Ports;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Ports", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Ports = value;
            }
        }
        
        /// <summary>
        /// Enum pass-through under DispId 37. It is separate from DebugFileName, and setting one
        /// does not change the other here.
        /// </summary>
        [DispIdAttribute(37)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual SigBoxLib.SigBoxDebugMode DebugMode {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DebugMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DebugMode;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DebugMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DebugMode = value;
            }
        }
        
        /// <summary>
        /// An int, so amounts above 32767 fit without a cast. The value is read from the control
        /// each time.
        /// </summary>
        [DispIdAttribute(71)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int MemoryFree {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MemoryFree", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returned as an int exactly as the control reports it.
                return this.ocx.MemoryFree;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MemoryFree", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A setter is exposed because the control's interface has one. Nothing here stops
                // a caller from writing it.
                this.ocx.MemoryFree = value;
            }
        }
        
        /// <summary>
        /// String pass-through under DispId 72 with a setter. A written value goes to the control,
        /// and later reads return what the control holds.
        /// </summary>
        [DispIdAttribute(72)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual string DeviceRomVersion {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DeviceRomVersion", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DeviceRomVersion;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DeviceRomVersion", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DeviceRomVersion = value;
            }
        }
        
        /// <summary>
        /// Typed as SigBoxLib.SigBoxPriority, not System.Threading.ThreadPriority. The value goes
        /// to the control, and no managed thread is touched here.
        /// </summary>
        [DispIdAttribute(73)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual SigBoxLib.SigBoxPriority ThreadPriority {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ThreadPriority", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ThreadPriority;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ThreadPriority", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ThreadPriority = value;
            }
        }
        
        /// <summary>
        /// String pass-through under DispId 74. Both directions are forwarded, and the string is
        /// not parsed or compared here.
        /// </summary>
        [DispIdAttribute(74)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual string SigBoxVersion {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SigBoxVersion", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SigBoxVersion;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SigBoxVersion", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SigBoxVersion = value;
            }
        }
        
        /// <summary>
        /// Short pass-through under DispId 75. It is separate from the SetInTimeout and
        /// SetOutTimeout methods and from the Sync timeout properties.
        /// </summary>
        [DispIdAttribute(75)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short ConnectionTimeout {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectionTimeout", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ConnectionTimeout;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ConnectionTimeout", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ConnectionTimeout = value;
            }
        }
        
        /// <summary>
        /// String pass-through under DispId 38. The file name is forwarded without any path check
        /// or file access on the managed side.
        /// </summary>
        [DispIdAttribute(38)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual string DebugFileName {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DebugFileName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DebugFileName;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("DebugFileName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DebugFileName = value;
            }
        }
        
        /// <summary>
        /// Short pass-through under DispId 98. It sits outside the 76 to 97 filler range, next to
        /// PortHandle at 99.
        /// </summary>
        [DispIdAttribute(98)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short MagCardMode {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MagCardMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MagCardMode;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MagCardMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MagCardMode = value;
            }
        }
        
        /// <summary>
        /// An int passed unchanged between the caller and the control.
        /// </summary>
        [DispIdAttribute(99)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual int PortHandle {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PortHandle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Kept as an int rather than an IntPtr. The number is handed back exactly as the
                // control gives it.
                return this.ocx.PortHandle;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PortHandle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The int goes to the control unchanged, with no check that it refers to an open
                // port.
                this.ocx.PortHandle = value;
            }
        }
        
        /// <summary>
        /// Enum pass-through under DispId 39. It is separate from PortPassThroughEnable, and this
        /// wrapper never calls one when the other changes.
        /// </summary>
        [DispIdAttribute(39)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual SigBoxLib.SigBoxHandshaking PortPassThroughHandshaking {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PortPassThroughHandshaking", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PortPassThroughHandshaking;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PortPassThroughHandshaking", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PortPassThroughHandshaking = value;
            }
        }
        
        /// <summary>
        /// A short passed unchanged. Nothing in this class links it to the PenIdle event.
        /// </summary>
        [DispIdAttribute(40)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short PenIdleTime {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PenIdleTime", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returned as the control's short. Nothing here starts or resets a timer.
                return this.ocx.PenIdleTime;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PenIdleTime", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded unchanged. Because the wrapper keeps no timer, a change takes effect
                // only as the control applies it.
                this.ocx.PenIdleTime = value;
            }
        }
        
        /// <summary>
        /// A property on the control, separate from the SetOutTimeout and GetOutTimeout methods.
        /// This wrapper does not sync them.
        /// </summary>
        [DispIdAttribute(41)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short SyncOutTimeout {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SyncOutTimeout", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Read from the control on every access. GetOutTimeout is a separate call and may
                // be answered differently.
                return this.ocx.SyncOutTimeout;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SyncOutTimeout", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded unchanged, with no update sent to SetOutTimeout.
                this.ocx.SyncOutTimeout = value;
            }
        }
        
        /// <summary>
        /// Short pass-through under DispId 42. It is separate from SetInTimeout and GetInTimeout in
        /// the same way that SyncOutTimeout is separate from the out methods.
        /// </summary>
        [DispIdAttribute(42)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short SyncInTimeout {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SyncInTimeout", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SyncInTimeout;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SyncInTimeout", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SyncInTimeout = value;
            }
        }
        
        /// <summary>
        /// Same pass-through. xFillerProperty05 to xFillerProperty25 take dispatch ids 43 through
        /// 63 in order. Each DispId must stay equal to the control's id for that member.
        /// </summary>
        [DispIdAttribute(43)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty05 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty05", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value is returned as the control's short, with no meaning attached on this
                // side.
                return this.ocx.xFillerProperty05;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty05", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded unchanged. The name string passed to the exception matches the
                // property, so a failure shows which filler member was used.
                this.ocx.xFillerProperty05 = value;
            }
        }
        
        /// <summary>
        /// Same forwarding as xFillerProperty05, at the next dispatch id, 44.
        /// </summary>
        [DispIdAttribute(44)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty06 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty06", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty06;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty06", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty06 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 45. The wrapper adds nothing beyond the null check.
        /// </summary>
        [DispIdAttribute(45)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty07 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty07", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty07;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty07", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty07 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 46. A short value is forwarded in both directions without checks.
        /// </summary>
        [DispIdAttribute(46)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty08 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty08", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty08;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty08", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty08 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 47. It follows the same pattern as the rest of this run.
        /// </summary>
        [DispIdAttribute(47)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty09 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty09", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty09;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty09", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty09 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 48. Renumbering any member of this run would bind it to a different control
        /// member.
        /// </summary>
        [DispIdAttribute(48)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty10 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty10", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty10;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty10", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty10 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 49, a short pass-through.
        /// </summary>
        [DispIdAttribute(49)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty11 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty11", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty11;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty11", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty11 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 50, a short pass-through.
        /// </summary>
        [DispIdAttribute(50)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty12 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty12", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty12;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty12", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty12 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 51. Get and set each check ocx on their own.
        /// </summary>
        [DispIdAttribute(51)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty13 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty13", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty13;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty13", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty13 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 52, a short pass-through.
        /// </summary>
        [DispIdAttribute(52)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty14 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty14", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty14;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty14", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty14 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 53, a short pass-through.
        /// </summary>
        [DispIdAttribute(53)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty15 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty15", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty15;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty15", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty15 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 54, a short pass-through.
        /// </summary>
        [DispIdAttribute(54)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty16 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty16", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty16;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty16", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty16 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 55, a short pass-through.
        /// </summary>
        [DispIdAttribute(55)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty17 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty17", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty17;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty17", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty17 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 56, a short pass-through.
        /// </summary>
        [DispIdAttribute(56)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty18 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty18", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty18;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty18", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty18 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 57, a short pass-through.
        /// </summary>
        [DispIdAttribute(57)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty19 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty19", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty19;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty19", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty19 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 58, a short pass-through.
        /// </summary>
        [DispIdAttribute(58)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty20 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty20", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty20;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty20", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty20 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 59, a short pass-through.
        /// </summary>
        [DispIdAttribute(59)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty21 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty21", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty21;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty21", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty21 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 60, a short pass-through.
        /// </summary>
        [DispIdAttribute(60)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty22 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty22", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty22;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty22", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty22 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 61, a short pass-through.
        /// </summary>
        [DispIdAttribute(61)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty23 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty23", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty23;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty23", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty23 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 62, a short pass-through.
        /// </summary>
        [DispIdAttribute(62)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty24 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty24", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty24;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty24", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty24 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 63 ends this run. The next id, 64, belongs to Password.
        /// </summary>
        [DispIdAttribute(63)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerProperty25 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty25", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerProperty25;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerProperty25", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerProperty25 = value;
            }
        }
        
        /// <summary>
        /// xFillerPropertyEx01 to xFillerPropertyEx22 take dispatch ids 76 through 97 in order. Ids
        /// 64 to 75 and 98 to 99 belong to the named properties between them.
        /// </summary>
        [DispIdAttribute(76)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx01 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx01", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returned as the control's short, with no interpretation on this side.
                return this.ocx.xFillerPropertyEx01;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx01", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Forwarded unchanged. The exception names this property for both kinds of access.
                this.ocx.xFillerPropertyEx01 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 77, following xFillerPropertyEx01 at 76.
        /// </summary>
        [DispIdAttribute(77)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx02 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx02", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx02;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx02", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx02 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 78, a short pass-through.
        /// </summary>
        [DispIdAttribute(78)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx03 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx03", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx03;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx03", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx03 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 79, a short pass-through.
        /// </summary>
        [DispIdAttribute(79)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx04 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx04", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx04;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx04", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx04 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 80, a short pass-through.
        /// </summary>
        [DispIdAttribute(80)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx05 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx05", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx05;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx05", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx05 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 81, a short pass-through.
        /// </summary>
        [DispIdAttribute(81)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx06 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx06", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx06;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx06", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx06 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 82, a short pass-through.
        /// </summary>
        [DispIdAttribute(82)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx07 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx07", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx07;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx07", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx07 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 83, a short pass-through.
        /// </summary>
        [DispIdAttribute(83)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx08 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx08", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx08;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx08", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx08 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 84, a short pass-through.
        /// </summary>
        [DispIdAttribute(84)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx09 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx09", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx09;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx09", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx09 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 85, a short pass-through.
        /// </summary>
        [DispIdAttribute(85)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx10 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx10", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx10;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx10", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx10 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 86, a short pass-through.
        /// </summary>
        [DispIdAttribute(86)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx11 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx11", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx11;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx11", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx11 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 87, a short pass-through.
        /// </summary>
        [DispIdAttribute(87)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx12 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx12", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx12;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx12", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx12 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 88, a short pass-through.
        /// </summary>
        [DispIdAttribute(88)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx13 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx13", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx13;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx13", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx13 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 89, a short pass-through.
        /// </summary>
        [DispIdAttribute(89)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx14 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx14", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx14;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx14", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx14 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 90, a short pass-through.
        /// </summary>
        [DispIdAttribute(90)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx15 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx15", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx15;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx15", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx15 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 91, a short pass-through.
        /// </summary>
        [DispIdAttribute(91)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx16 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx16", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx16;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx16", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx16 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 92, a short pass-through.
        /// </summary>
        [DispIdAttribute(92)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx17 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx17", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx17;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx17", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx17 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 93, a short pass-through.
        /// </summary>
        [DispIdAttribute(93)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx18 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx18", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx18;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx18", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx18 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 94, a short pass-through.
        /// </summary>
        [DispIdAttribute(94)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx19 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx19", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx19;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx19", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx19 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 95, a short pass-through.
        /// </summary>
        [DispIdAttribute(95)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx20 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx20", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx20;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx20", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx20 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 96, a short pass-through.
        /// </summary>
        [DispIdAttribute(96)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx21 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx21", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx21;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx21", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx21 = value;
            }
        }
        
        /// <summary>
        /// Dispatch id 97 ends this run. MagCardMode follows at 98.
        /// </summary>
        [DispIdAttribute(97)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual short xFillerPropertyEx22 {
            get {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx22", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.xFillerPropertyEx22;
            }
            set {
                if ((this.ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("xFillerPropertyEx22", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.xFillerPropertyEx22 = value;
            }
        }
        
        /// <summary>
        /// Custom accessors over the PenEvent field. MethodImplOptions.Synchronized locks on this
        /// instance, so concurrent adds and removes cannot lose each other's handlers. Any other
        /// code that locks on the control instance waits on the same lock. Combine on a null field
        /// yields just the new handler, and removing the last handler sets the field back to null,
        /// which RaiseOnPen treats as no subscribers. Removing a handler that was never added
        /// changes nothing, and adding one twice makes it run twice.
        /// </summary>
        public event _DSigBoxEvents_PenEventHandler Pen {
            // Synchronized on an instance accessor means lock(this) for the whole body. The read
            // of PenEvent and the write back therefore cannot interleave with another add or
            // remove.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.PenEvent = ((_DSigBoxEvents_PenEventHandler)(System.Delegate.Combine(this.PenEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove takes off the last matching occurrence. If a handler was added
                // twice, one remove leaves one copy still subscribed.
                this.PenEvent = ((_DSigBoxEvents_PenEventHandler)(System.Delegate.Remove(this.PenEvent, value)));
            }
        }
        
        /// <summary>
        /// Same Synchronized add and remove pattern as Pen, over RightButtonEvent.
        /// RaiseOnRightButton reads the field these accessors write.
        /// </summary>
        public event _DSigBoxEvents_RightButtonEventHandler RightButton {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.RightButtonEvent = ((_DSigBoxEvents_RightButtonEventHandler)(System.Delegate.Combine(this.RightButtonEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.RightButtonEvent = ((_DSigBoxEvents_RightButtonEventHandler)(System.Delegate.Remove(this.RightButtonEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern over LeftButtonEvent. A handler added here runs only when RaiseOnLeftButton
        /// is called.
        /// </summary>
        public event _DSigBoxEvents_LeftButtonEventHandler LeftButton {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.LeftButtonEvent = ((_DSigBoxEvents_LeftButtonEventHandler)(System.Delegate.Combine(this.LeftButtonEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.LeftButtonEvent = ((_DSigBoxEvents_LeftButtonEventHandler)(System.Delegate.Remove(this.LeftButtonEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern over PenLCDEvent. Subscribing to Pen does not subscribe to this event.
        /// </summary>
        public event _DSigBoxEvents_PenLCDEventHandler PenLCD {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.PenLCDEvent = ((_DSigBoxEvents_PenLCDEventHandler)(System.Delegate.Combine(this.PenLCDEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.PenLCDEvent = ((_DSigBoxEvents_PenLCDEventHandler)(System.Delegate.Remove(this.PenLCDEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern over PenRawDataEvent. Removing a handler that was never added leaves the
        /// list as it was.
        /// </summary>
        public event _DSigBoxEvents_PenRawDataEventHandler PenRawData {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.PenRawDataEvent = ((_DSigBoxEvents_PenRawDataEventHandler)(System.Delegate.Combine(this.PenRawDataEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.PenRawDataEvent = ((_DSigBoxEvents_PenRawDataEventHandler)(System.Delegate.Remove(this.PenRawDataEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern over ButtonEvent. The cast after Combine is needed because Delegate.Combine
        /// returns the base Delegate type.
        /// </summary>
        public event _DSigBoxEvents_ButtonEventHandler Button {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.ButtonEvent = ((_DSigBoxEvents_ButtonEventHandler)(System.Delegate.Combine(this.ButtonEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.ButtonEvent = ((_DSigBoxEvents_ButtonEventHandler)(System.Delegate.Remove(this.ButtonEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern over HotSpotEvent. Adding null is allowed by Delegate.Combine and leaves
        /// the list unchanged.
        /// </summary>
        public event _DSigBoxEvents_HotSpotEventHandler HotSpot {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.HotSpotEvent = ((_DSigBoxEvents_HotSpotEventHandler)(System.Delegate.Combine(this.HotSpotEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.HotSpotEvent = ((_DSigBoxEvents_HotSpotEventHandler)(System.Delegate.Remove(this.HotSpotEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern over SwitchEvent. Each add runs under the instance lock, so it waits while
        /// another thread holds that lock.
        /// </summary>
        public event _DSigBoxEvents_SwitchEventHandler Switch {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.SwitchEvent = ((_DSigBoxEvents_SwitchEventHandler)(System.Delegate.Combine(this.SwitchEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.SwitchEvent = ((_DSigBoxEvents_SwitchEventHandler)(System.Delegate.Remove(this.SwitchEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern over SelectorEvent. After its last handler is removed the field is null
        /// again, and RaiseOnSelector does nothing.
        /// </summary>
        public event _DSigBoxEvents_SelectorEventHandler Selector {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.SelectorEvent = ((_DSigBoxEvents_SelectorEventHandler)(System.Delegate.Combine(this.SelectorEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.SelectorEvent = ((_DSigBoxEvents_SelectorEventHandler)(System.Delegate.Remove(this.SelectorEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern over RadioButtonEvent, with the same duplicate rule as Pen: adding a
        /// handler twice makes it run twice.
        /// </summary>
        public event _DSigBoxEvents_RadioButtonEventHandler RadioButton {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.RadioButtonEvent = ((_DSigBoxEvents_RadioButtonEventHandler)(System.Delegate.Combine(this.RadioButtonEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.RadioButtonEvent = ((_DSigBoxEvents_RadioButtonEventHandler)(System.Delegate.Remove(this.RadioButtonEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern over MagCardEvent. Handlers run on the thread that calls RaiseOnMagCard.
        /// </summary>
        public event _DSigBoxEvents_MagCardEventHandler MagCard {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.MagCardEvent = ((_DSigBoxEvents_MagCardEventHandler)(System.Delegate.Combine(this.MagCardEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.MagCardEvent = ((_DSigBoxEvents_MagCardEventHandler)(System.Delegate.Remove(this.MagCardEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern over CheckBoxEvent. Only the add and remove accessors are public, so
        /// outside code cannot clear or replace the list.
        /// </summary>
        public event _DSigBoxEvents_CheckBoxEventHandler CheckBox {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.CheckBoxEvent = ((_DSigBoxEvents_CheckBoxEventHandler)(System.Delegate.Combine(this.CheckBoxEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.CheckBoxEvent = ((_DSigBoxEvents_CheckBoxEventHandler)(System.Delegate.Remove(this.CheckBoxEvent, value)));
            }
        }
        
        /// <summary>
        /// Uses plain EventHandler, so handlers receive only EventArgs. Connection state must be
        /// read from the control's properties.
        /// </summary>
        public event System.EventHandler ConnectionLost {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                // Combine on EventHandler works the same as on the custom delegate types, and the
                // cast back to EventHandler always matches the operands.
                this.ConnectionLostEvent = ((System.EventHandler)(System.Delegate.Combine(this.ConnectionLostEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.ConnectionLostEvent = ((System.EventHandler)(System.Delegate.Remove(this.ConnectionLostEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern over MiddleButtonEvent. It is separate from LeftButton and RightButton, and
        /// each keeps its own list.
        /// </summary>
        public event _DSigBoxEvents_MiddleButtonEventHandler MiddleButton {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.MiddleButtonEvent = ((_DSigBoxEvents_MiddleButtonEventHandler)(System.Delegate.Combine(this.MiddleButtonEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.MiddleButtonEvent = ((_DSigBoxEvents_MiddleButtonEventHandler)(System.Delegate.Remove(this.MiddleButtonEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern over HardwareButtonEvent. Nothing here links it to SetHardwareClearButton.
        /// </summary>
        public event _DSigBoxEvents_HardwareButtonEventHandler HardwareButton {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.HardwareButtonEvent = ((_DSigBoxEvents_HardwareButtonEventHandler)(System.Delegate.Combine(this.HardwareButtonEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.HardwareButtonEvent = ((_DSigBoxEvents_HardwareButtonEventHandler)(System.Delegate.Remove(this.HardwareButtonEvent, value)));
            }
        }
        
        /// <summary>
        /// Plain EventHandler like ConnectionLost, with no data beyond EventArgs.
        /// </summary>
        public event System.EventHandler PenIdle {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                // Same locking and Combine rules as the other events, with a plain EventHandler
                // list.
                this.PenIdleEvent = ((System.EventHandler)(System.Delegate.Combine(this.PenIdleEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.PenIdleEvent = ((System.EventHandler)(System.Delegate.Remove(this.PenIdleEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern over PenUpEvent. Its handlers are invoked by RaiseOnPenUp.
        /// </summary>
        public event _DSigBoxEvents_PenUpEventHandler PenUp {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.PenUpEvent = ((_DSigBoxEvents_PenUpEventHandler)(System.Delegate.Combine(this.PenUpEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.PenUpEvent = ((_DSigBoxEvents_PenUpEventHandler)(System.Delegate.Remove(this.PenUpEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern over PenDownEvent. Its handlers are invoked by RaiseOnPenDown.
        /// </summary>
        public event _DSigBoxEvents_PenDownEventHandler PenDown {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.PenDownEvent = ((_DSigBoxEvents_PenDownEventHandler)(System.Delegate.Combine(this.PenDownEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.PenDownEvent = ((_DSigBoxEvents_PenDownEventHandler)(System.Delegate.Remove(this.PenDownEvent, value)));
            }
        }
        
        /// <summary>
        /// PortRelease returns nothing, while this returns the control's bool answer.
        /// </summary>
        public virtual bool PortReclaim() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PortReclaim", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The bool is returned as the control gives it, and false is not turned into an
            // exception.
            return this.ocx.PortReclaim();
        }
        
        /// <summary>
        /// Returns the control's short status unchanged. The wrapper does not map it to an
        /// exception, so the caller has to check it.
        /// </summary>
        public virtual short SmartCardDisconnect() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SmartCardDisconnect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SmartCardDisconnect();
        }
        
        /// <summary>
        /// Returns the control's short status. Nothing on this side tracks whether a card is
        /// connected, so calling it in any state is passed on.
        /// </summary>
        public virtual short SmartCardReset() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SmartCardReset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SmartCardReset();
        }
        
        /// <summary>
        /// Both strings are passed unchanged. The short result is the control's status code.
        /// </summary>
        public virtual short SmartCardConnect(string readerType, string cardType) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SmartCardConnect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // readerType and cardType may be null. They are forwarded without checks and the
            // control decides.
            return this.ocx.SmartCardConnect(readerType, cardType);
        }
        
        /// <summary>
        /// Both strings are ref, so after the call the caller's variables hold whatever the control
        /// wrote back. The short result is the control's status. C# requires assignable variables
        /// here, not literals.
        /// </summary>
        public virtual short SmartCardSend(ref string data, ref string result) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SmartCardSend", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Keeping the status in RetVal before returning behaves the same as returning the call
            // directly.
            short RetVal = this.ocx.SmartCardSend(ref data, ref result);
            return RetVal;
        }
        
        /// <summary>
        /// Same ref contract as SmartCardSend. Read data and result only after checking the
        /// returned status.
        /// </summary>
        public virtual short SmartCardReceive(ref string data, ref string result) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SmartCardReceive", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The ref arguments are forwarded by reference, so the control writes into the
            // caller's variables during the call.
            short RetVal = this.ocx.SmartCardReceive(ref data, ref result);
            return RetVal;
        }
        
        /// <summary>
        /// The saved signature comes back through result, which replaces the caller's string. The
        /// bool reports whether the control saved it.
        /// </summary>
        public virtual bool SaveAsBSTR(ref string result, SigBoxLib.SigBoxMemoryFormat format) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SaveAsBSTR", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // result is replaced in the caller's variable even when the returned bool is false, if
            // the control writes to it.
            bool RetVal = this.ocx.SaveAsBSTR(ref result, format);
            return RetVal;
        }
        
        /// <summary>
        /// The string is passed unchanged. The bool reports whether the control accepted it.
        /// </summary>
        public virtual bool LoadMemBase64(string inBase64) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LoadMemBase64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // inBase64 is forwarded as a string. Decoding it is left entirely to the control.
            return this.ocx.LoadMemBase64(inBase64);
        }
        
        /// <summary>
        /// The object is marshaled as a COM VARIANT, so it must be a type that COM interop can
        /// convert.
        /// </summary>
        public virtual bool LoadVariant(object inSignature) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LoadVariant", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // A null object is forwarded to the control, and how it treats an empty VARIANT is up
            // to the control.
            return this.ocx.LoadVariant(inSignature);
        }
        
        /// <summary>
        /// The saved signature comes back as a COM VARIANT through result. Its runtime type depends
        /// on the control and on format, so test it before casting.
        /// </summary>
        public virtual bool SaveAsVariant(ref object result, SigBoxLib.SigBoxMemoryFormat format) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SaveAsVariant", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // result is passed by reference, so any value the caller placed in it beforehand
            // reaches the control as input.
            bool RetVal = this.ocx.SaveAsVariant(ref result, format);
            return RetVal;
        }
        
        /// <summary>
        /// Takes an object marshaled as a VARIANT, unlike LoadMemBase64's string.
        /// </summary>
        public virtual bool LoadVariantBase64(object inBase64) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LoadVariantBase64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Any object the interop layer can marshal is accepted. A string or a byte array is
            // passed without conversion here.
            return this.ocx.LoadVariantBase64(inBase64);
        }
        
        /// <summary>
        /// Also reached through the delegate registered in the constructor. It throws if ocx is
        /// still null.
        /// </summary>
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Blocks until the control's About call returns. Nothing here runs it asynchronously.
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// Position and size are shorts passed unchanged. The bool is the control's answer.
        /// </summary>
        public virtual bool SetSigningArea(short x, short y, short width, short height) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetSigningArea", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The four shorts are forwarded in x, y, width, height order, which differs from
            // SetArea's left, top, right, bottom.
            return this.ocx.SetSigningArea(x, y, width, height);
        }
        
        /// <summary>
        /// Returns a short, and FreeButton, RemoveButton, IsButtonSelected, SetButtonSelected,
        /// IsButtonPressed and IsButtonCanceled take a short id. tag is passed through to the
        /// control unchanged.
        /// </summary>
        public virtual short CreateButton(short x, short y, short width, short height, string caption, SigBoxLib.SigBoxTextFont font, short tag) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CreateButton", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The returned short is the only handle the caller gets for later calls such as
            // FreeButton and RemoveButton, so keep it.
            return this.ocx.CreateButton(x, y, width, height, caption, font, tag);
        }
        
        /// <summary>
        /// Returns nothing, so the caller cannot tell from here whether the id was known.
        /// RemoveButton returns a bool instead.
        /// </summary>
        public virtual void FreeButton(short id) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("FreeButton", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The id is forwarded even if it was never returned by CreateButton. The control
            // decides what an unknown id does.
            this.ocx.FreeButton(id);
        }
        
        /// <summary>
        /// Takes a tag like CreateButton but no caption or font. The short it returns comes from
        /// the control and is returned unchanged.
        /// </summary>
        public virtual short CreateHotSpot(short x, short y, short width, short height, short tag) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CreateHotSpot", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CreateHotSpot(x, y, width, height, tag);
        }
        
        /// <summary>
        /// The enum is passed unchanged. SoundTone adds a short duration.
        /// </summary>
        public virtual bool SoundSetFrequency(SigBoxLib.SigBoxMusicalNote frequency) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SoundSetFrequency", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The musical-note enum is passed as is. An unnamed cast value is not rejected here.
            return this.ocx.SoundSetFrequency(frequency);
        }
        
        /// <summary>
        /// frequency and duration are forwarded unchanged. duration is a short, so values above
        /// 32767 need an unchecked cast and come out negative.
        /// </summary>
        public virtual bool SoundTone(SigBoxLib.SigBoxMusicalNote frequency, short duration) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SoundTone", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SoundTone(frequency, duration);
        }
        
        /// <summary>
        /// The SigBoxBell enum value is forwarded, and the control's bool is returned as its
        /// answer.
        /// </summary>
        public virtual bool SoundBell(SigBoxLib.SigBoxBell bell) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SoundBell", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SoundBell(bell);
        }
        
        /// <summary>
        /// Returns the track content as a string. The track number is passed unchanged.
        /// </summary>
        public virtual string GetMagTrackBSTR(short track) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMagTrackBSTR", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The returned string can be null. Nothing here substitutes an empty track.
            return this.ocx.GetMagTrackBSTR(track);
        }
        
        /// <summary>
        /// maxSize is a short, so the limit that can be requested is 32767 at most.
        /// </summary>
        public virtual string SaveBSTR(short maxSize) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SaveBSTR", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // A zero or negative maxSize is forwarded unchanged, and the control decides the
            // outcome.
            return this.ocx.SaveBSTR(maxSize);
        }
        
        /// <summary>
        /// selected and group are shorts, not bools. The control decides which numbers count as on
        /// and which objects share a group.
        /// </summary>
        public virtual short CreateCheckBox(short x, short y, short width, short height, string captionOn, string captionOff, SigBoxLib.SigBoxTextFont font, short tag, short group, short selected) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CreateCheckBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Ten arguments are forwarded in order. Swapping captionOn and captionOff, or tag and
            // group, compiles without error, so named arguments help here.
            return this.ocx.CreateCheckBox(x, y, width, height, captionOn, captionOff, font, tag, group, selected);
        }
        
        /// <summary>
        /// Same argument list as CreateCheckBox, forwarded to a separate control method.
        /// </summary>
        public virtual short CreateSwitch(short x, short y, short width, short height, string captionOn, string captionOff, SigBoxLib.SigBoxTextFont font, short tag, short group, short selected) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CreateSwitch", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwarded in the same order as CreateCheckBox, to the control's CreateSwitch.
            return this.ocx.CreateSwitch(x, y, width, height, captionOn, captionOff, font, tag, group, selected);
        }
        
        /// <summary>
        /// Same argument list as CreateCheckBox, forwarded to a separate control method.
        /// </summary>
        public virtual short CreateSelector(short x, short y, short width, short height, string captionOn, string captionOff, SigBoxLib.SigBoxTextFont font, short tag, short group, short selected) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CreateSelector", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwarded in the same order as CreateCheckBox, to the control's CreateSelector.
            return this.ocx.CreateSelector(x, y, width, height, captionOn, captionOff, font, tag, group, selected);
        }
        
        /// <summary>
        /// Same argument list as CreateCheckBox. group and selected are forwarded as shorts.
        /// </summary>
        public virtual short CreateRadioButton(short x, short y, short width, short height, string captionOn, string captionOff, SigBoxLib.SigBoxTextFont font, short tag, short group, short selected) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CreateRadioButton", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwarded in the same order as CreateCheckBox, to the control's CreateRadioButton.
            return this.ocx.CreateRadioButton(x, y, width, height, captionOn, captionOff, font, tag, group, selected);
        }
        
        /// <summary>
        /// color is a short, not a System.Drawing.Color, and it is not converted the way BackColor
        /// is.
        /// </summary>
        public virtual void SetColor(short color) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The short goes to the control as it is, with no OLE color packing.
            this.ocx.SetColor(color);
        }
        
        /// <summary>
        /// Returns nothing, so the caller cannot tell from here whether anything was cleared.
        /// IsEmpty can be asked afterwards.
        /// </summary>
        public virtual void Clear() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Clear", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Clear();
        }
        
        /// <summary>
        /// The file name goes to the control as given. Any path or file errors come back only as
        /// the bool.
        /// </summary>
        public virtual bool LoadLogo(string fileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LoadLogo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LoadLogo(fileName);
        }
        
        /// <summary>
        /// Takes no arguments. Whatever link exists between LoadLogo and PutLogo lives in the
        /// control, since this class keeps no logo state.
        /// </summary>
        public virtual bool PutLogo() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PutLogo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PutLogo();
        }
        
        /// <summary>
        /// Returns nothing. The caller has no status from this call.
        /// </summary>
        public virtual void ResetLogo() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ResetLogo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ResetLogo();
        }
        
        /// <summary>
        /// id and fileName are forwarded unchanged, and the bool is the control's answer.
        /// </summary>
        public virtual bool LoadObjectBitmap(short id, string fileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LoadObjectBitmap", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LoadObjectBitmap(id, fileName);
        }
        
        /// <summary>
        /// Places the object with the given id at x and y. The id is not checked against earlier
        /// loads here.
        /// </summary>
        public virtual bool PutObject(short id, short x, short y) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PutObject", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PutObject(id, x, y);
        }
        
        /// <summary>
        /// Passes id and text through. A null text is forwarded as null.
        /// </summary>
        public virtual bool LoadObjectText(short id, string text) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LoadObjectText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LoadObjectText(id, text);
        }
        
        public virtual string GetNumber(string caption, short maxDigits, short @decimal, short timeout) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetNumber", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetNumber(caption, maxDigits, @decimal, timeout);
        }
        
        /// <summary>
        /// The value is a short even though the method sends a byte. Values from 0 to 255 need no
        /// special handling on this side. The bool result is the control's answer.
        /// </summary>
        public virtual bool SendByte(short value) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SendByte", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // A value outside 0 to 255 is not rejected here. It is forwarded as the short given.
            return this.ocx.SendByte(value);
        }
        
        /// <summary>
        /// A 16-bit value above 32767 has to be cast. For example, 0xFFFF is passed as
        /// unchecked((short)0xFFFF), which is -1.
        /// </summary>
        public virtual bool SendWord(short value) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SendWord", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The short goes to the control unchanged.
            return this.ocx.SendWord(value);
        }
        
        /// <summary>
        /// A byte-sized value returned as a short, so it can be compared to ints without a cast.
        /// </summary>
        public virtual short ReceiveByte() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ReceiveByte", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The short comes back exactly as the control returns it.
            return this.ocx.ReceiveByte();
        }
        
        /// <summary>
        /// The result is an int, while SendWord takes a short. A received value above 32767 must be
        /// cast before it is sent back. For example, unchecked((short)65535) is -1.
        /// </summary>
        public virtual int ReceiveWord() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ReceiveWord", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The int comes back exactly as the control returns it. It is not narrowed to a short
            // here.
            return this.ocx.ReceiveWord();
        }
        
        /// <summary>
        /// Returns a short, not a bool, while IsButtonPressed and IsButtonCanceled return bool.
        /// Compare the result with the values the control uses rather than treating it as true or
        /// false.
        /// </summary>
        public virtual short IsButtonSelected(short id) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("IsButtonSelected", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsButtonSelected(id);
        }
        
        /// <summary>
        /// selected is a short, matching the short that IsButtonSelected returns, so a value read
        /// there can be passed back unchanged.
        /// </summary>
        public virtual bool SetButtonSelected(short id, short selected) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetButtonSelected", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetButtonSelected(id, selected);
        }
        
        /// <summary>
        /// Three bools in the order pressed, released, canceled.
        /// </summary>
        public virtual void SetButtonEventTrigger(bool pressed, bool released, bool canceled) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetButtonEventTrigger", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The three flags are forwarded in order. No event subscription changes here.
            this.ocx.SetButtonEventTrigger(pressed, released, canceled);
        }
        
        /// <summary>
        /// The bool is the control's answer for the given id. Nothing is cached.
        /// </summary>
        public virtual bool IsButtonPressed(short id) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("IsButtonPressed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsButtonPressed(id);
        }
        
        /// <summary>
        /// The bool is the control's answer. An id that the control does not know is still
        /// forwarded.
        /// </summary>
        public virtual bool IsButtonCanceled(short id) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("IsButtonCanceled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsButtonCanceled(id);
        }
        
        /// <summary>
        /// The Image is converted to a COM picture before the control is called, so a failed
        /// conversion or StdPicture cast throws here and the control never sees the call. The bool
        /// result is the control's own answer.
        /// </summary>
        public virtual bool LoadLogoPicture(System.Drawing.Image picture) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LoadLogoPicture", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The conversion runs before the control is called. If it throws, the logo on the
            // control stays as it was.
            stdole.StdPicture pictureConverted = ((stdole.StdPicture)(GetIPictureFromPicture(picture)));
            return this.ocx.LoadLogoPicture(pictureConverted);
        }
        
        /// <summary>
        /// Same conversion as LoadLogoPicture. width and height are passed as given and are not
        /// taken from the Image's own size.
        /// </summary>
        public virtual bool LoadObjectPicture(short id, short width, short height, System.Drawing.Image picture) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LoadObjectPicture", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Converted the same way as in LoadLogoPicture. id, width and height go to the control
            // unchanged after the conversion.
            stdole.StdPicture pictureConverted = ((stdole.StdPicture)(GetIPictureFromPicture(picture)));
            return this.ocx.LoadObjectPicture(id, width, height, pictureConverted);
        }
        
        /// <summary>
        /// Same conversion as LoadLogoPicture. Position and size are short values passed unchanged,
        /// so the caller decides whether they match the Image's own size.
        /// </summary>
        public virtual bool PutPicture(short x, short y, short width, short height, System.Drawing.Image picture) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PutPicture", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Converted the same way as in LoadLogoPicture. The StdPicture is created here and
            // passed to the control in one call.
            stdole.StdPicture pictureConverted = ((stdole.StdPicture)(GetIPictureFromPicture(picture)));
            return this.ocx.PutPicture(x, y, width, height, pictureConverted);
        }
        
        /// <summary>
        /// max_tries is an int, unlike most counts here. The int result comes straight from the
        /// control.
        /// </summary>
        public virtual int padGetInSync(int max_tries) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("padGetInSync", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // max_tries is forwarded without a range check. Zero or negative values go to the
            // control as given.
            return this.ocx.padGetInSync(max_tries);
        }
        
        /// <summary>
        /// Returns a short from the control. SyncInTimeout is a separate property on the control
        /// and is not updated by this wrapper.
        /// </summary>
        public virtual short SetInTimeout(short nTimeout) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetInTimeout", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The short the control returns is passed back unchanged.
            return this.ocx.SetInTimeout(nTimeout);
        }
        
        /// <summary>
        /// Same as SetInTimeout, for the out direction.
        /// </summary>
        public virtual short SetOutTimeout(short nTimeout) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetOutTimeout", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns the control's short unchanged. SyncOutTimeout is not updated on this side.
            return this.ocx.SetOutTimeout(nTimeout);
        }
        
        /// <summary>
        /// Returns the control's bool. No events are raised here, so ConnectionLost and the
        /// connection properties report only what the control does.
        /// </summary>
        public virtual bool ReconnectToPad() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ReconnectToPad", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ReconnectToPad();
        }
        
        /// <summary>
        /// Returns the control's bool after the call completes. Nothing here waits beyond the call
        /// itself.
        /// </summary>
        public virtual bool Calibrate() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Calibrate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Calibrate();
        }
        
        /// <summary>
        /// Three bools, one per hardware button, passed through in order.
        /// </summary>
        public virtual bool SetHardwareClearButton(bool button0, bool button1, bool button2) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetHardwareClearButton", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Argument order maps button0, button1 and button2 directly to the control's
            // parameters.
            return this.ocx.SetHardwareClearButton(button0, button1, button2);
        }
        
        /// <summary>
        /// mode is a short passed unchanged. The control decides which values are valid.
        /// </summary>
        public virtual bool SetPadMode(short mode) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetPadMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The bool is returned as the control's answer. A false result is not turned into an
            // exception.
            return this.ocx.SetPadMode(mode);
        }
        
        /// <summary>
        /// offsetX and offsetY are forwarded unchanged, and negative offsets are not filtered here.
        /// </summary>
        public virtual bool SetPadOffset(short offsetX, short offsetY) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetPadOffset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetPadOffset(offsetX, offsetY);
        }
        
        /// <summary>
        /// Despite the parameter name fileName, the string is passed unchanged. The bool is the
        /// control's answer.
        /// </summary>
        public virtual bool LoadBase64(string fileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LoadBase64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The string is forwarded as given, and nothing on this side opens a file.
            return this.ocx.LoadBase64(fileName);
        }
        
        /// <summary>
        /// name is forwarded as given. The string returned can be null if the control returns none.
        /// </summary>
        public virtual string GetTextVariable(string name) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetTextVariable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetTextVariable(name);
        }
        
        /// <summary>
        /// dataSize is forwarded as given and is not computed from dataBuffer's length here, so the
        /// caller keeps the two consistent.
        /// </summary>
        public virtual bool SetTextVariable(string name, string dataBuffer, short dataSize) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetTextVariable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The three values are forwarded in order: name, dataBuffer, dataSize.
            return this.ocx.SetTextVariable(name, dataBuffer, dataSize);
        }
        
        /// <summary>
        /// Script calls are passed through one by one. Any required order among BeginScript,
        /// RunScript, GotoLabel, StopScript and EndScript is enforced by the control, not here.
        /// </summary>
        public virtual bool RunScript(string name) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RunScript", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns the control's bool. Nothing here waits for the script to finish beyond this
            // call.
            return this.ocx.RunScript(name);
        }
        
        /// <summary>
        /// Returns the control's bool. The wrapper keeps no flag saying whether a script is open.
        /// </summary>
        public virtual bool EndScript() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("EndScript", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.EndScript();
        }
        
        /// <summary>
        /// Returns the control's bool. It is separate from EndScript, and each forwards to its own
        /// control method.
        /// </summary>
        public virtual bool StopScript() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("StopScript", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.StopScript();
        }
        
        /// <summary>
        /// name is forwarded unchanged. The control decides whether the label exists.
        /// </summary>
        public virtual bool GotoLabel(string name) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GotoLabel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GotoLabel(name);
        }
        
        /// <summary>
        /// Returns the control's bool. Calling it twice sends two calls, since nothing here
        /// prevents repeats.
        /// </summary>
        public virtual bool BeginScript() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("BeginScript", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BeginScript();
        }
        
        /// <summary>
        /// data is ref, so the caller's string may be replaced by the control during the call.
        /// </summary>
        public virtual bool SetTextVariableBSTR(string name, ref string data) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetTextVariableBSTR", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // data is passed by reference, so the caller's variable can change even if the result
            // is false.
            bool RetVal = this.ocx.SetTextVariableBSTR(name, ref data);
            return RetVal;
        }
        
        /// <summary>
        /// Returns the control's bool. MemoryObjectDelete removes a single object by id instead.
        /// </summary>
        public virtual bool MemoryClear() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("MemoryClear", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns the control's bool. Nothing is cleared on the managed side.
            return this.ocx.MemoryClear();
        }
        
        /// <summary>
        /// id is forwarded unchanged, and the bool is the control's answer for that id.
        /// </summary>
        public virtual bool MemoryObjectDelete(short id) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("MemoryObjectDelete", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.MemoryObjectDelete(id);
        }
        
        /// <summary>
        /// pictureOn and pictureOff are short values, not images. They are passed as given, and no
        /// Image conversion happens here.
        /// </summary>
        public virtual short CreatePictureButton(short x, short y, short width, short height, short pictureOn, short pictureOff, short tag) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CreatePictureButton", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Seven shorts forwarded in order. pictureOn and pictureOff are numbers the control
            // interprets, not images.
            return this.ocx.CreatePictureButton(x, y, width, height, pictureOn, pictureOff, tag);
        }
        
        /// <summary>
        /// Like CreatePictureButton, plus the group and selected shorts used by the other
        /// switch-style controls.
        /// </summary>
        public virtual short CreatePictureSwitch(short x, short y, short width, short height, short pictureOn, short pictureOff, short tag, short group, short selected) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CreatePictureSwitch", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Nine shorts forwarded in order. It follows CreatePictureButton's first seven and
            // adds group and selected.
            return this.ocx.CreatePictureSwitch(x, y, width, height, pictureOn, pictureOff, tag, group, selected);
        }
        
        /// <summary>
        /// Reads the value back from the control. Nothing is cached on this side.
        /// </summary>
        public virtual short GetInTimeout() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetInTimeout", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Read from the control on every call. It can be compared with SyncInTimeout to see
            // whether the two differ.
            return this.ocx.GetInTimeout();
        }
        
        /// <summary>
        /// Returns the control's short. Nothing is cached, so each call asks the control.
        /// </summary>
        public virtual short GetOutTimeout() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetOutTimeout", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetOutTimeout();
        }
        
        /// <summary>
        /// passThroughEnable is forwarded as is, and the bool is the control's answer.
        /// </summary>
        public virtual bool PortPassThroughEnable(bool passThroughEnable) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PortPassThroughEnable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PortPassThroughEnable(passThroughEnable);
        }
        
        /// <summary>
        /// The PIN text comes back through textPIN, and the enum result is the control's status.
        /// Check it before using textPIN. timeout is a short, so values above 32767 need a cast.
        /// </summary>
        public virtual SigBoxLib.SigBoxPINresultCodes GetDUKPTtextPIN(string prompt, string accountNumber, ref string textPIN, short timeout) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetDUKPTtextPIN", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // textPIN is passed by reference, so the caller's variable may be rewritten even when
            // the code reports failure.
            SigBoxLib.SigBoxPINresultCodes RetVal = this.ocx.GetDUKPTtextPIN(prompt, accountNumber, ref textPIN, timeout);
            return RetVal;
        }
        
        /// <summary>
        /// sessionKey and masterKeyID are passed through unchanged. The PIN text comes back through
        /// textPIN, with the enum as the status.
        /// </summary>
        public virtual SigBoxLib.SigBoxPINresultCodes GetMasterSessionTextPIN(string prompt, string accountNumber, string sessionKey, short masterKeyID, ref string textPIN, short timeout) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMasterSessionTextPIN", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The six arguments are forwarded in order, with textPIN by reference.
            SigBoxLib.SigBoxPINresultCodes RetVal = this.ocx.GetMasterSessionTextPIN(prompt, accountNumber, sessionKey, masterKeyID, ref textPIN, timeout);
            return RetVal;
        }
        
        /// <summary>
        /// Both keySerialNumber and binaryPIN are ref and are filled by the control. Read them only
        /// after the returned code has been checked.
        /// </summary>
        public virtual SigBoxLib.SigBoxPINresultCodes GetDUKPTbinaryPIN(string prompt, string accountNumber, ref string keySerialNumber, ref string binaryPIN, short timeout) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetDUKPTbinaryPIN", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // keySerialNumber and binaryPIN are both passed by reference in that order. Swapping
            // them at the call site compiles and exchanges the results.
            SigBoxLib.SigBoxPINresultCodes RetVal = this.ocx.GetDUKPTbinaryPIN(prompt, accountNumber, ref keySerialNumber, ref binaryPIN, timeout);
            return RetVal;
        }
        
        /// <summary>
        /// Same arguments as GetMasterSessionTextPIN, with the result returned through binaryPIN.
        /// </summary>
        public virtual SigBoxLib.SigBoxPINresultCodes GetMasterSessionBinaryPIN(string prompt, string accountNumber, string sessionKey, short masterKeyID, ref string binaryPIN, short timeout) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMasterSessionBinaryPIN", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwarded in the same order as GetMasterSessionTextPIN, with binaryPIN by reference.
            SigBoxLib.SigBoxPINresultCodes RetVal = this.ocx.GetMasterSessionBinaryPIN(prompt, accountNumber, sessionKey, masterKeyID, ref binaryPIN, timeout);
            return RetVal;
        }
        
        /// <summary>
        /// Returns nothing, so success cannot be checked from here. PortReclaim returns a bool.
        /// </summary>
        public virtual void PortRelease() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PortRelease", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns nothing, and no status is recorded here.
            this.ocx.PortRelease();
        }
        
        /// <summary>
        /// nIndex is a short and is forwarded unchanged. The control decides what an out-of-range
        /// index returns.
        /// </summary>
        public virtual short GetClientX(short nIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetClientX", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetClientX(nIndex);
        }
        
        /// <summary>
        /// Same index handling as GetClientX, for the y coordinate.
        /// </summary>
        public virtual short GetClientY(short nIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetClientY", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetClientY(nIndex);
        }
        
        /// <summary>
        /// nFormat is a short passed unchanged.
        /// </summary>
        public virtual bool Copy(short nFormat) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Copy", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The bool is the control's result, returned unchanged.
            return this.ocx.Copy(nFormat);
        }
        
        /// <summary>
        /// Asks the control every time. Nothing is tracked on this side.
        /// </summary>
        public virtual bool IsEmpty() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("IsEmpty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns the control's bool, asked fresh on each call.
            return this.ocx.IsEmpty();
        }
        
        /// <summary>
        /// Returns nothing. IsEmpty can be called afterwards to read the control's resulting state.
        /// </summary>
        public virtual void SetEmpty() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetEmpty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetEmpty();
        }
        
        /// <summary>
        /// Returns the control's short. It is separate from the OutHorzDPI property.
        /// </summary>
        public virtual short GetHorzDPI() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetHorzDPI", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetHorzDPI();
        }
        
        /// <summary>
        /// Returns the control's short, read fresh on each call.
        /// </summary>
        public virtual short GetHorzRes() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetHorzRes", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetHorzRes();
        }
        
        /// <summary>
        /// Returns the control's bool, with no caching here.
        /// </summary>
        public virtual bool IsOn() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("IsOn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsOn();
        }
        
        /// <summary>
        /// The file name is passed to the control as given, with no path checks here.
        /// </summary>
        public virtual bool Load(string lpszSigFileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Load", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The bool is the control's answer. No file check happens on the managed side.
            return this.ocx.Load(lpszSigFileName);
        }
        
        /// <summary>
        /// Returns an int, while GetPointX, GetPointY, GetPointP and the screen and client
        /// coordinate getters take a short index. Only indexes up to 32767 can be passed to them.
        /// </summary>
        public virtual int GetNumPoints() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetNumPoints", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The int comes from the control unchanged.
            return this.ocx.GetNumPoints();
        }
        
        /// <summary>
        /// Returns the control's short for the bottom edge, read on each call.
        /// </summary>
        public virtual short GetPadBottom() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPadBottom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPadBottom();
        }
        
        /// <summary>
        /// Returns the control's short for the top edge.
        /// </summary>
        public virtual short GetPadTop() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPadTop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPadTop();
        }
        
        /// <summary>
        /// Returns the control's short for the left edge.
        /// </summary>
        public virtual short GetPadLeft() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPadLeft", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPadLeft();
        }
        
        /// <summary>
        /// Returns the control's short for the right edge.
        /// </summary>
        public virtual short GetPadRight() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPadRight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPadRight();
        }
        
        /// <summary>
        /// nIndex is a short. See GetNumPoints for the upper limit this sets on the indexes that
        /// can be reached.
        /// </summary>
        public virtual short GetPointP(short nIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPointP", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwarded unchanged. The control decides what an index outside the current points
            // returns.
            return this.ocx.GetPointP(nIndex);
        }
        
        /// <summary>
        /// nIndex is a short, so with GetNumPoints returning an int, points past index 32767 cannot
        /// be reached through this call.
        /// </summary>
        public virtual short GetPointX(short nIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPointX", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPointX(nIndex);
        }
        
        /// <summary>
        /// Same index limit as GetPointX, for the y coordinate.
        /// </summary>
        public virtual short GetPointY(short nIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPointY", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPointY(nIndex);
        }
        
        /// <summary>
        /// The file name and format are passed as given. The bool is the control's result.
        /// </summary>
        public virtual bool Save(string fileName, SigBoxLib.SigBoxFileFormat format) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Save", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // format is a SigBoxFileFormat enum forwarded unchanged. The file is written, if at
            // all, by the control.
            return this.ocx.Save(fileName, format);
        }
        
        /// <summary>
        /// nIndex is a short, forwarded unchanged.
        /// </summary>
        public virtual short GetScreenX(short nIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetScreenX", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetScreenX(nIndex);
        }
        
        /// <summary>
        /// Same as GetScreenX, for the y coordinate.
        /// </summary>
        public virtual short GetScreenY(short nIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetScreenY", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetScreenY(nIndex);
        }
        
        /// <summary>
        /// Returns the control's short. It is separate from the OutVertDPI property.
        /// </summary>
        public virtual short GetVertDPI() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetVertDPI", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetVertDPI();
        }
        
        /// <summary>
        /// Returns the control's short, read fresh on each call.
        /// </summary>
        public virtual short GetVertRes() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetVertRes", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetVertRes();
        }
        
        /// <summary>
        /// The text, including null, goes to the control unchanged. The bool is its result.
        /// </summary>
        public virtual bool PutText(string lpszText, short x, short y) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PutText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Coordinates are shorts forwarded unchanged. Negative values are not rejected.
            return this.ocx.PutText(lpszText, x, y);
        }
        
        /// <summary>
        /// Box, Invert and Frame take x, y, dx, dy. SetArea takes left, top, right, bottom, so the
        /// same rectangle needs different third and fourth arguments depending on the call.
        /// </summary>
        public virtual void Box(short x, short y, short dx, short dy) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Box", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // dx and dy are sizes. For example, a box from 10,10 to 50,30 is Box(10, 10, 40, 20),
            // while SetArea would take (10, 10, 50, 30).
            this.ocx.Box(x, y, dx, dy);
        }
        
        /// <summary>
        /// Same x, y, dx, dy layout as Box, forwarded to the control's Invert.
        /// </summary>
        public virtual void Invert(short x, short y, short dx, short dy) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Invert", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Invert(x, y, dx, dy);
        }
        
        /// <summary>
        /// Returns nothing, and the two shorts are forwarded unchanged.
        /// </summary>
        public virtual void SetPixel(short x, short y) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetPixel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetPixel(x, y);
        }
        
        /// <summary>
        /// Same x, y, dx, dy layout as Box, forwarded to the control's Frame.
        /// </summary>
        public virtual void Frame(short x, short y, short dx, short dy) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Frame", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Frame(x, y, dx, dy);
        }
        
        /// <summary>
        /// Takes edges, not a size, unlike Box and Frame. The arguments are passed through in left,
        /// top, right, bottom order.
        /// </summary>
        public virtual void SetArea(short left, short top, short right, short bottom) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetArea", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // A right smaller than left, or a bottom smaller than top, is forwarded as given. The
            // control decides the outcome.
            this.ocx.SetArea(left, top, right, bottom);
        }
        
        /// <summary>
        /// Returns a short result. GetMagTrackBSTR returns the track content as a string instead.
        /// </summary>
        public virtual short GetMagTrack(short nTrack, string pBuffer, short nSize) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMagTrack", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // nTrack, pBuffer and nSize are forwarded in order, and the returned short is the
            // control's answer.
            return this.ocx.GetMagTrack(nTrack, pBuffer, nSize);
        }
        
        /// <summary>
        /// The buffer is passed unchanged as a string. The bool is the control's answer.
        /// </summary>
        public virtual bool SetKey(string pBuffer) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetKey", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The string is forwarded as given, with no length or format check.
            return this.ocx.SetKey(pBuffer);
        }
        
        /// <summary>
        /// nIndex is a short passed unchanged. The returned short is the control's value for that
        /// index.
        /// </summary>
        public virtual short GetPINByte(short nIndex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPINByte", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The returned short is the control's value, not converted to a byte here.
            return this.ocx.GetPINByte(nIndex);
        }
        
        /// <summary>
        /// nTimeout is a short, so values above 32767 need a cast. The bool is the control's
        /// result.
        /// </summary>
        public virtual bool GetPIN(short nTimeout) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPIN", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns the control's bool. HasPIN and GetPINByte can be called afterwards to read
            // what the control holds.
            return this.ocx.GetPIN(nTimeout);
        }
        
        /// <summary>
        /// Returns nothing. HasPIN can be called afterwards to see the control's state.
        /// </summary>
        public virtual void ClearPIN() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ClearPIN", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearPIN();
        }
        
        /// <summary>
        /// Returns the control's bool. No PIN data is held on this side.
        /// </summary>
        public virtual bool HasPIN() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HasPIN", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.HasPIN();
        }
        
        /// <summary>
        /// x, y and szFileName are forwarded unchanged. The file is read, if at all, by the
        /// control.
        /// </summary>
        public virtual bool PutBitmap(short x, short y, string szFileName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("PutBitmap", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PutBitmap(x, y, szFileName);
        }
        
        /// <summary>
        /// memSize is a short passed alongside mem and is not derived from mem's length here.
        /// </summary>
        public virtual bool LoadMem(string mem, short memSize) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LoadMem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // mem and memSize go to the control as given. Passing memSize larger than the string
            // is not caught here.
            return this.ocx.LoadMem(mem, memSize);
        }
        
        /// <summary>
        /// mem is passed by value. The short result is the control's answer.
        /// </summary>
        public virtual short SaveMem(string mem, short memSize) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SaveMem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The returned short is the control's answer, unchanged.
            return this.ocx.SaveMem(mem, memSize);
        }
        
        /// <summary>
        /// Line and DrawLine forward the same four arguments to two separate control methods.
        /// </summary>
        public virtual void Line(short x1, short y1, short x2, short y2) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Line", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns nothing, and the coordinates are forwarded unchanged.
            this.ocx.Line(x1, y1, x2, y2);
        }
        
        /// <summary>
        /// Forwards to the control's own DrawLine, distinct from Line.
        /// </summary>
        public virtual void DrawLine(short x1, short y1, short x2, short y2) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("DrawLine", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same arguments as Line, forwarded to a different control method. Keep the two calls
            // distinct when changing either.
            this.ocx.DrawLine(x1, y1, x2, y2);
        }
        
        /// <summary>
        /// Takes the short id that CreateButton returned. The bool is the control's answer.
        /// </summary>
        public virtual bool RemoveButton(short id) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RemoveButton", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.RemoveButton(id);
        }
        
        /// <summary>
        /// Returns a short from the control, unlike RemoveButton's bool.
        /// </summary>
        public virtual short RemoveButtons() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RemoveButtons", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The short is returned unchanged, with no per-button cleanup on this side.
            return this.ocx.RemoveButtons();
        }
        
        /// <summary>
        /// x and y are forwarded unchanged, and nothing is returned.
        /// </summary>
        public virtual void SetButtonOrientation(short x, short y) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetButtonOrientation", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetButtonOrientation(x, y);
        }
        
        /// <summary>
        /// Connects the control's _DSigBoxEvents connection point to a sink built around this
        /// instance. The sink is created before the cookie because the cookie needs it as the
        /// target object. Any exception is swallowed. In that case cookie stays null and no device
        /// event reaches the Pen, button, card or connection events, while property and method
        /// calls still work as long as ocx is set.
        /// </summary>
        protected override void CreateSink() {
            try {
                // eventMulticaster is assigned before the cookie is created. If the next line
                // throws, this field still holds the sink object.
                this.eventMulticaster = new AxSigBoxEventMulticaster(this);
                // Whatever this constructor throws lands in the catch below, leaving cookie null.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SigBoxLib._DSigBoxEvents));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Undoes CreateSink. When CreateSink failed, cookie is null and Disconnect throws
        /// NullReferenceException, which the empty catch absorbs, so detaching never throws out of
        /// this method. The cookie field is left as it is afterwards.
        /// </summary>
        protected override void DetachSink() {
            try {
                // Disconnect is the only cleanup here. eventMulticaster is also left as it is.
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Called by AxHost once the COM object exists. It caches the typed interface that every
        /// property and method below goes through. If GetOcx returns an object that does not
        /// implement _DSigBox, the cast throws, the empty catch absorbs it and ocx stays null. From
        /// then on every wrapper member throws InvalidActiveXStateException, and BackColor,
        /// ForeColor and Enabled answer from the base class instead. CreateSink reads ocx, so it
        /// depends on this having run first.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                // GetOcx returns the object AxHost created from the CLSID. The explicit cast makes
                // the runtime query that object for the _DSigBox interface.
                this.ocx = ((SigBoxLib._DSigBox)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can raise the event. With no subscribers the
        /// field is null and the call does nothing. Handlers run synchronously on the calling
        /// thread in the order they were added. An exception from one handler propagates out of
        /// this method, and the handlers after it do not run.
        /// </summary>
        internal void RaiseOnPen(object sender, _DSigBoxEvents_PenEvent e) {
            if ((this.PenEvent != null)) {
                // sender is passed through as given rather than replaced with this, so handlers
                // see whatever object the caller supplied.
                this.PenEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch as RaiseOnPen, for the RightButton handlers.
        /// </summary>
        internal void RaiseOnRightButton(object sender, _DSigBoxEvents_RightButtonEvent e) {
            if ((this.RightButtonEvent != null)) {
                this.RightButtonEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch, for LeftButton. An exception from a handler stops the later
        /// handlers.
        /// </summary>
        internal void RaiseOnLeftButton(object sender, _DSigBoxEvents_LeftButtonEvent e) {
            if ((this.LeftButtonEvent != null)) {
                this.LeftButtonEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch, for PenLCD. It runs on the calling thread.
        /// </summary>
        internal void RaiseOnPenLCD(object sender, _DSigBoxEvents_PenLCDEvent e) {
            if ((this.PenLCDEvent != null)) {
                this.PenLCDEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch, for PenRawData. The argument object is handed to every
        /// handler in turn.
        /// </summary>
        internal void RaiseOnPenRawData(object sender, _DSigBoxEvents_PenRawDataEvent e) {
            if ((this.PenRawDataEvent != null)) {
                this.PenRawDataEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch, for Button.
        /// </summary>
        internal void RaiseOnButton(object sender, _DSigBoxEvents_ButtonEvent e) {
            if ((this.ButtonEvent != null)) {
                this.ButtonEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch, for HotSpot.
        /// </summary>
        internal void RaiseOnHotSpot(object sender, _DSigBoxEvents_HotSpotEvent e) {
            if ((this.HotSpotEvent != null)) {
                this.HotSpotEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch, for Switch.
        /// </summary>
        internal void RaiseOnSwitch(object sender, _DSigBoxEvents_SwitchEvent e) {
            if ((this.SwitchEvent != null)) {
                this.SwitchEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch, for Selector.
        /// </summary>
        internal void RaiseOnSelector(object sender, _DSigBoxEvents_SelectorEvent e) {
            if ((this.SelectorEvent != null)) {
                this.SelectorEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch, for RadioButton.
        /// </summary>
        internal void RaiseOnRadioButton(object sender, _DSigBoxEvents_RadioButtonEvent e) {
            if ((this.RadioButtonEvent != null)) {
                this.RadioButtonEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch, for MagCard. Handlers receive only what the argument object
        /// carries.
        /// </summary>
        internal void RaiseOnMagCard(object sender, _DSigBoxEvents_MagCardEvent e) {
            if ((this.MagCardEvent != null)) {
                this.MagCardEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch, for CheckBox.
        /// </summary>
        internal void RaiseOnCheckBox(object sender, _DSigBoxEvents_CheckBoxEvent e) {
            if ((this.CheckBoxEvent != null)) {
                this.CheckBoxEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Passes EventArgs through unchanged, so handlers receive whatever instance the caller
        /// supplied.
        /// </summary>
        internal void RaiseOnConnectionLost(object sender, System.EventArgs e) {
            if ((this.ConnectionLostEvent != null)) {
                this.ConnectionLostEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch, for MiddleButton.
        /// </summary>
        internal void RaiseOnMiddleButton(object sender, _DSigBoxEvents_MiddleButtonEvent e) {
            if ((this.MiddleButtonEvent != null)) {
                this.MiddleButtonEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch, for HardwareButton.
        /// </summary>
        internal void RaiseOnHardwareButton(object sender, _DSigBoxEvents_HardwareButtonEvent e) {
            if ((this.HardwareButtonEvent != null)) {
                this.HardwareButtonEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same EventArgs pass-through as RaiseOnConnectionLost, for PenIdle.
        /// </summary>
        internal void RaiseOnPenIdle(object sender, System.EventArgs e) {
            if ((this.PenIdleEvent != null)) {
                this.PenIdleEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch, for PenUp.
        /// </summary>
        internal void RaiseOnPenUp(object sender, _DSigBoxEvents_PenUpEvent e) {
            if ((this.PenUpEvent != null)) {
                this.PenUpEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked dispatch, for PenDown.
        /// </summary>
        internal void RaiseOnPenDown(object sender, _DSigBoxEvents_PenDownEvent e) {
            if ((this.PenDownEvent != null)) {
                this.PenDownEvent(sender, e);
            }
        }
    }
}
