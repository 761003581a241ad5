/*
 * Exposes thirty-eight properties of the hosted ActiveX control as .NET properties on the AxLEAD
 * Windows Forms host, each reading or writing the same-named member of the ocx field. Every
 * accessor first checks that ocx is not null, and if it is, throws
 * AxHost.InvalidActiveXStateException carrying the property name and whether a get or a set
 * failed. Values pass straight through unchanged, except RgnFrameColor, which converts between
 * System.Drawing.Color and an OLE color number in both directions. The DispId attributes number
 * the properties consecutively from 254 to 291, so COM dispatch calls match each member. The
 * designer attributes keep every property out of the code the Forms designer writes, and four of
 * them are also hidden from the Properties window.
 */
namespace AxLEADLib {
    
    
    public partial class AxLEAD : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// DispId 254 is the dispatch number COM clients use for this member, so changing it breaks
        /// late-bound calls that expect the control's own number. The Hidden serialization setting
        /// stops the Forms designer from writing a value for it into InitializeComponent. Its value
        /// therefore exists only at run time and is read from the live control each time.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(254)]
        public virtual bool WindowLevelBitmap {
            // The getter keeps no cache: each read crosses into the ActiveX control, so two reads
            // can differ if the control changed the value in between.
            get {
                // When ocx is null there is no object to forward to. Checking here turns what
                // would be a NullReferenceException into an exception that names the property.
                if ((this.ocx == null)) {
                    // PropertyGet records that a read was attempted, while the matching setter
                    // passes PropertySet, so a handler can tell the two cases apart for the same
                    // property name.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WindowLevelBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // If the control raises a COM error during the read, the caller receives an
                // exception rather than a false value.
                return this.ocx.WindowLevelBitmap;
            }
            // The bool travels to the control through COM interop, and the wrapper adds no
            // conversion of its own.
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WindowLevelBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WindowLevelBitmap = value;
            }
        }
        
