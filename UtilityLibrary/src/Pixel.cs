/*
 * A pixel position with an optional colour. Hashing uses only the coordinates, while equality also
 * needs matching colours. ModifyColor sends the new colour through a palette, so the pixel ends up
 * holding the palette's shared instance.
 */
using System;

namespace UtilityLibrary
{
    /// <summary>
    /// Represents a single pixel.
    /// </summary>
    public class Pixel
    {
        public PixelColor Color { get; private set; }

        public Int16 X { get; set; }
        public Int16 Y { get; set; }

        public Pixel(Pixel p)
        {
            this.X = p.X;
            this.Y = p.Y;
            // This copies the colour; a null colour stays null.
            this.Color = p.Color == null ? null : new PixelColor(p.Color);
        }

        public Pixel(Int16 x, Int16 y)
            : this(x, y, null)
        {
        }

        public Pixel(Int16 x, Int16 y, PixelColor color)
        {
            this.X = x;
            this.Y = y;
            this.Color = color;
        }

        public void ModifyColor(ImagePalette palette, PixelColor newColor)
        {
            // Stores whatever Add returns, so when the palette already holds that ARGB value the
            // pixel gets the existing object rather than newColor.
            this.Color = palette.Add(newColor);
        }

        public override int GetHashCode()
        {
            return GetHashKey(this.X, this.Y);
        }

        /// <summary>
        /// Shifts x into the upper 16 bits and adds y: x=2, y=3 gives 2*65536+3 = 131075. A
        /// negative y subtracts, so (1,-1) gives 65535.
        /// </summary>
        public static int GetHashKey(Int16 x, Int16 y)
        {
            return (x << 16) + y;
        }

        /// <summary>
        /// Pixels with the same coordinates but different colours share a hash code yet are
        /// unequal, which the hashing contract allows.
        /// </summary>
        public override bool Equals(object obj)
        {
            var p2 = obj as Pixel;
            // Pixels whose colours are both null are equal when their coordinates match.
            return p2 != null
                &&  p2.X == X
                && p2.Y == Y
                && ((p2.Color == null && Color == null)
                    || PixelColor.DoColorsMatch(p2.Color, Color));
        
        }

        public override string ToString()
        {
            // String.Format prints an empty string for a null colour; otherwise the output is
            // PixelColor.ToString.
            return String.Format("X={0}; Y={1}; {2};"
                , X, Y, Color);
        }

        }
}
