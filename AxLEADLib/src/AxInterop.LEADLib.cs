/*
 * Exposes properties of the hosted ActiveX control as ordinary .NET properties on a Windows Forms
 * AxHost subclass. Each getter and setter first checks ocx; if it is null, it throws
 * InvalidActiveXStateException naming the property and whether a get or a set was attempted.
 * Otherwise the call goes straight to the control. Color properties convert between
 * System.Drawing.Color and OLE color values through AxHost's static helpers, and every other type
 * passes through unchanged. This part holds no state of its own: each value is stored and checked,
 * if at all, by the control behind ocx.
 */
using LEADLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxLEADLib
{
    public partial class AxLEAD : AxHost
    {
        /// <summary>
        /// Hidden means the Windows Forms designer writes no assignment for this property into the
        /// form's code, so a value chosen at design time is not replayed through this setter when
        /// the form loads.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(144)]
        public virtual bool OLEDropAllowed
        {
            // The getter reads the value live from the control on every call, with no caching
            // here, so two reads can differ if the control changed the value in between.
            get
            {
                // Until ocx is assigned, every accessor in this part fails this way instead of
                // raising a NullReferenceException. Code that touches these properties before the
                // control is created must expect this exception.
                if (ocx == null)
                    throw new InvalidActiveXStateException("OLEDropAllowed", ActiveXInvokeKind.PropertyGet);
                return ocx.OLEDropAllowed;
            }
            // The setter is virtual like the getter, so a subclass can intercept the value before
            // it reaches the control, for example to validate it.
            set
            {
                // The string literal must match the property name by hand. Renaming the property
                // without changing this text leaves the exception message naming the old member.
                if (ocx == null)
                    throw new InvalidActiveXStateException("OLEDropAllowed", ActiveXInvokeKind.PropertySet);
                // Assigns the bool without comparing it to the current value, so setting the same
                // value again still makes a call into the control.
                ocx.OLEDropAllowed = value;
            }
        }

        /// <summary>
        /// Each DispId ties the .NET property to one dispatch member of the control. The number
        /// does the binding, not the C# name or the position in the file.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(145)]
        public virtual bool AutoRubberBand
        {
            get
            {
                // PropertyGet in the exception tells the caller the failure happened on a read,
                // distinguishing it from the PropertySet case below.
                if (ocx == null)
                    throw new InvalidActiveXStateException("AutoRubberBand", ActiveXInvokeKind.PropertyGet);
                return ocx.AutoRubberBand;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("AutoRubberBand", ActiveXInvokeKind.PropertySet);
                ocx.AutoRubberBand = value;
            }
        }

        /// <summary>
        /// Attribute order differs from the properties above, but the order of attributes on a
        /// member has no effect on behaviour.
        /// </summary>
        [DispId(146)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool SaveInterlaced
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("SaveInterlaced", ActiveXInvokeKind.PropertyGet);
                return ocx.SaveInterlaced;
            }
            set
            {
                // The same null check guards the set path separately, because a setter can be
                // called without any prior get.
                if (ocx == null)
                    throw new InvalidActiveXStateException("SaveInterlaced", ActiveXInvokeKind.PropertySet);
                ocx.SaveInterlaced = value;
            }
        }

        /// <summary>
        /// Marked virtual, like every property in this part, so a derived wrapper can override any
        /// one of them without touching the others.
        /// </summary>
        [DispId(147)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool PaintSizeUseDPI
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PaintSizeUseDPI", ActiveXInvokeKind.PropertyGet);
                return ocx.PaintSizeUseDPI;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PaintSizeUseDPI", ActiveXInvokeKind.PropertySet);
                ocx.PaintSizeUseDPI = value;
            }
        }

        /// <summary>
        /// The only string property in this part. Its getter and setter hand the string across
        /// unchanged.
        /// </summary>
        [DispId(148)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string AnnDataPath
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("AnnDataPath", ActiveXInvokeKind.PropertyGet);
                // An empty string is returned as is. No default path is substituted here.
                return ocx.AnnDataPath;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("AnnDataPath", ActiveXInvokeKind.PropertySet);
                // A null or empty value is not checked here and is passed to the control
                // unchanged. Any validation of the path is up to the control.
                ocx.AnnDataPath = value;
            }
        }

        /// <summary>
        /// A plain bool forwarded in both directions, guarded like the others.
        /// </summary>
        [DispId(149)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DrawPersistence
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("DrawPersistence", ActiveXInvokeKind.PropertyGet);
                return ocx.DrawPersistence;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("DrawPersistence", ActiveXInvokeKind.PropertySet);
                ocx.DrawPersistence = value;
            }
        }

        /// <summary>
        /// Typed short, so values outside -32768 to 32767 cannot be passed at all. Within that
        /// range no clamping or mapping happens in this wrapper.
        /// </summary>
        [DispId(150)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DrawMode
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("DrawMode", ActiveXInvokeKind.PropertyGet);
                // Returns the control's short unchanged. Callers that treat it as an enum-like
                // code must do that mapping themselves.
                return ocx.DrawMode;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("DrawMode", ActiveXInvokeKind.PropertySet);
                ocx.DrawMode = value;
            }
        }

        /// <summary>
        /// ComAliasName records that the COM-side type is an unsigned 32-bit OLE color, even though
        /// the .NET property is exposed as Color.
        /// </summary>
        [DispId(151)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.UInt32")]
        public virtual Color DrawPenColor
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("DrawPenColor", ActiveXInvokeKind.PropertyGet);
                // GetColorFromOleColor turns the control's OLE color into a Color. An OLE color
                // carries no alpha, so the Color returned is always fully opaque.
                return AxHost.GetColorFromOleColor(ocx.DrawPenColor);
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("DrawPenColor", ActiveXInvokeKind.PropertySet);
                // GetOleColorFromColor packs red into the low byte, then green, then blue. For
                // example, Color.FromArgb(128, 10, 20, 30) becomes 0x001E140A, and its alpha of
                // 128 is discarded, so reading the property back yields an opaque color.
                ocx.DrawPenColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Another short passed straight through. A zero or negative width reaches the control
        /// unchanged.
        /// </summary>
        [DispId(152)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DrawPenWidth
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("DrawPenWidth", ActiveXInvokeKind.PropertyGet);
                return ocx.DrawPenWidth;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("DrawPenWidth", ActiveXInvokeKind.PropertySet);
                ocx.DrawPenWidth = value;
            }
        }

        /// <summary>
        /// Forwarded as a raw short. Which numbers are meaningful is decided by the control, not
        /// here.
        /// </summary>
        [DispId(153)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DrawPenStyle
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("DrawPenStyle", ActiveXInvokeKind.PropertyGet);
                return ocx.DrawPenStyle;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("DrawPenStyle", ActiveXInvokeKind.PropertySet);
                ocx.DrawPenStyle = value;
            }
        }

        /// <summary>
        /// Same Color and OLE color conversion as DrawPenColor, under a different dispatch number.
        /// </summary>
        [DispId(154)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color DrawFillColor
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("DrawFillColor", ActiveXInvokeKind.PropertyGet);
                // The conversion happens on every read, so the Color returned is rebuilt each time
                // from the control's current value.
                return AxHost.GetColorFromOleColor(ocx.DrawFillColor);
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("DrawFillColor", ActiveXInvokeKind.PropertySet);
                // Transparency set on the Color is lost in the conversion, so a semi-transparent
                // fill color is stored as an opaque one.
                ocx.DrawFillColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// A short style code forwarded both ways with no translation.
        /// </summary>
        [DispId(155)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DrawFillStyle
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("DrawFillStyle", ActiveXInvokeKind.PropertyGet);
                return ocx.DrawFillStyle;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("DrawFillStyle", ActiveXInvokeKind.PropertySet);
                ocx.DrawFillStyle = value;
            }
        }

        /// <summary>
        /// Third color property, in the same pattern: the attributes declare the COM type and hide
        /// it from designer code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.UInt32")]
        [DispId(156)]
        public virtual Color DrawFontColor
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("DrawFontColor", ActiveXInvokeKind.PropertyGet);
                return AxHost.GetColorFromOleColor(ocx.DrawFontColor);
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("DrawFontColor", ActiveXInvokeKind.PropertySet);
                // The conversion runs before the call to the control, so the control only ever
                // receives an OLE color value and never a Color.
                ocx.DrawFontColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// A numeric short with no range enforced in this wrapper. Negative values are forwarded as
        /// they are.
        /// </summary>
        [DispId(157)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short PaintContrast
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PaintContrast", ActiveXInvokeKind.PropertyGet);
                return ocx.PaintContrast;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PaintContrast", ActiveXInvokeKind.PropertySet);
                ocx.PaintContrast = value;
            }
        }

        /// <summary>
        /// Same forwarding as PaintContrast, but bound to its own dispatch member.
        /// </summary>
        [DispId(158)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short PaintGamma
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PaintGamma", ActiveXInvokeKind.PropertyGet);
                return ocx.PaintGamma;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PaintGamma", ActiveXInvokeKind.PropertySet);
                ocx.PaintGamma = value;
            }
        }

        /// <summary>
        /// The exception kind and name differ per accessor. These are the only details that
        /// distinguish one property's failure from another's.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(159)]
        public virtual short PaintIntensity
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PaintIntensity", ActiveXInvokeKind.PropertyGet);
                return ocx.PaintIntensity;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PaintIntensity", ActiveXInvokeKind.PropertySet);
                ocx.PaintIntensity = value;
            }
        }

        /// <summary>
        /// A bool flag read and written directly on the control.
        /// </summary>
        [DispId(160)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool LoadUseViewPerspective
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("LoadUseViewPerspective", ActiveXInvokeKind.PropertyGet);
                return ocx.LoadUseViewPerspective;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("LoadUseViewPerspective", ActiveXInvokeKind.PropertySet);
                ocx.LoadUseViewPerspective = value;
            }
        }

        /// <summary>
        /// Forwarded bool. Setting it does nothing in this wrapper beyond the single assignment.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(161)]
        public virtual bool AnnAutoRotate
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("AnnAutoRotate", ActiveXInvokeKind.PropertyGet);
                return ocx.AnnAutoRotate;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("AnnAutoRotate", ActiveXInvokeKind.PropertySet);
                ocx.AnnAutoRotate = value;
            }
        }

        /// <summary>
        /// Short code passed through. The wrapper adds no mapping between names and numbers.
        /// </summary>
        [DispId(162)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short TransitionStyle
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("TransitionStyle", ActiveXInvokeKind.PropertyGet);
                return ocx.TransitionStyle;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("TransitionStyle", ActiveXInvokeKind.PropertySet);
                ocx.TransitionStyle = value;
            }
        }

        /// <summary>
        /// Bound to the dispatch number after TransitionStyle, but nothing here couples the two
        /// values. Each is set independently.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(163)]
        public virtual short TransitionEffect
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("TransitionEffect", ActiveXInvokeKind.PropertyGet);
                return ocx.TransitionEffect;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("TransitionEffect", ActiveXInvokeKind.PropertySet);
                ocx.TransitionEffect = value;
            }
        }

        /// <summary>
        /// Another short code, forwarded as is.
        /// </summary>
        [DispId(164)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short GradientStyle
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("GradientStyle", ActiveXInvokeKind.PropertyGet);
                return ocx.GradientStyle;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("GradientStyle", ActiveXInvokeKind.PropertySet);
                ocx.GradientStyle = value;
            }
        }

        /// <summary>
        /// Color value converted at the boundary in both directions, as in the draw color
        /// properties above.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(165)]
        [ComAliasName("System.UInt32")]
        public virtual Color GradientStartColor
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("GradientStartColor", ActiveXInvokeKind.PropertyGet);
                // Reading returns a fresh opaque Color built from the control's OLE value.
                return AxHost.GetColorFromOleColor(ocx.GradientStartColor);
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("GradientStartColor", ActiveXInvokeKind.PropertySet);
                ocx.GradientStartColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Paired by name with GradientStartColor, but the two are stored and converted separately.
        /// Setting one never changes the other here.
        /// </summary>
        [DispId(166)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.UInt32")]
        public virtual Color GradientEndColor
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("GradientEndColor", ActiveXInvokeKind.PropertyGet);
                return AxHost.GetColorFromOleColor(ocx.GradientEndColor);
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("GradientEndColor", ActiveXInvokeKind.PropertySet);
                // Alpha on the incoming Color does not survive, just as for the start color.
                ocx.GradientEndColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// A short count forwarded with no lower bound. Zero or negative values reach the control
        /// unchanged.
        /// </summary>
        [DispId(167)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short GradientSteps
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("GradientSteps", ActiveXInvokeKind.PropertyGet);
                return ocx.GradientSteps;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("GradientSteps", ActiveXInvokeKind.PropertySet);
                ocx.GradientSteps = value;
            }
        }

        /// <summary>
        /// Style code as a short, with no validation in this wrapper.
        /// </summary>
        [DispId(168)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short PatternStyle
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PatternStyle", ActiveXInvokeKind.PropertyGet);
                return ocx.PatternStyle;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PatternStyle", ActiveXInvokeKind.PropertySet);
                ocx.PatternStyle = value;
            }
        }

        /// <summary>
        /// ComAliasName again marks the COM type as an unsigned 32-bit color for interop metadata.
        /// </summary>
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(169)]
        public virtual Color PatternForeColor
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PatternForeColor", ActiveXInvokeKind.PropertyGet);
                // Converts the control's foreground OLE color to Color on every read.
                return AxHost.GetColorFromOleColor(ocx.PatternForeColor);
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PatternForeColor", ActiveXInvokeKind.PropertySet);
                ocx.PatternForeColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Background counterpart of PatternForeColor, converted the same way and stored
        /// separately.
        /// </summary>
        [ComAliasName("System.UInt32")]
        [DispId(170)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color PatternBackColor
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PatternBackColor", ActiveXInvokeKind.PropertyGet);
                return AxHost.GetColorFromOleColor(ocx.PatternBackColor);
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PatternBackColor", ActiveXInvokeKind.PropertySet);
                // The OLE value handed to the control loses any alpha the caller set.
                ocx.PatternBackColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Read and written as a short straight from the control. No relation to PaintMaxPasses is
        /// enforced here.
        /// </summary>
        [DispId(171)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short PaintPass
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PaintPass", ActiveXInvokeKind.PropertyGet);
                return ocx.PaintPass;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PaintPass", ActiveXInvokeKind.PropertySet);
                ocx.PaintPass = value;
            }
        }

        /// <summary>
        /// No check keeps PaintPass at or below this value. Any such rule belongs to the control.
        /// </summary>
        [DispId(172)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short PaintMaxPasses
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PaintMaxPasses", ActiveXInvokeKind.PropertyGet);
                return ocx.PaintMaxPasses;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PaintMaxPasses", ActiveXInvokeKind.PropertySet);
                ocx.PaintMaxPasses = value;
            }
        }

        /// <summary>
        /// A short forwarded both ways. Zero and negative values are not rejected by this wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(173)]
        public virtual short EffectGrain
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("EffectGrain", ActiveXInvokeKind.PropertyGet);
                return ocx.EffectGrain;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("EffectGrain", ActiveXInvokeKind.PropertySet);
                ocx.EffectGrain = value;
            }
        }

        /// <summary>
        /// Forwarded short. Whatever units the control uses are not converted here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(174)]
        public virtual short EffectDelay
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("EffectDelay", ActiveXInvokeKind.PropertyGet);
                return ocx.EffectDelay;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("EffectDelay", ActiveXInvokeKind.PropertySet);
                ocx.EffectDelay = value;
            }
        }

        /// <summary>
        /// Short size passed through with no clamping.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(175)]
        public virtual short WandSize
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("WandSize", ActiveXInvokeKind.PropertyGet);
                return ocx.WandSize;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("WandSize", ActiveXInvokeKind.PropertySet);
                ocx.WandSize = value;
            }
        }

        /// <summary>
        /// Converted between Color and OLE color like the other color properties. Reading it back
        /// always yields an opaque color.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(176)]
        [ComAliasName("System.UInt32")]
        public virtual Color WandColor
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("WandColor", ActiveXInvokeKind.PropertyGet);
                return AxHost.GetColorFromOleColor(ocx.WandColor);
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("WandColor", ActiveXInvokeKind.PropertySet);
                // The control only ever receives the packed OLE value, with red in the low byte.
                ocx.WandColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Bool forwarded in both directions under the same guard as the rest.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(177)]
        public virtual bool PaintRgnOnly
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PaintRgnOnly", ActiveXInvokeKind.PropertyGet);
                return ocx.PaintRgnOnly;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("PaintRgnOnly", ActiveXInvokeKind.PropertySet);
                ocx.PaintRgnOnly = value;
            }
        }

        /// <summary>
        /// Carries DispId 179, while ShapeTop below carries 178. The number, not the declaration
        /// order, binds each property, so any reordering must keep each DispId with its own
        /// property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(179)]
        public virtual float ShapeLeft
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("ShapeLeft", ActiveXInvokeKind.PropertyGet);
                // Float values travel unchanged, including fractional, negative or NaN values,
                // with no rounding here.
                return ocx.ShapeLeft;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("ShapeLeft", ActiveXInvokeKind.PropertySet);
                ocx.ShapeLeft = value;
            }
        }

        /// <summary>
        /// The lower dispatch number of the two shape coordinates despite being declared second.
        /// Keep it with ShapeTop if the members are moved.
        /// </summary>
        [DispId(178)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual float ShapeTop
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("ShapeTop", ActiveXInvokeKind.PropertyGet);
                return ocx.ShapeTop;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("ShapeTop", ActiveXInvokeKind.PropertySet);
                ocx.ShapeTop = value;
            }
        }

        /// <summary>
        /// Last float coordinate property, in the same pattern as ShapeLeft and ShapeTop.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(180)]
        public virtual float ShapeWidth
        {
            get
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("ShapeWidth", ActiveXInvokeKind.PropertyGet);
                return ocx.ShapeWidth;
            }
            set
            {
                if (ocx == null)
                    throw new InvalidActiveXStateException("ShapeWidth", ActiveXInvokeKind.PropertySet);
                // A negative or zero width is not rejected by this wrapper and is handed to the
                // control as is.
                ocx.ShapeWidth = value;
            }
        }
    }
}
