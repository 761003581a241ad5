// Stand-in for more of Infragistics.Win.Appearance (image alignment, a background image and its style, font
// data, the designer's forced resources) and the button style and background style enums: plain settable values.
namespace Infragistics.Win
{
    public partial class Appearance
    {
        private readonly FontData _fontData = new FontData();

        public HAlign ImageHAlign { get; set; }
        public System.Drawing.Image ImageBackground { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public FontData FontData { get { return _fontData; } }
        public string ForceApplyResources { get; set; }

        /// <summary>The Image set, or the Icon set drawn as one; null when neither is set.</summary>
        internal System.Drawing.Image ImageAsImage
        {
            get
            {
                System.Drawing.Icon icon = Image as System.Drawing.Icon;
                return icon != null ? icon.ToBitmap() : Image as System.Drawing.Image;
            }
        }
    }

    public class FontData
    {
        public string Name { get; set; }
        public float SizeInPoints { get; set; }
        public DefaultableBoolean Bold { get; set; }
        public DefaultableBoolean Italic { get; set; }
    }

    public enum ImageBackgroundStyle { Default, Centered, Stretched, Tiled }
    public enum UIElementButtonStyle { Default, Button, Flat, XPBar, Office2007RibbonButton }

    /// <summary>The part of a control that the mouse entered.</summary>
    public class UIElementEventArgs : System.EventArgs
    {
        public UIElementEventArgs(UIElement element)
        {
            Element = element;
        }

        public UIElement Element { get; private set; }
    }

    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);
}
