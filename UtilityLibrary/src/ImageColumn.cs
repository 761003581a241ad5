/*
 * ImageData for one column of pixels, built by adding a pixel list with an optional background
 * colour.
 */
using System;
using System.Collections.Generic;

namespace UtilityLibrary
{
    public class ImageColumn : ImageData
    {
        #region ctor
        public ImageColumn() { }
        public ImageColumn(IList<Pixel> pixels) : this(pixels, null) { }
        public ImageColumn(IList<Pixel> pixels, PixelColor backgroundColor)
        {
            // Uses AddPixels rather than assigning Pixels directly, as ImageArea does.
            this.AddPixels(pixels);
            this.BackGroundColor = backgroundColor;
        }
        #endregion
        
        //In an image column the column is the same for all pixels
        public Int16 ColumnNumber { get; set; }

        /// <summary>
        /// FirstPixel reads index 0 of GetPixels, and LastPixel indexes it with Pixels.Count - 1.
        /// </summary>
        public Pixel FirstPixel { get { return GetPixels[0]; } }
        public Pixel LastPixel { get { return GetPixels[Pixels.Count - 1]; } }
    }
}
