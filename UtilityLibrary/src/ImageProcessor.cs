using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Security.AccessControl;
using System.Windows;
using System.Windows.Media;
using Microsoft.Win32.SafeHandles;

namespace UtilityLibrary
{
    /// <summary>
    /// Wraps a GDI bitmap handle so it is freed with DeleteObject when released. The base class
    /// treats 0 and -1 as invalid, so those values are never passed to DeleteObject.
    /// </summary>
    public class SafeHBitmapHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        /// <summary>
        /// Frees a GDI object and returns false on failure; that result becomes the ReleaseHandle
        /// result.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        [System.Security.SecurityCritical]
        public SafeHBitmapHandle(IntPtr preexistingHandle, bool ownsHandle) : base(ownsHandle)
        {
            // The handle is taken as is; it is released only when ownsHandle was true.
            SetHandle(preexistingHandle);
        }

        protected override bool ReleaseHandle()
        {
            // The runtime calls this at most once per owned valid handle.
            return DeleteObject(handle);
        }
    }


    public class ImageProcessor
    {
        #region public function ImageProcessor._FindAreaInArea_

		/// <summary>
        /// Finds and returns the point within the 'parentImageArea' if it exists
        /// within the 'parentImageArea'. Otherwise, null is returned.
        /// </summary>
		/// <param name="parentArea">Parent image as an image area in which the 'areaPixels'
        /// will be tested for existence.</param>
        /// <param name="childArea">Image area to test for existence in the 'parentImageArea'.</param>
		/// <param name="ignoreColors">Pixel colors that should be ignored when performing the test.
        /// If null, no pixels are to be ignored.</param>
        /// <returns>The pixel within the 'parentImageArea' that represents the top-left pixel
        /// of 'areaPixels', if it was found within 'parentImageArea'. Otherwise, null.</returns>
		public static Pixel FindAreaInAreaByTransparency(ImageArea parentArea, ImageArea childArea,
                                                         PixelColor[] ignoreColors)
        {
            Pixel pixelFound = parentArea.FindAreaInAreaByTransparency(childArea.ImagePath, ignoreColors);
            if (pixelFound != null)
            {
                return pixelFound;
            }

            return null;
        }

		/// <summary>
		/// Finds and returns the point within the 'parentImageArea' if it exists
		/// within the 'parentImageArea'. Otherwise, null is returned.
		/// </summary>
		/// <param name="parentArea">Parent image as an image area in which the 'areaPixels'
		/// will be tested for existence.</param>
		/// <param name="childArea">Image area to test for existence in the 'parentImageArea'.</param>
        /// <param name="ignoreColors">Pixel colors that should be ignored when performing the test. If
        /// null, all pixels in 'areaPixels' are to be tested.</param>
        /// <returns>The pixel within the 'parentImageArea' that represents the top-left pixel
		/// of 'areaPixels', if it was found within 'parentImageArea'. Otherwise, null.</returns>
        public static Pixel FindAreaInArea(ImageArea parentArea, ImageArea childArea,
                                           PixelColor[] ignoreColors)
        {
            Pixel pixelFound = parentArea.FindAreaInArea(childArea, ignoreColors);
            if (pixelFound != null)
            {
                return pixelFound;
            }

            return null;
        }

		/// <summary>
		/// Finds and returns the point within the 'parentImageArea' if it exists
		/// within the 'parentImageArea'. Otherwise, null is returned.
		/// </summary>
		/// <param name="parentArea">Parent image as an image area in which the 'areaPixels'
		/// will be tested for existence.</param>
		/// <param name="childArea">Image area to test for existence in the 'parentImageArea'.</param>
        /// <param name="ignoreColors">Pixel colors that should be ignored when performing the test.
        /// If null, no pixels are to be ignored.</param>
        /// <returns>The pixel within the 'parentImageArea' that represents the top-left pixel
		/// of 'areaPixels', if it was found within 'parentImageArea'. Otherwise, null.</returns>
        public static Pixel FindAreaInAreaByColors(ImageArea parentArea, ImageArea childArea,
                                                   PixelColor[] ignoreColors)
        {
            return parentArea.FindAreaInAreaByColors(childArea, ignoreColors);
        }
        #endregion

        #region public function ImageProcessor._DoAreasMatch_

        /// <summary>
        /// Performs a strict test on the 2 models of a square pixel area to determine
        /// if they are identical, taking into account pixel color and pixel position.
        /// </summary>
        /// <param name="areaOne">First image area to test.</param>
        /// <param name="areaTwo">Second image area to compare against the first model.</param>
        /// <returns>True: Both image areas match. False: Both image areas do not match.</returns>
        public static bool DoAreasMatch(ImageArea areaOne,
                                        ImageArea areaTwo)
        {
            bool resultFlag = true;

            // Sizes are compared first, so the pixel loop never reads outside the smaller area.
            // Two empty areas of equal size count as a match.
            if ((areaOne.RelativeWidth != areaTwo.RelativeWidth) ||
                (areaOne.RelativeHeight != areaTwo.RelativeHeight))
            {
                resultFlag = false;
            }
            else
            {
                int heightInPixels = areaOne.RelativeHeight;
                int widthInPixels = areaOne.RelativeWidth;

                // Loop thru all pixels and compare them. As soon as a pixel
                // comparison fails, exit the routine and stop processing.                
                for (short i = 0; i < widthInPixels; i++)
                {
                    for (short j = 0; j < heightInPixels; j++)
                    {
                        Pixel pixelOne = areaOne.GetPixel(i, j);
                        Pixel pixelTwo = areaTwo.GetPixel(i, j);

                        resultFlag = pixelOne.Equals(pixelTwo);
                        if (!resultFlag)
                        {
                            break;
                        }
                    }

                    if (!resultFlag)
                    {
                        break;
                    }
                }
            }

            return resultFlag;
        }

        #endregion

        #region public function ImageProcessor._GetImagePixels_

        /// <summary>
        /// Gets all pixels for an image. All pixels returned are of type PixelColor.
        /// </summary>
        /// <param name="image">Image for which to obtain pixels.</param>
        /// <returns>An array of pixels for an image. Can be null.</returns>
        public static IList<Pixel> GetImagePixels(Image image)
        {
            IList<Pixel> pixels = new List<Pixel>();

            Bitmap bitmap = image as Bitmap;
            if (bitmap == null)
            {
                // Only Bitmap can be locked for pixel access; other Image types such as metafiles
                // are rejected.
                throw new ArgumentOutOfRangeException("ImageProcessor: GetImagePixels: Image must be of type Bitmap.");
            }

            LockBitmap bitmapData = new LockBitmap(bitmap);
            bitmapData.LockBits();

            // Scans column by column, so the list order is x-major. A 2x2 image yields (0,0),
            // (0,1), (1,0), (1,1).
            for (short x = 0; x < image.Width; x++)
            {
                for (short y = 0; y < image.Height; y++)
                {
                    pixels.Add(new Pixel(x, y, new PixelColor(bitmapData.GetPixel(x, y))));
                }
            }

            bitmapData.UnlockBits();

            return pixels;
        }

        /// <summary>
        /// Gets all pixels for an image. All pixels returned are of type PixelColor. This
        /// method allows for a filtered list of pixels to be returned. To filter the
        /// list of returned pixels, use the 'pixelColorFilters' argument.
        /// </summary>
        /// <param name="image">Image for which to obtain pixels.</param>
        /// <param name="inclusivePixelColorFilters">List of pixel colors that should be included
        /// in the 'pixels' list. If null, all pixel colors are returned with the 'pixels' list.</param>
		/// <param name="exclusivePixelColorFilters">List of pixel colors that should be excluded
        /// from the 'pixels' list. If null, no pixel colors are excluded from the 'pixels' list.</param>
        /// <param name="imagePalette">Color palette for the returned pixels.</param>
        /// <returns>An array of pixels for an image. Can be null.</returns>
        public static IList<Pixel> GetImagePixels(Image image,
                                                  IList<PixelColor> inclusivePixelColorFilters, 
                                                  IList<PixelColor> exclusivePixelColorFilters,
                                                  out ImagePalette imagePalette)
        {
            // Every pixel in the list comes from this palette, which holds only the colours of
            // included pixels.
            IList<Pixel> pixels = new List<Pixel>();
            imagePalette = new ImagePalette();

            Bitmap bitmap = image as Bitmap;
            if (bitmap == null)
            {
                throw new ArgumentOutOfRangeException("ImageProcessor: GetImagePixels: Image must be of type Bitmap.");
            }

            LockBitmap bitmapData = new LockBitmap(bitmap);
            bitmapData.LockBits();

            // Unlocking in finally keeps the bitmap usable if the scan throws.
            try
            {
                for (short x = 0; x < bitmap.Width; x++)
                {
                    for (short y = 0; y < bitmap.Height; y++)
                    {
                        PixelColor pixelColor = PixelColor.FromColor(bitmapData.GetPixel(x, y));
                        bool colorIncluded = true;

                        // A null or empty inclusive list leaves colorIncluded true, so every pixel
                        // passes this stage.
                        if (inclusivePixelColorFilters != null)
                        {
                            // On exit, colorIncluded holds the result of the first matching filter
                            // or of the last filter tried.
                            foreach (PixelColor filterColor in inclusivePixelColorFilters)
                            {
                                colorIncluded = PixelColor.DoColorsMatch(filterColor, pixelColor);
                                if (colorIncluded)
                                {
                                    // No need to search further within the filter list
                                    break;
                                }
                            }
                        }

                        // Exclusive filters run after the inclusive ones, only for pixels that
                        // passed them, and assign colorIncluded from their own match result.
                        if (colorIncluded && exclusivePixelColorFilters != null)
                        {
                            foreach (PixelColor filterColor in exclusivePixelColorFilters)
                            {
                                colorIncluded = !PixelColor.DoColorsMatch(filterColor, pixelColor);
                                if (!colorIncluded)
                                {
                                    // No need to search further within the filter list
                                    break;
                                }
                            }
                        }

                        if (colorIncluded)
                        {
                            // The pixel stores whatever the palette's Add returns for this colour,
                            // not pixelColor itself.
                            pixels.Add(new Pixel(x, y, imagePalette.Add(pixelColor)));
                        }
                    }
                }
            }
            finally
            {
                bitmapData.UnlockBits();
            }

            return pixels;
        }

        /// <summary>
        /// Gets all pixels for an image. All pixels returned are of type PixelColor. This
        /// method allows for a filtered list of pixels to be returned. To filter the
        /// list of returned pixels, use the 'pixelColorFilters' argument.
        /// </summary>
        /// <param name="image">Image for which to obtain pixels.</param>
        /// <param name="inclusivePixelColorFilters">List of pixel colors that should be included
        /// in the 'pixels' list. If null, all pixel colors are returned with the 'pixels' list.</param>
        /// <returns>An array of pixels for an image. Can be null.</returns>
        public static IList<Pixel> GetImagePixels(Image image,
                                                  IList<PixelColor> inclusivePixelColorFilters)
        {
            IList<Pixel> pixels = new List<Pixel>();

            Bitmap bitmap = image as Bitmap;
            if (bitmap == null)
            {
                throw new ArgumentOutOfRangeException("ImageProcessor: GetImagePixels: Image must be of type Bitmap.");
            }

            LockBitmap bitmapData = new LockBitmap(bitmap);
            bitmapData.LockBits();

            try
            {
                for (short x = 0; x < bitmap.Width; x++)
                {
                    for (short y = 0; y < bitmap.Height; y++)
                    {
                        PixelColor pixelColor = PixelColor.FromColor(bitmapData.GetPixel(x, y));
                        bool colorIncluded = true;

                        if (inclusivePixelColorFilters != null)
                        {
                            foreach (PixelColor filterColor in inclusivePixelColorFilters)
                            {
                                colorIncluded = PixelColor.DoColorsMatch(filterColor, pixelColor);
                                if (colorIncluded)
                                {
                                    // No need to search further within the filter list
                                    break;
                                }
                            }
                        }

                        if (colorIncluded)
                        {
                            // Unlike the palette overload, the pixel keeps its own PixelColor
                            // instance.
                            pixels.Add(new Pixel(x, y, pixelColor));
                        }
                    }
                }
            }
            finally
            {
                bitmapData.UnlockBits();
            }

            return pixels;
        }

        #endregion

        #region public function ImageProcessor._GetNoneTransparencyOrigin_

        /// <summary>
        /// Returns the first column and row that are not fully empty. A pixel counts as empty when
        /// all four channels are zero or it matches a filter. Example: in a 10x5 image whose first
        /// 3 columns and first row are empty, the result is (3, 1).
        /// </summary>
        public static Pixel GetNoneTransparencyOrigin(Image image,
                                                       IList<PixelColor> inclusivePixelColorFilters)
        {
            short x = 0;
            short y = 0;

            short count_x = 0;
            short count_y = 0;

            Bitmap bitmap = image as Bitmap;
            if (bitmap == null)
            {
                throw new ArgumentOutOfRangeException("ImageProcessor: GetImagePixels: Image must be of type Bitmap.");
            }

            LockBitmap bitmapData = new LockBitmap(bitmap);
            bitmapData.LockBits();

            try
            {
                for (short i = 0; i < bitmap.Width; i++)
                {
                    for (short j = 0; j < bitmap.Height; j++)
                    {
                        PixelColor pixelColor = PixelColor.FromColor(bitmapData.GetPixel(i, j));
                        // Only fully zero ARGB counts here. A pixel with alpha 0 but nonzero RGB
                        // is empty only if a filter matches it.
                        if (pixelColor.A == 0 && pixelColor.B == 0 && pixelColor.G == 0 && pixelColor.R == 0)
                        {
                            count_x++;
                        }
                        else if (inclusivePixelColorFilters != null)
                        {
                            foreach (PixelColor filterColor in inclusivePixelColorFilters)
                            {
                                if (PixelColor.DoColorsMatch(filterColor, pixelColor))
                                {
                                    count_x++;
                                    break;
                                }
                            }
                        }
                    }

                    // A column adds to x only if every one of its pixels was empty. The first
                    // column with content stops the scan, so an all-empty image gives x equal to
                    // Width.
                    if (count_x == bitmap.Height)
                    {
                        x++;
                    }
                    else
                    {
                        break;
                    }

                    count_x = 0;
                }

                // Rows are scanned across the full width, not just from x onward, so y does not
                // depend on the column result.
                for (short j = 0; j < bitmap.Height; j++)
                {
                    for (short i = 0; i < bitmap.Width; i++)
                    {
                        PixelColor pixelColor = PixelColor.FromColor(bitmapData.GetPixel(i, j));
                        if (pixelColor.A == 0 && pixelColor.B == 0 && pixelColor.G == 0 && pixelColor.R == 0)
                        {
                            count_y++;
                        }
                        else if (inclusivePixelColorFilters != null)
                        {
                            foreach (PixelColor filterColor in inclusivePixelColorFilters)
                            {
                                if (PixelColor.DoColorsMatch(filterColor, pixelColor))
                                {
                                    count_y++;
                                    break;
                                }
                            }
                        }
                    }

                    // Same rule as the columns: y counts leading rows that are entirely empty, up
                    // to Height.
                    if (count_y == bitmap.Width)
                    {
                        y++;
                    }
                    else
                    {
                        break;
                    }

                    count_y = 0;
                }
            }
            finally
            {
                bitmapData.UnlockBits();
            }

            return new Pixel(x, y);
        }
        #endregion

        #region public function ImageProcessor._GetImagePixelsAsArea_

        public static ImageArea GetImagePixelsAsArea(Image image,
                                                     IList<PixelColor> inclusivePixelColorFilters,
                                                     IList<PixelColor> exclusivePixelColorFilters)
        {
            ImagePalette colorPalette = null;
            IList<Pixel> pixels = null;

            Bitmap bitmap = image as Bitmap;
            if (bitmap == null)
            {
                // Checked here as well as in GetImagePixels, so the error names this path before
                // any work starts.
                throw new ArgumentOutOfRangeException("ImageProcessor: GetImagePixels: Image must be of type Bitmap.");
            }

            pixels = GetImagePixels(image, inclusivePixelColorFilters, exclusivePixelColorFilters, out colorPalette);

            // Width and Height are cast to short to match the area's coordinate type.
            return ImageData.GetArea(pixels, colorPalette, (short)image.Width, (short)image.Height);
        }
        #endregion

        #region public function ImageProcessor._GetImagePalette_

        /// <summary>
        /// Every pixel is passed to the palette's Add; how repeated colours are stored is up to
        /// ImagePalette.
        /// </summary>
        public static ImagePalette GetImagePalette(Image image)
        {
            Bitmap bitmap = image as Bitmap;
            ImagePalette paletteOfColors = null;

            if (bitmap == null)
            {
                throw new ArgumentOutOfRangeException("ImageProcessor: GetImagePalette: Image must be of type Bitmap.");
            }

            paletteOfColors = new ImagePalette();
            LockBitmap bitmapData = new LockBitmap(bitmap);
            bitmapData.LockBits();

            // Uses int counters, unlike the short counters in the other scans.
            for (int i = 0; i < image.Width; i++)
            {
                for (int j = 0; j < image.Height; j++)
                {
                    paletteOfColors.Add(bitmapData.GetPixel(i, j));
                }
            }

            bitmapData.UnlockBits();

            return paletteOfColors;
        }
        #endregion

        #region public function ImageProcessor._GetAvailableRedSpectrumColors_

        /// <summary>
        /// Loads the file and returns up to maxNumberOfColors red shades that the image's palette
        /// does not contain. Results are System.Drawing.Color; the name is qualified because
        /// System.Windows.Media also defines Color.
        /// </summary>
        public static IList<System.Drawing.Color> GetAvailableRedSpectrumColors(string srcFileName, int maxNumberOfColors)
        {
            IList<System.Drawing.Color> availableColors = new List<System.Drawing.Color>();
            Bitmap bitmap = null;

            try
            {
                Image image = ImageHelper.LoadImage(srcFileName);
                // When the loaded image is already a Bitmap, bitmap refers to the same object, so
                // the finally block disposes the loaded image.
                bitmap = image as Bitmap;
                if (bitmap != null)
                {
                    foreach(PixelColor color in GetImagePalette(bitmap).GetRedSpectrumColorsNotInPalette(maxNumberOfColors))
                    {
                        availableColors.Add(color.Color);
                    }
                }
                else
                {
                    // Non-Bitmap images (metafiles, for example) are re-encoded as BMP in memory
                    // and reloaded as a Bitmap so the pixels can be locked.
                    using (var memory = new MemoryStream())
                    {
                        image.Save(memory, System.Drawing.Imaging.ImageFormat.Bmp);

                        // Image.FromStream needs its stream for the image's lifetime, so the
                        // palette is built inside the using block before the stream closes. If the
                        // reload is not a Bitmap, bitmap is null and GetImagePalette throws.
                        bitmap = Image.FromStream(memory) as Bitmap;
                        foreach(PixelColor color in GetImagePalette(bitmap).GetRedSpectrumColorsNotInPalette(maxNumberOfColors))
                        {
                            availableColors.Add(color.Color);
                        }
                    }
                }
            }
            finally
            {
                // Runs after the colours have been copied out, so disposing the bitmap cannot
                // affect the returned list.
                if (bitmap != null) bitmap.Dispose();
            }

            return availableColors;
        }
        #endregion
    }
}
