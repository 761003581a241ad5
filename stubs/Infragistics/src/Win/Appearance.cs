// Stand-in for Infragistics.Win.Appearance and the look enums it and the grid settings use (alignment, alpha,
// gradients, borders, header style): plain settable values; the stand-in grid applies colours and alignment
// where a DataGridView has them.
using System.Drawing;

namespace Infragistics.Win
{
    public partial class Appearance
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public Alpha BackColorAlpha { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public HAlign TextHAlign { get; set; }
        /// <summary>An Image, or an Icon (as the designer's resources hand either in).</summary>
        public object Image { get; set; }
    }

    public enum HAlign { Default, Left, Center, Right }
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }
    public enum GradientAlignment { Default, Element, Client, Container, Form }
    public enum GradientStyle { Default, None, Vertical, Horizontal, VerticalBump, HorizontalBump }
    public enum UIElementBorderStyle { Default, None, Solid, Dashed, Dotted, Inset, Raised, InsetSoft, RaisedSoft, Rounded1, Rounded4, Etched }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand, XPThemed }
}