        /// <summary>
        /// A short is 16-bit, so callers holding an int must cast, and values outside -32768 to
        /// 32767 wrap before they reach this setter: (short)40000 becomes -25536. The wrapper
        /// forwards whatever short it receives, so any range rule is left to the control.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(255)]
        public virtual short SaveResolutionCount {
            // The same null guard opens each accessor here, so reading this count before a control
            // is connected throws instead of returning 0.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveResolutionCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The short comes back as the control reported it, and widening it to int on the
                // caller's side loses nothing.
                return this.ocx.SaveResolutionCount;
            }
            // The setter repeats the guard on its own, because a property may be assigned without
            // ever having been read.
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveResolutionCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The assignment writes directly to the control, and nothing on this host keeps a
                // copy, so the control's own state is the only record of the value.
                this.ocx.SaveResolutionCount = value;
            }
        }
        
        /// <summary>
        /// Because the property is virtual, a subclass of AxLEAD can override it, for example to
        /// act before forwarding. An override that skips the base accessor also skips the null
        /// check and the InvalidActiveXStateException it raises.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(256)]
        public virtual bool AutoPan {
            // Reads go to DispId 256 on the control every time, with no default supplied by the
            // host.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoPan", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoPan;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoPan", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoPan = value;
            }
        }
        
        /// <summary>
        /// A float holds about seven significant digits, so a double such as 0.1 must be written
        /// 0.1f or cast. The value the getter returns can differ in its last digits from the double
        /// the caller started with.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(257)]
        public virtual float PrinterScaleWidth {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrinterScaleWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Comparing this float with == against a value the caller computed as a double can
                // fail because of float rounding, so compare within a tolerance.
                return this.ocx.PrinterScaleWidth;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrinterScaleWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrinterScaleWidth = value;
            }
        }
        
        /// <summary>
        /// The height is forwarded separately from PrinterScaleWidth, and setting one does not
        /// touch the other in this wrapper, so a caller that wants both changed must assign both.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(258)]
        public virtual float PrinterScaleHeight {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrinterScaleHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrinterScaleHeight;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrinterScaleHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrinterScaleHeight = value;
            }
        }
        
        /// <summary>
        /// Browsable(false) hides this member from the Properties window in addition to the Hidden
        /// serialization setting, so it can only be used from code. Its type is a LEADLib
        /// interface, so the getter and setter exchange an object with the control rather than a
        /// number or flag.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(259)]
        public virtual LEADLib.AnnToolbar AnnToolbar {
            // The getter hands back whatever object the control supplies, and this wrapper does
            // not check it for null.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AnnToolbar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Callers should test the result before calling into it, since the control alone
                // decides what, if anything, is returned.
                return this.ocx.AnnToolbar;
            }
            // The setter uses the same null guard as the getter, with PropertySet recorded in the
            // exception.
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AnnToolbar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The assigned object is passed as is, so a null value is forwarded to the control
                // rather than rejected here.
                this.ocx.AnnToolbar = value;
            }
        }
        
        /// <summary>
        /// Like AnnToolbar, this member is hidden both from the code the designer writes and from
        /// the Properties window, and it exchanges a LEADLib interface object with the control
        /// under DispId 260.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(260)]
        [System.ComponentModel.Browsable(false)]
        public virtual LEADLib.AnnMenu TestAnnMenu {
            // Each access crosses into the control, so holding on to the returned object avoids a
            // repeated interop call.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TestAnnMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Nothing here checks the returned object, so a null from the control reaches the
                // caller unchanged.
                return this.ocx.TestAnnMenu;
            }
            // A set on a host whose ocx is null throws before the value is looked at, so even a
            // null assignment fails in that state.
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TestAnnMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TestAnnMenu = value;
            }
        }
        
        /// <summary>
        /// Boolean forwarded under DispId 261. The setter's single statement is the only effect
        /// this wrapper has, and any consequence of changing the flag happens inside the control.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(261)]
        public virtual bool SaveLSB {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveLSB", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SaveLSB;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveLSB", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SaveLSB = value;
            }
        }
        
        /// <summary>
        /// Boolean under DispId 262. An exception thrown by the control during the assignment is
        /// not caught here and reaches the caller unchanged.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(262)]
        public virtual bool SavePageNumberTag {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SavePageNumberTag", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SavePageNumberTag;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SavePageNumberTag", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SavePageNumberTag = value;
            }
        }
        
        /// <summary>
        /// Typed as short rather than bool, so it carries a numeric code instead of an on/off flag.
        /// The meaning of each code belongs to the control, and the wrapper passes any short
        /// through.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(263)]
        public virtual short LoadCompressed {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadCompressed", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LoadCompressed;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadCompressed", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LoadCompressed = value;
            }
        }
        
        /// <summary>
        /// Another 16-bit numeric setting, under DispId 264. A value computed as an int, for
        /// example from an enum, needs an explicit cast, and that cast silently wraps anything
        /// above 32767.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(264)]
        public virtual short PaintScaling {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PaintScaling", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PaintScaling;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PaintScaling", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PaintScaling = value;
            }
        }
        
        /// <summary>
        /// Kept apart from PaintScaling: the two have different DispIds, 265 and 264, and separate
        /// setters, so changing one here never changes the other.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(265)]
        public virtual short PanWinPaintScaling {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PanWinPaintScaling", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PanWinPaintScaling;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PanWinPaintScaling", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PanWinPaintScaling = value;
            }
        }
        
        /// <summary>
        /// Boolean under DispId 266. Because both accessors throw when ocx is null, code that turns
        /// this off around a batch of changes and restores it afterwards must do so while the
        /// control is connected, or the restoring set throws as well.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(266)]
        public virtual bool EnablePaint {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnablePaint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnablePaint;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnablePaint", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnablePaint = value;
            }
        }
        
        /// <summary>
        /// Boolean under DispId 267, forwarded with no conversion, so true and false are the only
        /// values a caller can pass.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(267)]
        public virtual bool RefBitmapList {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RefBitmapList", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RefBitmapList;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RefBitmapList", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RefBitmapList = value;
            }
        }
        
        /// <summary>
        /// A count held in a short, so the largest value the wrapper can forward is 32767. A
        /// negative short is forwarded too, with no check here.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(268)]
        public virtual short MagGlassMaskCount {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MagGlassMaskCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MagGlassMaskCount;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MagGlassMaskCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MagGlassMaskCount = value;
            }
        }
        
        /// <summary>
        /// A numeric code stored as a short under DispId 269. The wrapper neither validates it
        /// against any list nor translates it, so the caller must supply the control's own code.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(269)]
        public virtual short PreferredLoadFormat {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PreferredLoadFormat", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PreferredLoadFormat;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PreferredLoadFormat", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PreferredLoadFormat = value;
            }
        }
        
        /// <summary>
        /// The first int-typed member in this file: 32-bit values pass through without truncation,
        /// unlike the short-typed members above. It has both a getter and a setter here, and both
        /// are forwarded directly under DispId 270.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(270)]
        public virtual int DocCleanSuccess {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocCleanSuccess", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DocCleanSuccess;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocCleanSuccess", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DocCleanSuccess = value;
            }
        }
        
        /// <summary>
        /// ComAliasName records that the type library declares this member through an alias mapped
        /// to System.Int32, while the runtime still treats it as a plain int. Browsable(false)
        /// keeps it out of the Properties window, so it is set only from code.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.Int32")]
        [System.Runtime.InteropServices.DispIdAttribute(271)]
        [System.ComponentModel.Browsable(false)]
        public virtual int hDocCleanRgn {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("hDocCleanRgn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The int is handed back unchanged, and the wrapper gives zero or negative values
                // no special meaning.
                return this.ocx.hDocCleanRgn;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("hDocCleanRgn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.hDocCleanRgn = value;
            }
        }
        
        /// <summary>
        /// Same attributes as hDocCleanRgn, listed in a different order. Attribute order has no
        /// effect in C#, so the two members behave alike apart from the name and DispId 272.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.InteropServices.DispIdAttribute(272)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.Int32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int DocCleanBitmap {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocCleanBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returned as a bare int, and the wrapper creates no managed object from it.
                return this.ocx.DocCleanBitmap;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocCleanBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DocCleanBitmap = value;
            }
        }
        
        /// <summary>
        /// The only member here whose value is converted: the control stores a 32-bit unsigned OLE
        /// color, as the UInt32 alias records, while .NET callers work with System.Drawing.Color.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(273)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        public virtual System.Drawing.Color RgnFrameColor {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RgnFrameColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // GetColorFromOleColor turns the OLE number into a Color. For example, an OLE
                // value of 255 reads back as opaque red, since the low byte holds the red channel.
                return (System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.RgnFrameColor));
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RgnFrameColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // GetOleColorFromColor packs the Color into OLE form, so Color.Blue becomes
                // 16711680 (0xFF0000). The alpha channel has no place in that number, so a
                // half-transparent color comes back fully opaque on the next read.
                this.ocx.RgnFrameColor = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// An int under DispId 274, forwarded without change. InfoIFD, LoadIFD and SaveIFD are
        /// three independent members, so setting one here does not set the others.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(274)]
        public virtual int InfoIFD {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InfoIFD", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InfoIFD;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InfoIFD", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InfoIFD = value;
            }
        }
        
        /// <summary>
        /// It has its own DispId, 275, and int values of any sign reach the control without a range
        /// check in this wrapper.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(275)]
        public virtual int LoadIFD {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadIFD", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LoadIFD;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadIFD", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LoadIFD = value;
            }
        }
        
        /// <summary>
        /// Its setter, like every setter in this file, throws before touching anything when ocx is
        /// null, so a failed assignment leaves no partial state on the host side.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(276)]
        public virtual int SaveIFD {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveIFD", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SaveIFD;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveIFD", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SaveIFD = value;
            }
        }
        
        /// <summary>
        /// Boolean under DispId 277. The wrapper keeps no link between it and AnnUndoDepth below,
        /// so each is read and written on its own.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(277)]
        public virtual bool AnnUndoEnable {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AnnUndoEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AnnUndoEnable;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AnnUndoEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AnnUndoEnable = value;
            }
        }
        
        /// <summary>
        /// Here the DispId attribute comes before the serialization attribute, which changes
        /// nothing. The depth is a short, so values above 32767 cannot be expressed, and an int
        /// cast to short wraps: (short)70000 gives 4464.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(278)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short AnnUndoDepth {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AnnUndoDepth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The short is returned as the control reports it, with no adjustment by the host.
                return this.ocx.AnnUndoDepth;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AnnUndoDepth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The short is forwarded as it stands, so whether 0 or a negative depth is
                // accepted is decided by the control.
                this.ocx.AnnUndoDepth = value;
            }
        }
        
        /// <summary>
        /// A size carried as a whole-number short, so fractional sizes cannot pass through this
        /// member, and a float must be rounded or truncated by the caller before assignment.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(279)]
        public virtual short AnnAutoDialogFontSize {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AnnAutoDialogFontSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AnnAutoDialogFontSize;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AnnAutoDialogFontSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AnnAutoDialogFontSize = value;
            }
        }
        
        /// <summary>
        /// A short forwarded as a single number. If the caller builds it from bit values, only 16
        /// bits exist, and setting bit 15 makes the short negative: 0x8000 cast to short is -32768.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(280)]
        public virtual short MagGlassFlags {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MagGlassFlags", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MagGlassFlags;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MagGlassFlags", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MagGlassFlags = value;
            }
        }
        
        /// <summary>
        /// Boolean under DispId 281. It only changes a setting inside the control, and this wrapper
        /// attaches or removes no event handler.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(281)]
        public virtual bool EnableMagGlassEvent {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableMagGlassEvent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnableMagGlassEvent;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableMagGlassEvent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnableMagGlassEvent = value;
            }
        }
        
        /// <summary>
        /// A short under DispId 282. The getter's result reflects the control at the moment of the
        /// call, not a value cached by AxLEAD.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(282)]
        public virtual short InfoViewPerspective {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InfoViewPerspective", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InfoViewPerspective;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InfoViewPerspective", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InfoViewPerspective = value;
            }
        }
        
        /// <summary>
        /// Boolean under DispId 283. Assigning the value it already holds still makes a call into
        /// the control, because the wrapper does not compare old and new values.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(283)]
        public virtual bool AnnAutoResize {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AnnAutoResize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AnnAutoResize;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AnnAutoResize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AnnAutoResize = value;
            }
        }
        
        /// <summary>
        /// A float under DispId 284. NaN and the infinities are valid floats, so the wrapper
        /// forwards them like any other value.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(284)]
        public virtual float ConvertX {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConvertX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ConvertX;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConvertX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ConvertX = value;
            }
        }
        
        /// <summary>
        /// Independent of ConvertX, so writing both takes two assignments, each with its own null
        /// check and its own call into the control.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(285)]
        public virtual float ConvertY {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConvertY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ConvertY;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConvertY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ConvertY = value;
            }
        }
        
        /// <summary>
        /// An int under DispId 286, with the DispId attribute written first, which has no effect.
        /// Values are forwarded without a range check, so 0 or a negative number reaches the
        /// control unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(286)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int PDFXResolution {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PDFXResolution", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PDFXResolution;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PDFXResolution", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PDFXResolution = value;
            }
        }
        
        /// <summary>
        /// Kept apart from PDFXResolution: assigning a horizontal value does not copy it to the
        /// vertical one here, so matching resolutions such as 300 and 300 need both setters.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(287)]
        public virtual int PDFYResolution {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PDFYResolution", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PDFYResolution;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PDFYResolution", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PDFYResolution = value;
            }
        }
        
        /// <summary>
        /// An int under DispId 288, passed as is in both directions.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(288)]
        public virtual int PDFDisplayDepth {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PDFDisplayDepth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PDFDisplayDepth;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PDFDisplayDepth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PDFDisplayDepth = value;
            }
        }
        
        /// <summary>
        /// An int under DispId 289. The full int range is forwarded, so any narrower range is left
        /// to the control.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(289)]
        public virtual int PDFTextAlpha {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PDFTextAlpha", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PDFTextAlpha;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PDFTextAlpha", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PDFTextAlpha = value;
            }
        }
        
        /// <summary>
        /// Separate from PDFTextAlpha, with DispId 290, and the two are not linked in this wrapper.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(290)]
        public virtual int PDFGraphicsAlpha {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PDFGraphicsAlpha", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PDFGraphicsAlpha;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PDFGraphicsAlpha", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PDFGraphicsAlpha = value;
            }
        }
        
        /// <summary>
        /// The last member here, DispId 291, closes the consecutive run that starts at 254. A
        /// member added to this partial class needs the DispId the control's type library assigns,
        /// not simply the next number.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(291)]
        public virtual bool PDFUseLibFonts {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PDFUseLibFonts", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PDFUseLibFonts;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PDFUseLibFonts", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Once this assignment returns, nothing else runs on the host side, so any effect
                // of the change happens inside the control.
                this.ocx.PDFUseLibFonts = value;
            }
        }
    }
}
