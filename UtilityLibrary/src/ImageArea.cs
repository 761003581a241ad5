/*
 * An ImageData subtype built either from a pixel list with an optional palette and background
 * colour, or as an empty area of a given size.
 */
using System.Collections.Generic;

namespace UtilityLibrary
{
    public class ImageArea : ImageData
    {
        #region ctor
        public ImageArea() { }
        public ImageArea(IList<Pixel> pixels, ImagePalette palette) :
            this(pixels, palette, null)
        {
        }
        public ImageArea(IList<Pixel> pixels) :
            this(pixels, null, null)
        {
        }
        /// <summary>
        /// Palette and background may be null; the shorter overloads pass null for whichever they
        /// omit.
        /// </summary>
        public ImageArea(IList<Pixel> pixels, ImagePalette palette, PixelColor backgroundColor)
        {
            this.Pixels = pixels;
            this.Palette = palette;
            this.BackGroundColor = backgroundColor;
        }
        /// <summary>
        /// Sets relative and actual size to the same width and height and creates a new empty
        /// palette; no pixels are assigned.
        /// </summary>
        public ImageArea(short Width, short Height, PixelColor backgroundColor)
        {
            this.RelativeHeight = Height;
            this.RelativeWidth = Width;
            this.ActualWidth = Width;
            this.ActualHeight = Height;
            this.Palette = new ImagePalette();
            this.BackGroundColor = backgroundColor;
        }
        #endregion
    }
}
