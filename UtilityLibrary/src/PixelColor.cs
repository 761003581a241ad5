/*
 * An ARGB colour stored as four bytes with private setters, convertible to and from
 * System.Drawing.Color and its packed int form. DoColorsMatch compares the colours channel by
 * channel, and Pixel.Equals and ImagePalette.ColorComparer rely on it. Equals is not overridden
 * here, so == and Equals compare references.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

namespace UtilityLibrary
{
    public class PixelColor
    {
        public  byte A { get; private set; }
        public byte R { get; private set; }
        public byte G { get; private set; }
        public byte B { get; private set; }
        //**************************************************
        public PixelColor(byte a, byte r, byte g, byte b)
        {
            A = a;
            R = r;
            G = g;
            B = b;
        }

        public PixelColor(Color color)
        {
            A = color.A;
            R = color.R;
            G = color.G;
            B = color.B;
        }
        public PixelColor(PixelColor color)
        {
            A = color.A;
            R = color.R;
            G = color.G;
            B = color.B;
        }

        public static PixelColor FromColor(Color color)
        {
            return new PixelColor(color);
        }

        public static PixelColor FromArgb(byte a, byte r, byte g, byte b)
        {
            return new PixelColor(Color.FromArgb(a, r, g, b));
        }
        /// <summary>
        /// Unpacks a packed ARGB int, the inverse of ToArgb.
        /// </summary>
        public static PixelColor FromArgb(int color)
        {
            return new PixelColor(Color.FromArgb(color));
        }
       

        public static bool DoColorsMatch(PixelColor c1, PixelColor c2)
        {

            // Any null argument gives false, even when both are null.
            if (c1 == null || c2 == null) return false;
                      
            return c1.A == c2.A
                && c1.B == c2.B
                && c1.G == c2.G
                && c1.R == c2.R;
        }

        /// <summary>
        /// Returns System.Drawing's Color.Empty, not a PixelColor.
        /// </summary>
        public static Color Empty { get {return Color.Empty;} }
        /// <summary>
        /// Built new from the four bytes on every access.
        /// </summary>
        public Color Color
        {
            get { return Color.FromArgb(A, R, G, B); }
        }

        /// <summary>
        /// Packs the channels as A&lt;&lt;24 | R&lt;&lt;16 | G&lt;&lt;8 | B. Opaque red
        /// (255,255,0,0) gives 0xFFFF0000, which is -65536 as a signed int.
        /// </summary>
        public int  ToArgb()
        {
            return Color.ToArgb();
        }

        public override string ToString()
        {

            return this.Color.ToString();
        }
    }
}
