/*
 * ImageData for one row of pixels with its row number, built by adding a pixel list with an
 * optional background colour.
 */
using System;
using System.Collections.Generic;

namespace UtilityLibrary
{
    public class ImageRow : ImageData
    {
        public Int16 RowNumber { get; set; }
        /// <summary>
        /// FirstPixel reads index 0 of GetPixels, and LastPixel indexes it with Pixels.Count - 1.
        /// </summary>
        public Pixel FirstPixel { get { return GetPixels[0]; } }
        public Pixel LastPixel { get { return GetPixels[Pixels.Count - 1]; } }

        #region ctor
        public ImageRow() { }
        public ImageRow(IList<Pixel> pixels) : this(pixels, null) { }
        public ImageRow(IList<Pixel> pixels, PixelColor backgroundColor)
        {
            this.AddPixels(pixels);
            this.BackGroundColor = backgroundColor;
        }
        #endregion
    }
}
