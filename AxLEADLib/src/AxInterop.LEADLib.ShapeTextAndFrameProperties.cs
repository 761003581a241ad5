/*
 * Exposes the shape, background image, shadow, text and frame settings of a hosted ActiveX control
 * as .NET properties on the AxLEAD wrapper. Each get and set forwards to the interface held in the
 * ocx field. Every accessor first checks that ocx is non-null; if it is null, the accessor throws
 * InvalidActiveXStateException naming the property and whether a read or a write was tried, so
 * nothing reaches the control. Color properties translate between System.Drawing.Color and the
 * control's unsigned OLE color through the AxHost helpers, while float and short values pass
 * through unchanged. Warning 1591 for missing XML doc comments is off for this span and restored
 * after the namespace closes.
 */
#pragma warning disable 1591

namespace AxLEADLib
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    public partial class AxLEAD : AxHost
    {
        
        /// <summary>
        /// Hidden stops the Windows Forms designer from writing this property into generated
        /// initialization code, so a value typed into the property grid is not persisted. The
        /// height lives only inside the control and has to be assigned from code while the control
        /// is live.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(181)]
        public virtual float ShapeHeight
        {
            // The getter asks the control on every read and the wrapper keeps no copy, so a height
            // the control changes on its own shows up on the next read.
            get
            {
                // ocx is the wrapper's only link to the control. Checking it first turns what
                // would be a NullReferenceException on the next line into an exception that
                // carries the property name and access kind.
                if ((this.ocx == null))
                {
                    // PropertyGet marks the failure as a read. The matching setter passes
                    // PropertySet, so a handler can tell which direction failed.
                    throw new InvalidActiveXStateException("ShapeHeight", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShapeHeight;
            }
            // The setter needs the same live-control precondition as the getter. Without it, the
            // assignment below would dereference a null interface.
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeHeight", ActiveXInvokeKind.PropertySet);
                }
                // The float is handed over as is, with no range, sign or NaN check. A negative or
                // zero height reaches the control, and the control alone decides what happens.
                this.ocx.ShapeHeight = value;
            }
        }
        
        /// <summary>
        /// Same guard-then-forward pattern as ShapeHeight. DispId 182 identifies this property's
        /// member in the control's dispatch interface; the attribute, not the property's position
        /// in this class, picks the member.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(182)]
        public virtual float ShapeBorderThickness
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeBorderThickness", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShapeBorderThickness;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeBorderThickness", ActiveXInvokeKind.PropertySet);
                }
                // The thickness goes to the control unchecked. A value of 0 or below is passed on,
                // and whatever the control does with it is the result.
                this.ocx.ShapeBorderThickness = value;
            }
        }
        
        /// <summary>
        /// ComAliasName records that the COM-side type is a 32-bit unsigned integer even though the
        /// .NET property is a Color. Both accessors below convert between the two forms.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(183)]
        [ComAliasNameAttribute("System.UInt32")]
        public virtual System.Drawing.Color ShapeBorderColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeBorderColor", ActiveXInvokeKind.PropertyGet);
                }
                // GetColorFromOleColor rebuilds a Color from the OLE value, where red sits in the
                // low byte. For example, 0x000000FF reads back as R=255, G=0, B=0 with full alpha.
                return GetColorFromOleColor(this.ocx.ShapeBorderColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeBorderColor", ActiveXInvokeKind.PropertySet);
                }
                // GetOleColorFromColor packs the Color into the 0x00BBGGRR layout and drops alpha.
                // Color.FromArgb(128, 0, 0, 255) becomes 0x00FF0000, and reading it back yields
                // opaque blue, so transparency is lost.
                this.ocx.ShapeBorderColor = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Style values are plain shorts the control interprets. The wrapper forwards whatever
        /// number it gets without mapping it to an enum, so the meaning and valid range of each
        /// style number belong to the control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(184)]
        public virtual short ShapeInnerBandStyle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeInnerBandStyle", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShapeInnerBandStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeInnerBandStyle", ActiveXInvokeKind.PropertySet);
                }
                // Any short, from -32768 to 32767, is passed through. An out-of-range style is not
                // rejected or clamped here.
                this.ocx.ShapeInnerBandStyle = value;
            }
        }
        
        /// <summary>
        /// The inner band thickness is a float like the border thickness and is forwarded the same
        /// way. The wrapper does not relate it to ShapeBorderThickness or check that the bands fit
        /// inside the shape.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(185)]
        public virtual float ShapeInnerBandThickness
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeInnerBandThickness", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShapeInnerBandThickness;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeInnerBandThickness", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShapeInnerBandThickness = value;
            }
        }
        
        /// <summary>
        /// The highlight and shadow colors of the inner band are separate members (186 and 187).
        /// Setting one never touches the other, so both must be assigned to change the band's whole
        /// look.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(186)]
        [ComAliasNameAttribute("System.UInt32")]
        public virtual System.Drawing.Color ShapeInnerBandHiliteColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeInnerBandHiliteColor", ActiveXInvokeKind.PropertyGet);
                }
                // Each read converts again from the control's current 32-bit value. The Color
                // returned is rebuilt from that number, not the instance that was last assigned.
                return GetColorFromOleColor(this.ocx.ShapeInnerBandHiliteColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeInnerBandHiliteColor", ActiveXInvokeKind.PropertySet);
                }
                // Conversion happens on every assignment and no Color is cached in the wrapper.
                // Assigning the same color twice makes two calls into the control.
                this.ocx.ShapeInnerBandHiliteColor = GetOleColorFromColor(value);
            }
        }
        
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(187)]
        [ComAliasNameAttribute("System.UInt32")]
        public virtual System.Drawing.Color ShapeInnerBandShadowColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeInnerBandShadowColor", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(this.ocx.ShapeInnerBandShadowColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeInnerBandShadowColor", ActiveXInvokeKind.PropertySet);
                }
                // The shadow color of the inner band goes through the same alpha-dropping
                // conversion as every other color here.
                this.ocx.ShapeInnerBandShadowColor = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// The outer band members use dispatch IDs 203–206, placed after the background and text
        /// members (188–202). The IDs do not follow the order of properties in this class, so a new
        /// member's ID cannot be inferred from its neighbours.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(203)]
        public virtual short ShapeOuterBandStyle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeOuterBandStyle", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShapeOuterBandStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeOuterBandStyle", ActiveXInvokeKind.PropertySet);
                }
                // Same unchecked short forwarding as ShapeInnerBandStyle, through a separate
                // dispatch member. Inner and outer band styles are set independently.
                this.ocx.ShapeOuterBandStyle = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(204)]
        public virtual float ShapeOuterBandThickness
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeOuterBandThickness", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShapeOuterBandThickness;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeOuterBandThickness", ActiveXInvokeKind.PropertySet);
                }
                // The outer band thickness is forwarded without regard to the inner band
                // thickness. The wrapper does not enforce any relation between the two.
                this.ocx.ShapeOuterBandThickness = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(205)]
        [ComAliasNameAttribute("System.UInt32")]
        public virtual System.Drawing.Color ShapeOuterBandHiliteColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeOuterBandHiliteColor", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(this.ocx.ShapeOuterBandHiliteColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeOuterBandHiliteColor", ActiveXInvokeKind.PropertySet);
                }
                // Color to OLE conversion as for the inner band. Pure green, Color.FromArgb(0,
                // 255, 0), becomes 0x0000FF00.
                this.ocx.ShapeOuterBandHiliteColor = GetOleColorFromColor(value);
            }
        }
        
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(206)]
        [ComAliasNameAttribute("System.UInt32")]
        public virtual System.Drawing.Color ShapeOuterBandShadowColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeOuterBandShadowColor", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(this.ocx.ShapeOuterBandShadowColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeOuterBandShadowColor", ActiveXInvokeKind.PropertySet);
                }
                // The outer band shadow color is converted the same way and stored only in the
                // control.
                this.ocx.ShapeOuterBandShadowColor = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// ShapeBackgroundStyle has ID 188, which sits between the inner band (184–187) and the
        /// background image members (189–192).
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(188)]
        public virtual short ShapeBackgroundStyle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeBackgroundStyle", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShapeBackgroundStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeBackgroundStyle", ActiveXInvokeKind.PropertySet);
                }
                // The style number goes to the control unvalidated, like the other short-typed
                // style properties.
                this.ocx.ShapeBackgroundStyle = value;
            }
        }
        
        /// <summary>
        /// BackgroundImageLeft has ID 190 while BackgroundImageTop below has 189, reversed against
        /// source order. Moving these properties changes nothing, but editing either attribute
        /// changes which control member is called.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(190)]
        public virtual float BackgroundImageLeft
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("BackgroundImageLeft", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BackgroundImageLeft;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("BackgroundImageLeft", ActiveXInvokeKind.PropertySet);
                }
                // The left coordinate is a float sent unchecked, so a fractional or negative
                // position reaches the control unchanged.
                this.ocx.BackgroundImageLeft = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(189)]
        public virtual float BackgroundImageTop
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("BackgroundImageTop", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BackgroundImageTop;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("BackgroundImageTop", ActiveXInvokeKind.PropertySet);
                }
                // The top coordinate is set in its own call. Moving the background image fully
                // takes two separate sets, and the control sees the state in between.
                this.ocx.BackgroundImageTop = value;
            }
        }
        
        /// <summary>
        /// BackgroundImageWidth and BackgroundImageHeight are independent floats. Resizing is two
        /// calls, and the wrapper does not keep any aspect ratio.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(191)]
        public virtual float BackgroundImageWidth
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("BackgroundImageWidth", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BackgroundImageWidth;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("BackgroundImageWidth", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BackgroundImageWidth = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(192)]
        public virtual float BackgroundImageHeight
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("BackgroundImageHeight", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BackgroundImageHeight;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("BackgroundImageHeight", ActiveXInvokeKind.PropertySet);
                }
                // A zero or negative height is passed through. Whether it is accepted is up to the
                // control.
                this.ocx.BackgroundImageHeight = value;
            }
        }
        
        /// <summary>
        /// ShadowXDepth and ShadowYDepth are separate floats set in separate calls. After the first
        /// assignment, the control holds the new X depth with the old Y depth until the second call
        /// runs.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(193)]
        public virtual float ShadowXDepth
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShadowXDepth", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShadowXDepth;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShadowXDepth", ActiveXInvokeKind.PropertySet);
                }
                // The depth is forwarded unchanged. The sign and size of the offset are
                // interpreted by the control only.
                this.ocx.ShadowXDepth = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(194)]
        public virtual float ShadowYDepth
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShadowYDepth", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShadowYDepth;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShadowYDepth", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShadowYDepth = value;
            }
        }
        
        /// <summary>
        /// ShadowColor (195) is unrelated to the band shadow colors despite the name. It is its own
        /// dispatch member with its own OLE conversion.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(195)]
        [ComAliasNameAttribute("System.UInt32")]
        public virtual System.Drawing.Color ShadowColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShadowColor", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(this.ocx.ShadowColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShadowColor", ActiveXInvokeKind.PropertySet);
                }
                // Conversion drops alpha, so a semi-transparent shadow color reads back fully
                // opaque.
                this.ocx.ShadowColor = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// TextHiliteColor (196) begins the text group, which runs through ID 202 for TextStyle.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(196)]
        [ComAliasNameAttribute("System.UInt32")]
        public virtual System.Drawing.Color TextHiliteColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("TextHiliteColor", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(this.ocx.TextHiliteColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("TextHiliteColor", ActiveXInvokeKind.PropertySet);
                }
                // The highlight color is converted to 0x00BBGGRR on assignment. For example,
                // Color.FromArgb(255, 255, 0) (yellow) is sent as 0x0000FFFF.
                this.ocx.TextHiliteColor = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// TextLeft, TextTop, TextWidth and TextHeight are four independent floats. Moving and
        /// resizing the text area takes four separate calls, with no grouping or validation in
        /// between.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(197)]
        public virtual float TextLeft
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("TextLeft", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TextLeft;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("TextLeft", ActiveXInvokeKind.PropertySet);
                }
                // The value is forwarded as is. The wrapper does not check it against the text
                // width or any control bounds.
                this.ocx.TextLeft = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(198)]
        public virtual float TextTop
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("TextTop", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TextTop;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("TextTop", ActiveXInvokeKind.PropertySet);
                }
                // The top coordinate is forwarded unchecked, the same as TextLeft.
                this.ocx.TextTop = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(199)]
        public virtual float TextWidth
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("TextWidth", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TextWidth;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("TextWidth", ActiveXInvokeKind.PropertySet);
                }
                // A width of zero or below is not rejected here.
                this.ocx.TextWidth = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(200)]
        public virtual float TextHeight
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("TextHeight", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TextHeight;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("TextHeight", ActiveXInvokeKind.PropertySet);
                }
                // The height is forwarded the same way as TextWidth, with no check against the
                // shape's size.
                this.ocx.TextHeight = value;
            }
        }
        
        /// <summary>
        /// TextAngle is a short, so only whole numbers from -32768 to 32767 can be expressed. The
        /// wrapper applies no modulo-360 wrap or clamp, so 450 reaches the control as 450.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(201)]
        public virtual short TextAngle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("TextAngle", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TextAngle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("TextAngle", ActiveXInvokeKind.PropertySet);
                }
                // Any fractional part is lost in the caller's own conversion to short before the
                // value reaches this setter.
                this.ocx.TextAngle = value;
            }
        }
        
        /// <summary>
        /// TextStyle is another control-defined short passed through without mapping or range
        /// checks.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(202)]
        public virtual short TextStyle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("TextStyle", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TextStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("TextStyle", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TextStyle = value;
            }
        }
        
        /// <summary>
        /// ShapeBorderStyle uses ID 207, well apart from ShapeBorderThickness (182) and
        /// ShapeBorderColor (183), although all three describe the border.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(207)]
        public virtual short ShapeBorderStyle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeBorderStyle", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShapeBorderStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("ShapeBorderStyle", ActiveXInvokeKind.PropertySet);
                }
                // Setting the border style leaves the border thickness and color unchanged. Each
                // is its own call into the control.
                this.ocx.ShapeBorderStyle = value;
            }
        }
        
        /// <summary>
        /// The frame members occupy dispatch IDs 208–215, in the same order as they appear in this
        /// class.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(208)]
        public virtual float FrameThickness
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("FrameThickness", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FrameThickness;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("FrameThickness", ActiveXInvokeKind.PropertySet);
                }
                // The frame thickness is forwarded as a raw float, with no relation enforced to
                // the inner or outer frame thicknesses.
                this.ocx.FrameThickness = value;
            }
        }
        
        /// <summary>
        /// FrameColor converts through the same helpers as the shape colors, so the same alpha loss
        /// applies.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(209)]
        [ComAliasNameAttribute("System.UInt32")]
        public virtual System.Drawing.Color FrameColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("FrameColor", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(this.ocx.FrameColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("FrameColor", ActiveXInvokeKind.PropertySet);
                }
                // The Color is packed into 0x00BBGGRR before the call. Color.FromArgb(0, 0, 0) is
                // sent as 0.
                this.ocx.FrameColor = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// FrameInnerStyle is a control-defined short, forwarded as given.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(210)]
        public virtual short FrameInnerStyle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("FrameInnerStyle", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FrameInnerStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("FrameInnerStyle", ActiveXInvokeKind.PropertySet);
                }
                // No enum or range check happens on the way to the control.
                this.ocx.FrameInnerStyle = value;
            }
        }
        
        /// <summary>
        /// The inner frame thickness is set independently of FrameThickness and
        /// FrameOuterThickness.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(211)]
        public virtual float FrameInnerThickness
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("FrameInnerThickness", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FrameInnerThickness;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("FrameInnerThickness", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FrameInnerThickness = value;
            }
        }
        
        /// <summary>
        /// The inner frame highlight and shadow colors (212 and 213) are independent members, so
        /// changing both takes two calls.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(212)]
        [ComAliasNameAttribute("System.UInt32")]
        public virtual System.Drawing.Color FrameInnerHiliteColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("FrameInnerHiliteColor", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(this.ocx.FrameInnerHiliteColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("FrameInnerHiliteColor", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FrameInnerHiliteColor = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Reads rebuild the Color from the control's stored 32-bit value. The original Color
        /// instance is not kept.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(213)]
        [ComAliasNameAttribute("System.UInt32")]
        public virtual System.Drawing.Color FrameInnerShadowColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("FrameInnerShadowColor", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(this.ocx.FrameInnerShadowColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("FrameInnerShadowColor", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FrameInnerShadowColor = GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// FrameOuterStyle follows the same unchecked short forwarding as FrameInnerStyle.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(214)]
        public virtual short FrameOuterStyle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("FrameOuterStyle", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FrameOuterStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("FrameOuterStyle", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FrameOuterStyle = value;
            }
        }
        
        /// <summary>
        /// FrameOuterThickness is the last property in the group. Like every member here, it fails
        /// with InvalidActiveXStateException while ocx is null and otherwise passes the float
        /// straight to the control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [DispId(215)]
        public virtual float FrameOuterThickness
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("FrameOuterThickness", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FrameOuterThickness;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new InvalidActiveXStateException("FrameOuterThickness", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FrameOuterThickness = value;
            }
        }
    }
}
#pragma warning restore 1591
