/*
 * Exposes a run of settings of a hosted ActiveX imaging control as .NET properties on a Windows
 * Forms AxHost wrapper. Each property forwards its get and set straight to the control object held
 * in ocx. Every accessor first checks that ocx is non-null and otherwise throws
 * InvalidActiveXStateException carrying the property name and whether it was a read or a write, so
 * these properties work only while the control exists. Apart from ocx, the accessors share no
 * state: nothing is cached, defaulted or range-checked here. Each property carries its own DispId
 * and is hidden from designer serialization.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxLEADLib
{
    public partial class AxLEAD : AxHost
    {
        /// <summary>
        /// The DispId ties this property to the control's dispatch member 292. The numbers run one
        /// per property from 292 to 329 in this file. Changing or reusing one points the wrapper at
        /// a different member of the control.
        /// </summary>
        [DispIdAttribute(292)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short RasterizeViewportWidth
        {
            // A read goes through the null guard and then one property read on the control, with
            // no conversion in between. The short the control returns is handed back to the caller
            // as is.
            get
            {
                // ocx stays null until the ActiveX control has been created, and again after it is
                // torn down. Touching any property in that window throws
                // InvalidActiveXStateException instead of a NullReferenceException. That exception
                // names the property and whether it was a get or a set.
                if (ocx == null)
                {
                    // The throw happens before any call reaches the control, so a failed read
                    // changes nothing on either side. PropertyGet lets a handler tell it apart
                    // from a failed write of the same property.
                    throw new InvalidActiveXStateException("RasterizeViewportWidth", ActiveXInvokeKind.PropertyGet);
                }
                // Every getter reads live from the control; nothing is cached in the wrapper. Two
                // reads can differ if the control changed the value in between.
                return ocx.RasterizeViewportWidth;
            }
            // A write made before the control exists is not queued or remembered for later; it
            // throws. Code that configures this property must therefore run after the control has
            // been created, not while the form is only being built.
            set
            {
                // The guard is written out again in each accessor rather than shared. The string
                // passed to the exception is the property's own name, so a copied property needs
                // both its get and set strings changed or the exception will name the wrong
                // member.
                if (ocx == null)
                {
                    // PropertySet marks this as a failed write, which is the only difference from
                    // the getter's exception.
                    throw new InvalidActiveXStateException("RasterizeViewportWidth", ActiveXInvokeKind.PropertySet);
                }
                // The cast to short does nothing, since value is already short. Values outside
                // -32768 to 32767 cannot reach here; the caller's own conversion fails or wraps
                // first.
                ocx.RasterizeViewportWidth = value;
            }
        }

        /// <summary>
        /// Viewport height sits at 293, right after width at 292. Width and height are separate
        /// members, so setting a viewport size takes two calls, and between them the control holds
        /// the new width with the old height.
        /// </summary>
        [DispIdAttribute(293)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short RasterizeViewportHeight
        {
            // Like every property here the getter is virtual, so a derived class can override what
            // a read returns without going to the control at all.
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("RasterizeViewportHeight", ActiveXInvokeKind.PropertyGet);
                }
                // No widening or sign change happens on the way out, so a negative short from the
                // control reaches the caller still negative.
                return ocx.RasterizeViewportHeight;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("RasterizeViewportHeight", ActiveXInvokeKind.PropertySet);
                }
                // The setter shares the null-check rule and the no-op cast of the width property
                // above.
                ocx.RasterizeViewportHeight = value;
            }
        }

        /// <summary>
        /// The mode is typed as short. C# has no implicit conversion from int to short, so callers
        /// holding an int, or an enum based on int, must cast explicitly before assigning.
        /// </summary>
        [DispIdAttribute(294)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short RasterizeViewMode
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("RasterizeViewMode", ActiveXInvokeKind.PropertyGet);
                }
                // A read after a write returns what the control now holds. This wrapper does not
                // promise that it equals the value just written.
                return ocx.RasterizeViewMode;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("RasterizeViewMode", ActiveXInvokeKind.PropertySet);
                }
                // The short is passed through unchanged. The wrapper does not check it against any
                // set of valid modes.
                ocx.RasterizeViewMode = value;
            }
        }

        /// <summary>
        /// From here on most numeric settings are int. An int is 32 bits on both sides of the
        /// wrapper, so no narrowing takes place when a value is passed through.
        /// </summary>
        [DispIdAttribute(295)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int HistogramGrayTableSize
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("HistogramGrayTableSize", ActiveXInvokeKind.PropertyGet);
                }
                // The table size is read live from the control on each access and is never stored
                // in the wrapper.
                return ocx.HistogramGrayTableSize;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("HistogramGrayTableSize", ActiveXInvokeKind.PropertySet);
                }
                // The int is passed through without bounds checking. Any limit on the table size
                // is enforced, if at all, by the control.
                ocx.HistogramGrayTableSize = value;
            }
        }

        /// <summary>
        /// A plain boolean property: true or false is forwarded with no translation in this code.
        /// </summary>
        [DispIdAttribute(296)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool SavePad4
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("SavePad4", ActiveXInvokeKind.PropertyGet);
                }
                // The wrapper supplies no default. A read before any write returns whatever value
                // the control started with.
                return ocx.SavePad4;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("SavePad4", ActiveXInvokeKind.PropertySet);
                }
                ocx.SavePad4 = value;
            }
        }

        /// <summary>
        /// Although the name reads like a result, the wrapper exposes both get and set, and nothing
        /// here limits it to reading.
        /// </summary>
        [DispIdAttribute(297)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int FileSizeWritten
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("FileSizeWritten", ActiveXInvokeKind.PropertyGet);
                }
                // The int return type bounds the value the wrapper can carry at 2,147,483,647. A
                // size of 3,000,000,000 could not be represented through this property.
                return ocx.FileSizeWritten;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("FileSizeWritten", ActiveXInvokeKind.PropertySet);
                }
                // This setter forwards the value unchanged. No range or sign check is done here,
                // so a negative int reaches the control as is.
                ocx.FileSizeWritten = value;
            }
        }

        /// <summary>
        /// Dispatch member 298. Like the other flags, this one is forwarded with the same null
        /// guard and no further logic.
        /// </summary>
        [DispIdAttribute(298)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool InfoHasAlpha
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("InfoHasAlpha", ActiveXInvokeKind.PropertyGet);
                }
                // The flag is read back from the control each time it is asked for, with no copy
                // kept here.
                return ocx.InfoHasAlpha;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("InfoHasAlpha", ActiveXInvokeKind.PropertySet);
                }
                // Although this reads like file information, the wrapper exposes a setter and
                // forwards writes to the control like any other property.
                ocx.InfoHasAlpha = value;
            }
        }

        /// <summary>
        /// This is the only string property in the run. Every other member carries a short, int,
        /// float or bool.
        /// </summary>
        [DispIdAttribute(299)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string PDFPassword
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("PDFPassword", ActiveXInvokeKind.PropertyGet);
                }
                // The getter returns whatever string the control holds. Callers must not assume it
                // is non-null.
                return ocx.PDFPassword;
            }
            // The setter follows the same guard-then-forward pattern as the value-typed
            // properties. No trimming or copying of the string is done in this wrapper before it
            // is passed on.
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("PDFPassword", ActiveXInvokeKind.PropertySet);
                }
                // The string is handed to the control as given. Null and empty are not checked
                // here, so how they are treated is up to the control.
                ocx.PDFPassword = value;
            }
        }

        /// <summary>
        /// EnableKeyboard (300) and EnableScroll (301) are independent members. Writing one never
        /// touches the other from the wrapper's side.
        /// </summary>
        [DispIdAttribute(300)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool EnableKeyboard
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("EnableKeyboard", ActiveXInvokeKind.PropertyGet);
                }
                // The read goes straight to the control's flag through ocx, with nothing computed
                // here.
                return ocx.EnableKeyboard;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("EnableKeyboard", ActiveXInvokeKind.PropertySet);
                }
                ocx.EnableKeyboard = value;
            }
        }

        /// <summary>
        /// Dispatch member 301, directly after EnableKeyboard.
        /// </summary>
        [DispIdAttribute(301)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool EnableScroll
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("EnableScroll", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.EnableScroll;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("EnableScroll", ActiveXInvokeKind.PropertySet);
                }
                // The flag is written through immediately; the wrapper keeps no copy, so reading
                // it back always asks the control.
                ocx.EnableScroll = value;
            }
        }

        /// <summary>
        /// The J2K-prefixed settings run from 302 to 327, which is 26 properties. Each one is set
        /// by its own call, and no method in this class applies them as a group, so configuring
        /// several means writing them one by one in whatever order the caller chooses.
        /// </summary>
        [DispIdAttribute(302)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool J2KUseColorTransform
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KUseColorTransform", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KUseColorTransform;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KUseColorTransform", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KUseColorTransform = value;
            }
        }

        /// <summary>
        /// J2KDerivedQuantization (303) and the derived base mantissa and exponent (324, 325) share
        /// a prefix, but the wrapper links them in no way. Writing one leaves the others as the
        /// control has them.
        /// </summary>
        [DispIdAttribute(303)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool J2KDerivedQuantization
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KDerivedQuantization", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KDerivedQuantization;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KDerivedQuantization", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KDerivedQuantization = value;
            }
        }

        /// <summary>
        /// The compression control setting is a short, while the ratio beside it is a float and the
        /// target size is an int. Each caller must supply the matching type.
        /// </summary>
        [DispIdAttribute(304)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short J2KCompressionControl
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCompressionControl", ActiveXInvokeKind.PropertyGet);
                }
                // The value comes back as the control reports it. Its meaning as a selector is not
                // interpreted here.
                return ocx.J2KCompressionControl;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCompressionControl", ActiveXInvokeKind.PropertySet);
                }
                // The short is passed through unchanged; its meaning as a mode or selector is
                // defined by the control.
                ocx.J2KCompressionControl = value;
            }
        }

        /// <summary>
        /// The ratio is a 32-bit float. A double must be cast, and a value such as 0.1 is stored
        /// only approximately, whereas 10.5 is exact in float.
        /// </summary>
        [DispIdAttribute(305)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float J2KCompressionRatio
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCompressionRatio", ActiveXInvokeKind.PropertyGet);
                }
                // A read returns the control's float unchanged. A value written as 0.1 may read
                // back as the nearest float rather than the exact decimal.
                return ocx.J2KCompressionRatio;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCompressionRatio", ActiveXInvokeKind.PropertySet);
                }
                // The float goes to the control unchanged. Zero, negative, NaN and infinity are
                // not filtered here.
                ocx.J2KCompressionRatio = value;
            }
        }

        /// <summary>
        /// The target size is an int. A target of 1 MiB, or 1,048,576, fits easily, but anything
        /// above 2,147,483,647 cannot be passed through this property.
        /// </summary>
        [DispIdAttribute(306)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int J2KTargetFileSize
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KTargetFileSize", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KTargetFileSize;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KTargetFileSize", ActiveXInvokeKind.PropertySet);
                }
                // The int goes straight to the control. Zero and negative values are not rejected
                // here.
                ocx.J2KTargetFileSize = value;
            }
        }

        /// <summary>
        /// J2KXOsiz (307) and J2KYOsiz (308) are separate members. A caller setting both makes two
        /// independent calls, and each takes effect on its own.
        /// </summary>
        [DispIdAttribute(307)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int J2KXOsiz
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KXOsiz", ActiveXInvokeKind.PropertyGet);
                }
                // The value is fetched from the control on every read, with no copy kept in the
                // wrapper.
                return ocx.J2KXOsiz;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KXOsiz", ActiveXInvokeKind.PropertySet);
                }
                // The int is forwarded unchanged. No sign or range check is applied here.
                ocx.J2KXOsiz = value;
            }
        }

        [DispIdAttribute(308)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int J2KYOsiz
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KYOsiz", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KYOsiz;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KYOsiz", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KYOsiz = value;
            }
        }

        /// <summary>
        /// The tile members occupy 309 to 312 in the order X size, Y size, X offset, Y offset.
        /// </summary>
        [DispIdAttribute(309)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int J2KXTsiz
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KXTsiz", ActiveXInvokeKind.PropertyGet);
                }
                // Reads come from the control each time, so a value the control changes after a
                // write shows up on the next read.
                return ocx.J2KXTsiz;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KXTsiz", ActiveXInvokeKind.PropertySet);
                }
                // Tile sizes are forwarded one at a time. Nothing here keeps the X and Y values or
                // the offsets consistent with each other; each setter is an independent call.
                ocx.J2KXTsiz = value;
            }
        }

        [DispIdAttribute(310)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int J2KYTsiz
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KYTsiz", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KYTsiz;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KYTsiz", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KYTsiz = value;
            }
        }

        /// <summary>
        /// The X tile offset at 311 is separate from the X tile size at 309, despite the similar
        /// names. Mixing them up sends the value to a different member of the control.
        /// </summary>
        [DispIdAttribute(311)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int J2KXTOsiz
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KXTOsiz", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KXTOsiz;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KXTOsiz", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KXTOsiz = value;
            }
        }

        /// <summary>
        /// The Y tile offset at 312 closes the tile group.
        /// </summary>
        [DispIdAttribute(312)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int J2KYTOsiz
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KYTOsiz", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KYTOsiz;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KYTOsiz", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KYTOsiz = value;
            }
        }

        /// <summary>
        /// The decomposition level is forwarded as an int with no range applied by the wrapper.
        /// </summary>
        [DispIdAttribute(313)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int J2KDecompLevel
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KDecompLevel", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KDecompLevel;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KDecompLevel", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KDecompLevel = value;
            }
        }

        /// <summary>
        /// The progress order is typed as int, unlike the short used for J2KCompressionControl.
        /// Code that sets both must use the matching types.
        /// </summary>
        [DispIdAttribute(314)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int J2KProgressOrder
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KProgressOrder", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KProgressOrder;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KProgressOrder", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KProgressOrder = value;
            }
        }

        /// <summary>
        /// Code block width is at 315 and height at 316.
        /// </summary>
        [DispIdAttribute(315)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int J2KCodBlockWidth
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCodBlockWidth", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KCodBlockWidth;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCodBlockWidth", ActiveXInvokeKind.PropertySet);
                }
                // Code block width and height are set by separate calls with no cross-check here.
                // Each takes effect on the control as soon as it is written.
                ocx.J2KCodBlockWidth = value;
            }
        }

        /// <summary>
        /// Height follows the same guard-then-forward pattern as width. The two are written in
        /// separate calls.
        /// </summary>
        [DispIdAttribute(316)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int J2KCodBlockHeight
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCodBlockHeight", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KCodBlockHeight;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCodBlockHeight", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KCodBlockHeight = value;
            }
        }

        /// <summary>
        /// The six J2KCBS_ flags are contiguous at 317 to 322. Each is its own boolean member, with
        /// no combined bit mask exposed by this wrapper.
        /// </summary>
        [DispIdAttribute(317)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool J2KCBS_SelectiveACBypass
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCBS_SelectiveACBypass", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KCBS_SelectiveACBypass;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCBS_SelectiveACBypass", ActiveXInvokeKind.PropertySet);
                }
                // Each code block style flag is a separate boolean on the control. Setting one
                // does not change the others from this side.
                ocx.J2KCBS_SelectiveACBypass = value;
            }
        }

        /// <summary>
        /// Dispatch member 318, the second of the six code block style flags.
        /// </summary>
        [DispIdAttribute(318)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool J2KCBS_ResetContextOnBoundaries
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCBS_ResetContextOnBoundaries", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KCBS_ResetContextOnBoundaries;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCBS_ResetContextOnBoundaries", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KCBS_ResetContextOnBoundaries = value;
            }
        }

        /// <summary>
        /// Dispatch member 319, the third code block style flag.
        /// </summary>
        [DispIdAttribute(319)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool J2KCBS_TerminationOnEachPass
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCBS_TerminationOnEachPass", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KCBS_TerminationOnEachPass;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCBS_TerminationOnEachPass", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KCBS_TerminationOnEachPass = value;
            }
        }

        /// <summary>
        /// Dispatch member 320, the fourth code block style flag.
        /// </summary>
        [DispIdAttribute(320)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool J2KCBS_VerticallyCausalContext
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCBS_VerticallyCausalContext", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KCBS_VerticallyCausalContext;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCBS_VerticallyCausalContext", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KCBS_VerticallyCausalContext = value;
            }
        }

        /// <summary>
        /// Dispatch member 321, the fifth code block style flag.
        /// </summary>
        [DispIdAttribute(321)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool J2KCBS_PredictableTermination
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCBS_PredictableTermination", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KCBS_PredictableTermination;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCBS_PredictableTermination", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KCBS_PredictableTermination = value;
            }
        }

        /// <summary>
        /// Dispatch member 322, the last of the code block style flags.
        /// </summary>
        [DispIdAttribute(322)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool J2KCBS_ErrorResilienceSymbol
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCBS_ErrorResilienceSymbol", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KCBS_ErrorResilienceSymbol;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KCBS_ErrorResilienceSymbol", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KCBS_ErrorResilienceSymbol = value;
            }
        }

        /// <summary>
        /// Guard bits are at 323, just after the flag block.
        /// </summary>
        [DispIdAttribute(323)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int J2KGuardBits
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KGuardBits", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KGuardBits;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KGuardBits", ActiveXInvokeKind.PropertySet);
                }
                // The int is forwarded unchanged, with no range enforced in this wrapper.
                ocx.J2KGuardBits = value;
            }
        }

        /// <summary>
        /// Mantissa and exponent are written in two separate calls. Between them, the control holds
        /// the new mantissa paired with the old exponent.
        /// </summary>
        [DispIdAttribute(324)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int J2KDerivedBaseMantissa
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KDerivedBaseMantissa", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KDerivedBaseMantissa;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KDerivedBaseMantissa", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KDerivedBaseMantissa = value;
            }
        }

        /// <summary>
        /// The exponent is forwarded as an int with no range enforced by the wrapper.
        /// </summary>
        [DispIdAttribute(325)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int J2KDerivedBaseExponent
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KDerivedBaseExponent", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KDerivedBaseExponent;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KDerivedBaseExponent", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KDerivedBaseExponent = value;
            }
        }

        /// <summary>
        /// The SOP marker flag at 326 and the EPH marker flag at 327 are independent booleans.
        /// Setting one does not set the other.
        /// </summary>
        [DispIdAttribute(326)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool J2KUseSOPMarker
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KUseSOPMarker", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KUseSOPMarker;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KUseSOPMarker", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KUseSOPMarker = value;
            }
        }

        /// <summary>
        /// Dispatch member 327, the last of the J2K-prefixed run.
        /// </summary>
        [DispIdAttribute(327)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool J2KUseEPHMarker
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KUseEPHMarker", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.J2KUseEPHMarker;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("J2KUseEPHMarker", ActiveXInvokeKind.PropertySet);
                }
                ocx.J2KUseEPHMarker = value;
            }
        }

        /// <summary>
        /// PDFSaveUseDPI at 328 is unrelated in this code to PDFPassword at 299. Each is forwarded
        /// on its own.
        /// </summary>
        [DispIdAttribute(328)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool PDFSaveUseDPI
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("PDFSaveUseDPI", ActiveXInvokeKind.PropertyGet);
                }
                // Like every getter here, this one returns the control's current value without any
                // default of its own.
                return ocx.PDFSaveUseDPI;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("PDFSaveUseDPI", ActiveXInvokeKind.PropertySet);
                }
                ocx.PDFSaveUseDPI = value;
            }
        }

        /// <summary>
        /// The last property, at 329. It is typed as float, unlike the int tile sizes of the J2K
        /// group, so it can carry fractional values such as 12.5.
        /// </summary>
        [DispIdAttribute(329)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float CustomTileWidth
        {
            get
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("CustomTileWidth", ActiveXInvokeKind.PropertyGet);
                }
                // The float is returned exactly as the control holds it, with no conversion in
                // between.
                return ocx.CustomTileWidth;
            }
            set
            {
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("CustomTileWidth", ActiveXInvokeKind.PropertySet);
                }
                // The float goes to the control unchanged. No rounding to whole pixels and no
                // range check happen in this wrapper.
                ocx.CustomTileWidth = value;
            }
        }
    }
}
