/*
 * Holds the pixels of an image or image area and answers queries on them. The pixel list is filled
 * lazily, either from ImagePath through ImageHelper and ImageProcessor or by adding pixels
 * directly. Two lookup maps are built on demand from that list: one keyed by the pixel coordinate
 * key, and one keyed by ARGB colour and then by coordinate key. Recolouring and adding methods
 * keep the list and any built map in step. Static helpers split pixels into columns or rows and
 * compare colour sequences, and FindAreaInArea combines a column match (for X) with a row match
 * (for Y) to locate a child area inside this one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace UtilityLibrary
{
    /// <summary>
    /// Pixels, both lookup maps, the palette and the corner caches all live on the instance, so one
    /// object should not be mutated from several threads at once.
    /// </summary>
    public abstract class ImageData : IDisposable
    {
        #region Properties

        /// <summary>
        /// Outer key is the colour's ToArgb() value and inner key is the pixel's GetHashCode().
        /// GetPixelsByColorMap builds it from the pixel list whenever it is empty.
        /// </summary>
        protected IDictionary<int, IDictionary<int, Pixel>> PixelsByColor { get; set; }
        /// <summary>
        /// Filled with each pixel's GetHashCode(), while lookups use Pixel.GetHashKey(x, y), so
        /// coordinate lookups depend on those two producing the same key for the same coordinates.
        /// </summary>
        protected IDictionary<int, Pixel> PixelsByXY { get; set; }
        /// <summary>
        /// Backing list for GetPixels; a null or empty list makes the next GetPixels access try to
        /// load from ImagePath again.
        /// </summary>
        protected IList<Pixel> Pixels { get; set; }
        /// <summary>
        /// Defaults to white in the constructor; it is the colour left out on load when
        /// ExcludeBackGround is set, and it is handed to every column and row built by GetColumns
        /// and GetRows.
        /// </summary>
        public PixelColor BackGroundColor { get; set; }
        /// <summary>
        /// The constructor points this at the same PixelColor instance as BackGroundColor.
        /// </summary>
        public PixelColor OriginalImageBackGroundColor { get; set; }
        /// <summary>
        /// Read only while GetPixels loads from ImagePath, so changing it after the pixels are
        /// loaded has no effect until the list is emptied again.
        /// </summary>
        public bool ExcludeBackGround { get; set; }
        /// <summary>
        /// True when the pixel count differs from the bounding size, for example a 10 by 10 image
        /// with background excluded that leaves 64 pixels. Reading it also forces the pixels to
        /// load.
        /// </summary>
        public bool IsPartialImage => (ActualWidth * ActualHeight) != GetPixels.Count;
        public ImagePalette Palette { get; set; }
        public string ImagePath { get; set; }
        /// <summary>
        /// Corner caches. _topLeft is set once by TopLeft and kept for the object's lifetime, so
        /// pixels added afterwards never move it.
        /// </summary>
        Pixel _topLeft { get; set; }
        Pixel _topRight { get; set; }
        Pixel _bottomLeft { get; set; }
        Pixel _bottomRight { get; set; }
        /// <summary>
        /// Takes the smallest X and the smallest Y independently, so the result need not be an
        /// existing pixel: pixels (3,5) and (4,2) give (3,2). At least one pixel is required,
        /// because FirstOrDefault on an empty list yields null before X is read.
        /// </summary>
        public Pixel TopLeft
        {
            get
            {
                if (_topLeft == null)
                {
                    var x = GetPixels.OrderBy(p => p.X).FirstOrDefault().X;
                    var y = GetPixels.OrderBy(p => p.Y).FirstOrDefault().Y;
                    _topLeft = new Pixel(x, y);
                }
                return _topLeft;
            }
        }
        /// <summary>
        /// Derived from TopLeft plus the actual size minus one, for example TopLeft (2,3) with
        /// ActualWidth 4 and ActualHeight 5 gives (5,7). A real pixel there is returned from the
        /// coordinate map; otherwise a colourless pixel is created on the first miss and that
        /// cached instance is returned on later misses.
        /// </summary>
        public Pixel BottomRight
        {
            get
            {
                // The sum is computed as int and cast back to Int16 to match Pixel coordinates.
                var y = (Int16)(TopLeft.Y + ActualHeight - 1);
                var x = (Int16)(TopLeft.X + ActualWidth - 1);
                var hc = Pixel.GetHashKey(x, y);
                if (this.GetPixelsByXYMap.ContainsKey(hc))
                {
                    return this.GetPixelsByXYMap[hc];
                }
                if (_bottomRight == null)
                {
                    _bottomRight = new Pixel(x, y);
                }
                return _bottomRight;
            }
        }
        /// <summary>
        /// Same scheme as BottomRight but keeps TopLeft.X, so with TopLeft (2,3) and ActualHeight 5
        /// it looks up (2,7).
        /// </summary>
        public Pixel BottomLeft
        {
            get
            {
                var y = (Int16)(TopLeft.Y + ActualHeight - 1);
                var x = TopLeft.X;
                var hc = Pixel.GetHashKey(x, y);
                if (this.GetPixelsByXYMap.ContainsKey(hc))
                {
                    return this.GetPixelsByXYMap[hc];
                }
                if (_bottomLeft == null)
                {
                    _bottomLeft = new Pixel(x, y);
                }
                return _bottomLeft;
            }
        }
        /// <summary>
        /// Same scheme as BottomRight but keeps TopLeft.Y, so with TopLeft (2,3) and ActualWidth 4
        /// it looks up (5,3).
        /// </summary>
        public Pixel TopRight
        {
            get
            {
                var x = (Int16)(TopLeft.X + ActualWidth - 1);
                var y = TopLeft.Y;
                var hc = Pixel.GetHashKey(x, y);
                if (this.GetPixelsByXYMap.ContainsKey(hc))
                {
                    return this.GetPixelsByXYMap[hc];
                }
                if (_topRight == null)
                {
                    _topRight = new Pixel(x, y);
                }
                return _topRight;
            }
        }
        /// <summary>
        /// Relative sizes are one past the largest coordinate and actual sizes are the extent of
        /// the pixels, so for pixels with X from 3 to 7, RelativeWidth is 8 and ActualWidth is 5,
        /// and RelativeWidth minus ActualWidth gives the leftmost column 3 used as the lower bound
        /// in UpdatePixelByColor. A load from file sets both pairs to the image size.
        /// </summary>
        public Int16 RelativeHeight { get; set; }
        public Int16 RelativeWidth { get; set; }
        public Int16 ActualHeight { get; set; }
        public Int16 ActualWidth { get; set; }

        /// <summary>
        /// This will force the loading of pixels.
        /// </summary>
        public int PixelCount => GetPixels.Count;
        #endregion

        #region Constructor
        /// <summary>
        /// Only defaults are set here; no pixels are read until GetPixels is first accessed.
        /// </summary>
        public ImageData()
        {
            BackGroundColor = new PixelColor(Color.White);
            OriginalImageBackGroundColor = BackGroundColor;
            Palette = new ImagePalette();
        }
        #endregion

        #region Method GetPixels
        /// <summary>
        /// Gets the pixels, loading them from the image path when none are loaded yet.
        /// </summary>
        public IList<Pixel> GetPixels
        {
            // An empty list counts as not loaded, so an image that produced no pixels is read from
            // disk again on every access. With no ImagePath an empty list is created, and AddPixel
            // then fills it directly.
            get
            {
                if (this.Pixels == null || this.Pixels.Count == 0)
                {
                    if (string.IsNullOrWhiteSpace(ImagePath))
                    {
                        Pixels = new List<Pixel>();
                    }
                    else
                    {
                        Image img = null;
                        try
                        {
                            // When ImagePath is set and the list is still empty, this load also
                            // runs on the first AddPixel call, before the new pixel is appended.
                            img = ImageHelper.LoadImage(ImagePath);
                            ImagePalette localPalette = null;
                            // Both branches replace Palette with the palette ImageProcessor
                            // returns and set relative and actual sizes alike to the image size;
                            // they differ only in passing the background colour as the single
                            // excluded colour.
                            if (ExcludeBackGround)
                            {
                                Pixels = ImageProcessor.GetImagePixels(img, null, new List<PixelColor>() { this.BackGroundColor }, out localPalette);
                                this.Palette = localPalette;
                                // The casts to Int16 wrap for a dimension above 32767.
                                this.RelativeHeight = (Int16)img.Height;
                                this.RelativeWidth = (Int16)img.Width;
                                this.ActualHeight = (Int16)img.Height;
                                this.ActualWidth = (Int16)img.Width;
                            }
                            else
                            {
                                Pixels = ImageProcessor.GetImagePixels(img, null, null, out localPalette);
                                this.Palette = localPalette;
                                this.RelativeHeight = (Int16)img.Height;
                                this.RelativeWidth = (Int16)img.Width;
                                this.ActualHeight = (Int16)img.Height;
                                this.ActualWidth = (Int16)img.Width;
                            }
                        }
                        finally
                        {
                            // The image is disposed in finally, so it is released even when
                            // GetImagePixels throws; only the extracted pixel list is kept.
                            if (img != null)
                            {
                                img.Dispose();
                                img = null;
                            }
                        }
                    }
                }
                return this.Pixels;
            }
        }

        /// <summary>
        /// Created with an initial capacity of 100 colours. Building it runs AddPixelByColor on
        /// every pixel, which also registers each colour in Palette, and it is rebuilt from the
        /// list whenever it has become empty.
        /// </summary>
        public IDictionary<int, IDictionary<int, Pixel>> GetPixelsByColorMap
        {
            get
            {
                if (this.PixelsByColor == null)
                {
                    this.PixelsByColor = new Dictionary<int, IDictionary<int, Pixel>>(100);
                }
                if (this.PixelsByColor.Count == 0)
                {
                    foreach (var p in this.GetPixels)
                    {
                        AddPixelByColor(p);
                    }
                }
                return this.PixelsByColor;
            }

        }

        /// <summary>
        /// The capacity is taken from GetPixels.Count, so creating the map also forces the pixels
        /// to load.
        /// </summary>
        public IDictionary<int, Pixel> GetPixelsByXYMap
        {
            get
            {
                if (this.PixelsByXY == null)
                {
                    this.PixelsByXY = new Dictionary<int, Pixel>(this.GetPixels.Count);
                }
                if (this.PixelsByXY.Count == 0)
                {
                    foreach (var p in this.GetPixels)
                    {
                        AddPixelByXY(p);
                    }
                }
                return this.PixelsByXY;
            }

        }

        /// <summary>
        /// Only the coordinate map is cleared, and the next GetPixelsByXYMap access rebuilds it
        /// from the list. The colour map and the cached corners are left as they are.
        /// </summary>
        public void ResetCaches()
        {
            if(this.PixelsByXY != null)
            {
                this.PixelsByXY.Clear();
            }
            
        }
        #endregion

        #region Methods to Load a list of pixels

        /// <summary>
        /// This should only be used for testing or when Pixels were not fetched from an Image.
        /// </summary>
        public void AddPixels(IList<Pixel> pixels)
        {
            // The loop runs in X-then-Y order, so the first pixel's X is the minimum X, while the
            // minimum Y has to be tracked across all pixels. For pixels with X 3..7 and Y 2..4 the
            // result is RelativeWidth 8, RelativeHeight 5, ActualWidth 5 and ActualHeight 3. An
            // empty list yields 1 for all four sizes.
            Int16 maxY = 0;
            Int16 maxX = 0;
            int minXIdx = -1;
            int maxXIdx = -1;
            int minYIdx = -1;
            int maxYIdx = -1;
            foreach (var pixel in pixels.OrderBy(p => p.X).ThenBy(p => p.Y))
            {
                if (minXIdx == -1)
                {
                    minXIdx = pixel.X;
                }
                if (minYIdx == -1 || minYIdx > pixel.Y)
                {
                    minYIdx = pixel.Y;
                }
                if (maxXIdx < pixel.X)
                {
                    maxXIdx = pixel.X;
                }
                if (maxYIdx < pixel.Y)
                {
                    maxYIdx = pixel.Y;
                }
                if (maxY < pixel.Y)
                {
                    maxY = pixel.Y;
                }
                if (maxX < pixel.X)
                {
                    maxX = pixel.X;
                }
                // AddPixel only appends to the list; lookup maps that are already built are not
                // updated here.
                this.AddPixel(pixel);
            }
            this.RelativeHeight = (Int16)(maxY + 1);
            this.RelativeWidth = (Int16)(maxX + 1);
            this.ActualHeight = (Int16)(maxYIdx - minYIdx + 1);
            this.ActualWidth = (Int16)(maxXIdx - minXIdx + 1);
        }

        /// <summary>
        /// The caller's PixelColor instance is stored in the new pixel as given.
        /// </summary>
        public void AddPixel(Int16 x, Int16 y, PixelColor color)
        {
            this.AddPixel(new Pixel(x, y, color));
        }

        /// <summary>
        /// Going through GetPixels means a pending load from ImagePath runs before the pixel is
        /// appended.
        /// </summary>
        public void AddPixel(Pixel p)
        {
            this.GetPixels.Add(p);
        }
        /// <summary>
        /// Stashes the Pixel in a dictionary of dictionaries keyed by color and coordinate.
        /// </summary>
        private void AddPixelByColor(Pixel pixel)
        {
            // The pixel's colour is replaced through ModifyColor with the value Palette.Add
            // returns, and this happens before the ARGB key is read, so the pixel is filed under
            // that returned colour.
            pixel.ModifyColor(Palette, this.Palette.Add(pixel.Color));
            var argb = pixel.Color.ToArgb();
            // A pixel with the same coordinate key already in the bucket is overwritten, so
            // duplicates in the list keep the last one seen.
            if (this.PixelsByColor.ContainsKey(argb))
            {
                if (this.PixelsByColor[argb].ContainsKey(pixel.GetHashCode()))
                {
                    this.PixelsByColor[argb][pixel.GetHashCode()] = pixel;
                }
                else
                {
                    this.PixelsByColor[argb].Add(pixel.GetHashCode(), pixel);
                }
            }
            else
            {
                IDictionary<int, Pixel> newPixels = new Dictionary<int, Pixel>();
                newPixels.Add(pixel.GetHashCode(), pixel);
                this.PixelsByColor.Add(argb, newPixels);
            }
        }
        #endregion

        #region Methods to Update pixel info
        /// <summary>
        /// Will replace an existing pixel at the x and y, or just add it if it doesn't exist.
        /// </summary>
        public void UpdatePixelByColor(Int16 x, Int16 y, PixelColor newColor)
        {
            // A null colour, or coordinates outside [RelativeWidth - ActualWidth, RelativeWidth)
            // and the matching Y range, are ignored without error. For RelativeWidth 8 and
            // ActualWidth 5, only X from 3 to 7 is accepted.
            if (newColor == null)
            {
                return;
            }
            if (x < this.RelativeWidth - this.ActualWidth || x >= this.RelativeWidth)
            {
                return;
            }
            if (y < this.RelativeHeight - this.ActualHeight || y >= this.RelativeHeight)
            {
                return;
            }
            var hc = Pixel.GetHashKey(x, y);
            // Reading GetPixelsByXYMap here also guarantees the coordinate map exists before
            // AddPixelByXY is called below.
            if (this.GetPixelsByXYMap.ContainsKey(hc))
            {
                var pixel = this.GetPixelsByXYMap[hc];
                this.UpdatePixelByColor(pixel, newColor);
            }
            else
            {
                var newPixel = new Pixel(x, y, newColor);
                this.AddPixel(newPixel);
                this.AddPixelByXY(newPixel);
                // The colour map is updated only when it is already built; otherwise it will
                // include the new pixel when it is later built from the list.
                if (this.PixelsByColor != null && this.PixelsByColor.Count > 0)
                {
                    this.AddPixelByColor(newPixel);
                }
            }

        }
        /// <summary>
        /// With interpolate set, a block from (x - multiplier) up to but not including (x + 2 *
        /// multiplier) is painted on each axis. With x 10 and multiplier 2 that is X 8 through 13,
        /// six columns. A multiplier of 0 gives an empty range, so nothing changes. Bounds are
        /// checked first only for the target coordinate.
        /// </summary>
        public void UpdatePixelByColor(Int16 x, Int16 y, PixelColor newColor, bool interpolate, Int16 multiplier)
        {
            if (newColor == null)
            {
                return;
            }
            if (x < this.RelativeWidth - this.ActualWidth || x >= this.RelativeWidth)
            {
                return;
            }
            if (y < this.RelativeHeight - this.ActualHeight || y >= this.RelativeHeight)
            {
                return;
            }
            var hc = Pixel.GetHashKey(x, y);
            if (this.GetPixelsByXYMap.ContainsKey(hc))
            {
                if (interpolate)
                {
                    // multiplier * 2 is computed as int and cast back to Int16 before the
                    // comparison.
                    for (Int16 xIdx = (Int16)(x - multiplier); xIdx < (Int16)(x + (multiplier * 2)); xIdx++)
                    {
                        for (Int16 yIdx = (Int16)(y - multiplier); yIdx < (Int16)(y + (multiplier * 2)); yIdx++)
                        {
                            hc = Pixel.GetHashKey(xIdx, yIdx);
                            // Pixels already present in the block are recoloured without a bounds
                            // check; only positions that would need a new pixel are checked
                            // against the image range.
                            if (!this.GetPixelsByXYMap.ContainsKey(hc))
                            {
                                if (xIdx < this.RelativeWidth - this.ActualWidth || xIdx >= this.RelativeWidth)
                                {
                                    // A column outside the range ends the Y loop for that column
                                    // only, and the outer loop moves on to the next X. A row
                                    // outside the range skips just that position.
                                    break;
                                }
                                if (yIdx < this.RelativeHeight - this.ActualHeight || yIdx >= this.RelativeHeight)
                                {
                                    continue;
                                }
                                var newPixel = new Pixel(xIdx, yIdx, newColor);
                                this.AddPixel(newPixel);
                                this.AddPixelByXY(newPixel);
                                if (this.PixelsByColor != null && this.PixelsByColor.Count > 0)
                                {
                                    this.AddPixelByColor(newPixel);
                                }
                            }
                            else
                            {
                                var pixel = this.GetPixelsByXYMap[hc];
                                this.UpdatePixelByColor(pixel, newColor);
                            }
                        }
                    }
                }
                else
                {
                    // Without interpolation only the target pixel is recoloured.
                    var pixel = this.GetPixelsByXYMap[hc];
                    this.UpdatePixelByColor(pixel, newColor);
                }
            }
            else
            {
                if (interpolate)
                {
                    // When the target position holds no pixel, existing pixels in the block are
                    // recoloured and new ones are added only inside the image.
                    for (Int16 xIdx = (Int16)(x - multiplier); xIdx < (Int16)(x + (multiplier * 2)); xIdx++)
                    {
                        for (Int16 yIdx = (Int16)(y - multiplier); yIdx < (Int16)(y + (multiplier * 2)); yIdx++)
                        {
                            hc = Pixel.GetHashKey(xIdx, yIdx);
                            if (this.GetPixelsByXYMap.ContainsKey(hc))
                            {
                                this.UpdatePixelByColor(this.GetPixelsByXYMap[hc], newColor);
                                continue;
                            }
                            // An out-of-range column breaks out of the Y loop for that column,
                            // while an out-of-range row just skips that position.
                            if (xIdx < this.RelativeWidth - this.ActualWidth || xIdx >= this.RelativeWidth)
                            {
                                break;
                            }
                            if (yIdx < this.RelativeHeight - this.ActualHeight || yIdx >= this.RelativeHeight)
                            {
                                continue;
                            }
                            var newPixel = new Pixel(xIdx, yIdx, newColor);
                            this.AddPixel(newPixel);
                            this.AddPixelByXY(newPixel);
                            if (this.PixelsByColor != null && this.PixelsByColor.Count > 0)
                            {
                                this.AddPixelByColor(newPixel);
                            }
                        }
                    }
                }
                else
                {
                    // Without interpolation, a single new pixel is added at the target.
                    var newPixel = new Pixel(x, y, newColor);
                    this.AddPixel(newPixel);
                    this.AddPixelByXY(newPixel);
                    if (this.PixelsByColor != null && this.PixelsByColor.Count > 0)
                    {
                        this.AddPixelByColor(newPixel);
                    }
                }
            }

        }
        /// <summary>
        /// Moves the pixel from its old colour bucket to the new one. The first call builds the
        /// whole colour map from the list. The coordinate map needs no change because the
        /// coordinates stay the same. Null arguments and an unchanged colour return early.
        /// </summary>
        public void UpdatePixelByColor(Pixel pixelToModify, PixelColor newColor)
        {
            if (pixelToModify == null)
            {
                return;
            }
            if (newColor == null)
            {
                return;
            }
            if (PixelColor.DoColorsMatch(pixelToModify.Color, newColor))
            {
                return;
            }
            // The old bucket is found before ModifyColor runs, because the key comes from the
            // pixel's current colour.
            var argb = pixelToModify.Color.ToArgb();
            if (this.GetPixelsByColorMap.ContainsKey(argb))
            {
                this.GetPixelsByColorMap[argb].Remove(pixelToModify.GetHashCode());
            }
            pixelToModify.ModifyColor(this.Palette, newColor);
            argb = newColor.ToArgb();
            if (this.GetPixelsByColorMap.ContainsKey(argb))
            {
                // Dictionary.Add throws if the target bucket already holds an entry under this
                // pixel's hash code.
                this.GetPixelsByColorMap[argb].Add(pixelToModify.GetHashCode(), pixelToModify);
            }
            else
            {
                IDictionary<int, Pixel> newPixelDic = new Dictionary<int, Pixel>();
                newPixelDic.Add(pixelToModify.GetHashCode(), pixelToModify);
                this.GetPixelsByColorMap.Add(argb, newPixelDic);
            }
        }

        /// <summary>
        /// Replaces any pixel with the same key. Every caller reads GetPixelsByXYMap first, which
        /// is what creates PixelsByXY before this dereferences it.
        /// </summary>
        private void AddPixelByXY(Pixel p)
        {
            var hc = p.GetHashCode();
            if (this.PixelsByXY.ContainsKey(hc))
            {
                this.PixelsByXY[hc] = p;
            }
            else
            {
                this.PixelsByXY.Add(hc, p);
            }
        }
        #endregion

        #region Methods to manipulate Area data

        /// <summary>
        /// Each column is tagged with this object's BackGroundColor.
        /// </summary>
        public IList<ImageColumn> GetColumns()
        {
            return ImageData.GetColumns(this.GetPixels, this.BackGroundColor);
        }

        /// <summary>
        /// Each row is tagged with this object's BackGroundColor.
        /// </summary>
        public IList<ImageRow> GetRows()
        {
            return ImageData.GetRows(this.GetPixels, this.BackGroundColor);
        }

        /// <summary>
        /// Returns null when no pixel exists at the coordinates; building the coordinate map on
        /// first use makes later calls a dictionary lookup.
        /// </summary>
        public Pixel GetPixel(Int16 x, Int16 y)
        {
            var hc = Pixel.GetHashKey(x, y);
            if (this.GetPixelsByXYMap.ContainsKey(hc))
            {
                return this.GetPixelsByXYMap[hc];
            }
            return null;
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes through it bypass both lookup maps.
        /// </summary>
        public IList<Pixel> FastGetPixels()
        {
            return this.GetPixels;
        }
        /// <summary>
        /// Scans the list instead of building the colour map, so no per-colour dictionaries are
        /// allocated; the cost is one pass over all pixels per call.
        /// </summary>
        public IList<Pixel> LowMemoryGetPixelsMatchingColor(PixelColor color)
        {
            IList<Pixel> pixels = new List<Pixel>();
            foreach (var pixel in this.GetPixels)
            {
                if (PixelColor.DoColorsMatch(pixel.Color, color))
                {
                    pixels.Add(pixel);
                }
            }
            return pixels;
        }
        /// <summary>
        /// A new list sorted by X then Y, which walks down each column from left to right; the
        /// column and row comparisons depend on this order.
        /// </summary>
        public ReadOnlyCollection<Pixel> GetROPixels()
        {
            var all = this.GetPixels.OrderBy(p => p.X).ThenBy(p => p.Y).ToList();
            return new ReadOnlyCollection<Pixel>(all);
        }

        /// <summary>
        /// Reading the colour map forces it to be built, and building it registers every pixel
        /// colour in Palette, so the palette colours returned are complete.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<PixelColor> GetColors()
        {
            var pixelsByColor = this.GetPixelsByColorMap;
            return this.Palette.Colors;
        }

        /// <summary>
        /// Returns null, not an empty collection, when no pixel has the colour.
        /// </summary>
        public ReadOnlyCollection<Pixel> GetPixelsByColor(PixelColor color)
        {
            var hc = color.ToArgb();
            if (this.GetPixelsByColorMap.ContainsKey(hc))
            {
                var coloredPixels = this.GetPixelsByColorMap[hc];
                return new ReadOnlyCollection<Pixel>(coloredPixels.Values.ToList());
            }
            return null;
        }
        /// <summary>
        /// This should only be used when you MUST have the pixels in order starting from the top left (0,0).
        /// </summary>
        public ReadOnlyCollection<Pixel> GetPixelsNotMatchingAColor(PixelColor color)
        {
            IList<Pixel> allPixels = new List<Pixel>();
            var hc = color.ToArgb();
            // Buckets are selected by ARGB key only, so every other colour's pixels are gathered
            // and then sorted by X then Y, which walks down each column from left to right.
            var rem = from kvps in this.GetPixelsByColorMap where kvps.Key != hc select kvps;
            foreach (var kvps in rem)
            {
                foreach (var pixel in kvps.Value.Values)
                {
                    allPixels.Add(pixel);
                }
            }
            return new ReadOnlyCollection<Pixel>(allPixels.OrderBy(p => p.X).ThenBy(p => p.Y).ToList());
        }
        /// <summary>
        /// This should only be used when you MUST have the pixels in order starting from the top left (0,0).
        /// </summary>
        public ReadOnlyCollection<Pixel> GetPixelsNotMatchingColors(IList<PixelColor> ignoreColors)
        {
            IList<Pixel> allPixels = new List<Pixel>();
            // Only palette colours are visited, and colours are compared by the ARGB value of
            // their underlying Color. A palette colour with no bucket adds nothing.
            foreach (var color in this.GetColors())
            {
                if (ignoreColors.Where(c => c.Color.ToArgb() == color.Color.ToArgb()).Count() == 0)
                {
                    // This scans the whole colour map once for each palette colour kept.
                    var rem = from c in this.GetPixelsByColorMap where c.Key == color.Color.ToArgb() select c;
                    foreach (var kvps in rem)
                    {
                        foreach (var pixel in kvps.Value.Values)
                        {
                            allPixels.Add(pixel);
                        }
                    }
                }
            }
            return new ReadOnlyCollection<Pixel>(allPixels.OrderBy(p => p.X).ThenBy(p => p.Y).ToList());
        }

        /// <summary>
        /// Works from the pixel list rather than the colour map, so no map is built; the resulting
        /// area keeps the pixels in list order.
        /// </summary>
        public ImageArea GetAreaNotMatchingColors(IList<PixelColor> ignoreColors)
        {
            IList<Pixel> allPixels = new List<Pixel>();
            foreach (var pixel in this.GetPixels)
            {
                if (ignoreColors.Where(c => c.Color.ToArgb() == pixel.Color.ToArgb()).Count() == 0)
                {
                    allPixels.Add(pixel);
                }
            }
            return new ImageArea(allPixels);
        }
        public ReadOnlyCollection<Pixel> GetPixelsNotMatchingBackgroundColor()
        {
            return this.GetPixelsNotMatchingAColor(this.BackGroundColor);
        }

        /// <summary>
        /// Sums bucket sizes without copying any pixels.
        /// </summary>
        public int GetPixelsNotMatchingAColorCount(PixelColor color)
        {
            int count = 0;
            var hc = color.ToArgb();
            var rem = from kvps in this.GetPixelsByColorMap where kvps.Key != hc select kvps;
            foreach (var kvps in rem)
            {
                count += kvps.Value.Values.Count;
            }
            return count;

        }

        public int GetPixelsNotMatchingBackgroundColorCount()
        {
            return this.GetPixelsNotMatchingAColorCount(this.BackGroundColor);
        }
        /// <summary>
        /// Bounds are inclusive at both ends, so x 2 with width 3 covers X 2 through 5, four
        /// columns. Returns null when nothing falls inside, which also avoids GetArea's exception
        /// for an empty list.
        /// </summary>
        public ImageArea GetPixelsByArea(int x, int width, int y, int height)
        {
            ImageArea area = null;
            var pixels = this.GetPixels.Where(pixel => pixel.X >= x && pixel.X <= x + width
                                             && pixel.Y >= y && pixel.Y <= y + height).ToList();
            if (pixels != null && pixels.Count > 0)
            {
                area = ImageData.GetArea(pixels);
            }
            return area;
        }
        /// <summary>
        /// Returns null when the colour is absent; otherwise the area may still be empty, because
        /// the static overload does not throw on no matches.
        /// </summary>
        public ImageArea GetPixelsByColorByArea(Int16 x, Int16 width, Int16 y, Int16 height, PixelColor color)
        {
            ImageArea area = null;
            var argb = color.ToArgb();
            if (this.GetPixelsByColorMap.ContainsKey(argb))
            {
                var coloredPixels = this.GetPixelsByColorMap[argb].Values.ToList();
                area = ImageData.GetPixelsByColorByArea(coloredPixels, x, width, y, height);
            }
            return area;
        }
        public ImageColumn GetPixelsByColumn(Int16 x)
        {
            // The lower bound is the X of the first pixel in list order, and an empty list throws
            // from the indexer. The message string is passed where ArgumentOutOfRangeException
            // expects a parameter name.
            if (x < this.GetPixels[0].X)
            {
                throw new ArgumentOutOfRangeException(string.Format("Invalid column specified: {0}.", x));
            }
            if (x >= this.RelativeWidth)
            {
                throw new ArgumentOutOfRangeException(string.Format("Invalid column specified: {0}.", x));
            }
            return new ImageColumn(this.GetPixels.Where(p => p.X == x).ToList());
        }
        public ImageRow GetPixelsByRow(int y)
        {
            // As with columns, the lower bound is the Y of the first pixel in list order, and the
            // upper bound is RelativeHeight.
            if (y < this.GetPixels[0].Y)
            {
                throw new ArgumentOutOfRangeException(string.Format("Invalid row specified: {0}.", y));
            }
            if (y >= this.RelativeHeight)
            {
                throw new ArgumentOutOfRangeException(string.Format("Invalid row specified: {0}.", y));
            }
            return new ImageRow(this.GetPixels.Where(p => p.Y == y).ToList());
        }

        public PixelColor GetPixelColor(Int16 x, Int16 y)
        {
            var pixel = this.GetPixel(x, y);
            if (pixel != null)
            {
                return pixel.Color;
            }
            return null;
        }

        /// <summary>
        /// Each area pixel is shifted by the offsets, so (1,2) with offsets (10,20) lands on
        /// (11,22). Only positions that already hold a pixel are recoloured; pixels landing
        /// elsewhere are dropped.
        /// </summary>
        public void Merge(IList<Pixel> areaPixels, Int16 xOffset, Int16 yOffset)
        {

            foreach (var pixel in areaPixels)
            {
                var newX = (Int16)(pixel.X + xOffset);
                var newY = (Int16)(pixel.Y + yOffset);
                var hc = Pixel.GetHashKey(newX, newY);
                if (this.GetPixelsByXYMap.ContainsKey(hc))
                {
                    UpdatePixelByColor(GetPixelsByXYMap[hc], pixel.Color);
                }
            }
        }

        #endregion

        #region Methods to Get Area Info
        /// <summary>
        /// True only when a pixel is stored at the coordinates, so positions left out on load, such
        /// as excluded background, count as misses.
        /// </summary>
        public bool HitTest(Int16 x, Int16 y)
        {
            return GetPixel(x, y) != null;
        }
        /// <summary>
        /// Bounds are inclusive at both ends, as in GetPixelsByArea. An area is always returned,
        /// possibly with no pixels.
        /// </summary>
        public static ImageArea GetPixelsByColorByArea(IList<Pixel> coloredPixels, int x, int width, int y, int height)
        {

            ImageArea area = new ImageArea();
            area.AddPixels(coloredPixels.Where(pixels => pixels.X >= x && pixels.X <= x + width
                                              && pixels.Y >= y && pixels.Y <= y + height).ToList());
            return area;
        }
        /// <summary>
        /// Null on either side counts as no match; otherwise all four channels must be equal.
        /// </summary>
        public static bool DoColorsMatch(PixelColor c1, PixelColor c2)
        {
            if (c1 == null || c2 == null)
            {
                return false;
            }
            return (c1.A == c2.A && c1.B == c2.B && c1.G == c2.G && c1.R == c2.R);
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Throws on null or empty input. Sizes are stored without adding one: pixels with X 3..7
        /// give RelativeWidth 7 and ActualWidth 4. CreateNewArea increments them afterwards, so
        /// callers that need pixel counts must do the same.
        /// </summary>
        public static ImageArea GetArea(IList<Pixel> pixels)
        {
            if (pixels == null || pixels.Count == 0)
            {
                throw new ArgumentOutOfRangeException("GetArea: pixels must be supplied for an area.");
            }
            ImageArea area = new ImageArea();
            Int16 minXIdx = -1;
            Int16 maxXIdx = -1;
            Int16 minYIdx = -1;
            Int16 maxYIdx = -1;
            foreach (var pixel in pixels.OrderBy(p => p.X).ThenBy(p => p.Y))
            {
                if (minXIdx == -1 || minXIdx > pixel.X)
                {
                    minXIdx = pixel.X;
                }
                if (minYIdx == -1 || minYIdx > pixel.Y)
                {
                    minYIdx = pixel.Y;
                }
                if (maxXIdx < pixel.X)
                {
                    maxXIdx = pixel.X;
                }
                if (maxYIdx < pixel.Y)
                {
                    maxYIdx = pixel.Y;
                }
                area.AddPixel(pixel);
            }
            area.RelativeHeight = maxYIdx;
            area.RelativeWidth = maxXIdx;
            area.ActualHeight = (Int16)(maxYIdx - minYIdx);
            area.ActualWidth = (Int16)(maxXIdx - minXIdx);
            return area;
        }
        /// <summary>
        /// No scan is done; all four sizes are taken from the width and height arguments as given.
        /// </summary>
        public static ImageArea GetArea(IList<Pixel> pixels, ImagePalette palette, Int16 width, Int16 height)
        {
            if (pixels == null || pixels.Count == 0)
            {
                throw new ArgumentOutOfRangeException("GetArea: pixels must be supplied for an area.");
            }
            return new ImageArea(pixels, palette) { RelativeHeight = height, RelativeWidth = width, ActualHeight = height, ActualWidth = width };
        }
        /// <summary>
        /// A null bitmap or one yielding no pixels throws. The loop runs in X-then-Y order, so both
        /// minimums come from the first pixel. A full 4 by 3 bitmap at the origin gives relative
        /// and actual sizes of 4 by 3.
        /// </summary>
        public static ImageArea ConvertBitmapToArea(Bitmap bmp)
        {
            IList<Pixel> pixels = null;
            if (bmp != null)
            {
                pixels = ImageProcessor.GetImagePixels(bmp);
            }
            if (pixels == null || pixels.Count == 0)
            {
                throw new ArgumentOutOfRangeException("GetArea: pixels must be supplied for an area.");
            }
            ImageArea area = new ImageArea();
            Int16 maxY = 0;
            Int16 maxX = 0;
            int minXIdx = -1;
            int maxXIdx = -1;
            int minYIdx = -1;
            int maxYIdx = -1;
            foreach (var pixel in pixels.OrderBy(p => p.X).ThenBy(p => p.Y))
            {
                if (minXIdx == -1)
                {
                    minXIdx = pixel.X;
                }
                if (minYIdx == -1)
                {
                    minYIdx = pixel.Y;
                }
                if (maxXIdx < pixel.X)
                {
                    maxXIdx = pixel.X;
                }
                if (maxYIdx < pixel.Y)
                {
                    maxYIdx = pixel.Y;
                }
                if (maxY < pixel.Y)
                {
                    maxY = pixel.Y;
                }
                if (maxX < pixel.X)
                {
                    maxX = pixel.X;
                }
                area.AddPixel(pixel);
            }
            area.RelativeHeight = (Int16)(maxY + 1);
            area.RelativeWidth = (Int16)(maxX + 1);
            area.ActualHeight = (Int16)(maxYIdx - minYIdx + 1);
            area.ActualWidth = (Int16)(maxXIdx - minXIdx + 1);
            return area;
        }

        /// <summary>
        /// Each pixel gets its own PixelColor copy, so recolouring one does not affect the others.
        /// With xOffset 2, width 3, yOffset 1 and height 2, GetArea reports RelativeWidth 4,
        /// ActualWidth 2, RelativeHeight 2 and ActualHeight 1; the increments turn these into 5, 3,
        /// 3 and 2.
        /// </summary>
        public static ImageArea CreateNewArea(Int16 xOffset, Int16 width, Int16 yOffset, Int16 height, PixelColor color)
        {
            if (width < 1)
            {
                throw new ArgumentOutOfRangeException("GetArea: a valid width must be supplied for an area.");
            }
            if (height < 1)
            {
                throw new ArgumentOutOfRangeException("GetArea: a valid height must be supplied for an area.");
            }
            if (color == null)
            {
                throw new ArgumentOutOfRangeException("GetArea: a valid color must be supplied for an area.");
            }

            IList<Pixel> pixels = new List<Pixel>();
            for (Int16 x = xOffset; x < (width + xOffset); x++)
            {
                for (Int16 y = yOffset; y < (height + yOffset); y++)
                {
                    pixels.Add(new Pixel(x, y, new PixelColor(color)));
                }
            }
            var area = ImageData.GetArea(pixels);
            area.RelativeHeight++;
            area.RelativeWidth++;
            area.ActualWidth++;
            area.ActualHeight++;
            return area;
        }

        /// <summary>
        /// Pixels are sorted by X then Y and a new column starts whenever X changes. The null check
        /// on area makes the first pixel open a column even when its X equals the initial
        /// lastColumnNumber of 0. RelativeHeight is set to the pixel count only from the second
        /// pixel of a column onward.
        /// </summary>
        public static IList<ImageColumn> GetColumns(IList<Pixel> pixels, PixelColor backgroundColor)
        {
            IList<ImageColumn> areas = new List<ImageColumn>();
            ImageColumn area = null;
            int lastColumnNumber = 0;

            foreach (var pixel in pixels.OrderBy(p => p.X).ThenBy(p => p.Y))
            {
                if (area != null && lastColumnNumber == pixel.X)
                {
                    area.AddPixel(pixel);
                    area.RelativeHeight = (Int16)(area.PixelCount);
                }
                else
                {
                    lastColumnNumber = pixel.X;
                    area = new ImageColumn { BackGroundColor = backgroundColor, ColumnNumber = pixel.X };
                    areas.Add(area);
                    area.AddPixel(pixel);
                }
            }
            return areas.OrderBy(c => c.ColumnNumber).ToList();
        }

        /// <summary>
        /// The mirror of GetColumns: pixels are sorted by Y then X, a new row starts on each Y
        /// change, and RelativeWidth tracks the pixel count from a row's second pixel onward.
        /// </summary>
        public static IList<ImageRow> GetRows(IList<Pixel> pixels, PixelColor backgroundColor)
        {
            IList<ImageRow> areas = new List<ImageRow>();
            ImageRow area = null;
            int lastRowNumber = 0;

            foreach (var pixel in pixels.OrderBy(p => p.Y).ThenBy(p => p.X))
            {
                if (area != null && lastRowNumber == pixel.Y)
                {
                    area.AddPixel(pixel);
                    area.RelativeWidth = (Int16)(area.PixelCount);
                }
                else
                {
                    lastRowNumber = pixel.Y;
                    area = new ImageRow { BackGroundColor = backgroundColor, RowNumber = pixel.Y };
                    areas.Add(area);
                    area.AddPixel(pixel);
                }
            }
            return areas.OrderBy(r => r.RowNumber).ToList();
        }
        #endregion

        #region Find Pixels
        /// <summary>
        /// The colour-count check runs only when ignoreColors is null; with ignore colours, the
        /// comparison always starts at index 0.
        /// </summary>
        public static Pixel CompareColumns(ImageColumn c1, ImageColumn c2, PixelColor[] ignoreColors)
        {
            // if the columns have a different number of colors the child column can't be in the parent column.
            if (ignoreColors == null && c1.GetColors().Count != c2.GetColors().Count)
            {
                return null;
            }
            return ImageData.ComparePixels(c1.GetROPixels(), c2.GetROPixels(), 0, ignoreColors);
        }

        /// <summary>
        /// Returns null when the start index leaves too few parent pixels, for example parent 10,
        /// child 4 and start 7, since 7 &gt; 6. When the lengths are equal, success returns the
        /// parent's first pixel; when the parent is longer, the first parent pixel of the matched
        /// run is returned.
        /// </summary>
        public static Pixel ComparePixels(IList<Pixel> parentPixels, IList<Pixel> childPixels, int startCompareIdx, PixelColor[] ignoreParentColors)
        {
            if (startCompareIdx > parentPixels.Count - childPixels.Count)
            {
                return null;
            }
            Pixel matchingPixel = null;
            if (parentPixels.Count == childPixels.Count)
            {
                if (ImageData.CompareEqualPixels(parentPixels, childPixels, startCompareIdx, ignoreParentColors))
                {
                    matchingPixel = parentPixels[0];
                }
            }
            else if (parentPixels.Count > childPixels.Count)
            {
                // parentColumn has more pixels. Need to find the staring idx.
                matchingPixel = ImageData.CompareParentChildPixels(parentPixels, childPixels, startCompareIdx, ignoreParentColors);
            }
            else
            {
                // childColumn has more pixels. Need to find the staring idx.
                matchingPixel = ImageData.CompareParentChildPixels(childPixels, parentPixels, startCompareIdx, ignoreParentColors);
            }
            return matchingPixel;
        }

        /// <summary>
        /// Walks c1 from the start index against c2 from its beginning and stops at the first
        /// mismatch that is not an ignored parent colour. Parent [A,B,C] against child [A,X,C] with
        /// B ignored succeeds. Success needs matches equal to c1.Count.
        /// </summary>
        public static bool CompareEqualPixels(IList<Pixel> c1, IList<Pixel> c2, int startCompareIdx, PixelColor[] ignoreParentColors)
        {
            var matches = 0;
            for (var pixelIdx = startCompareIdx; pixelIdx < c1.Count; pixelIdx++)
            {
                var p1 = c1[pixelIdx];
                var p2 = c2[matches];
                if (!PixelColor.DoColorsMatch(p1.Color, p2.Color))
                {
                    if (ignoreParentColors != null)
                    {
                        if (ignoreParentColors.Where(c => PixelColor.DoColorsMatch(c, p1.Color)).FirstOrDefault() != null)
                        {
                            matches++;
                            continue;
                        }
                    }
                    break;
                }
                matches++;
            }
            return (matches == c1.Count);
        }

        /// <summary>
        /// On a match the child index advances and the first matched parent pixel is remembered. On
        /// a mismatch, an ignored parent colour counts as a match; any other mismatch restarts
        /// recursively one position after the previous start, so every restart adds a level of
        /// recursion. Parent [A,A,B,C] with child [B,C] restarts twice and returns the B pixel.
        /// </summary>
        public static Pixel CompareParentChildPixels(IList<Pixel> parentPixels, IList<Pixel> childPixels, int parentPixelStartIdx, PixelColor[] ignoreParentColors)
        {
            Pixel firstPixelMatch = null;
            var matchCount = 0;
            for (var parentPixelIdx = parentPixelStartIdx; parentPixelIdx < parentPixels.Count; parentPixelIdx++)
            {
                Pixel parentPixel = null;
                Pixel childPixel = null;
                if (matchCount == childPixels.Count)
                {
                    break;
                }
                parentPixel = parentPixels[parentPixelIdx];
                childPixel = childPixels[matchCount];
                if (PixelColor.DoColorsMatch(parentPixel.Color, childPixel.Color))
                {
                    // sets a start point to compare the next column
                    if (firstPixelMatch == null)
                    {
                        // A pixel matched only through an ignored colour never sets this, so the
                        // result is the first pixel whose colour actually matched.
                        firstPixelMatch = parentPixel;
                    }
                    matchCount++;
                }
                else
                {
                    if (matchCount == childPixels.Count)
                    {
                        // all of the child area was found so stop looking for matching pixels.
                        break;
                    }
                    else
                    {
                        PixelColor ignoreParentColor = null;
                        if (ignoreParentColors != null)
                        {
                            ignoreParentColor = ignoreParentColors.Where(c => PixelColor.DoColorsMatch(c, parentPixel.Color)).FirstOrDefault();
                            if (ignoreParentColor != null)
                            {
                                matchCount++;
                            }
                        }
                        if ((ignoreParentColors != null && ignoreParentColor == null) || ignoreParentColors == null)
                        {
                            firstPixelMatch = null;
                            // re-start the parentPixelIdx at the next parent pixel.
                            parentPixelStartIdx++;
                            // After a restart, if fewer parent pixels remain than the child has,
                            // the search ends; firstPixelMatch was just cleared, so null is
                            // returned.
                            if ((parentPixels.Count - parentPixelStartIdx) < childPixels.Count)
                            {
                                // can't find child image anymore because there are not enough child pixels left to match.
                                break;
                            }
                            return ImageData.CompareParentChildPixels(parentPixels, childPixels, parentPixelStartIdx, ignoreParentColors);
                        }
                    }
                }
            }
            return firstPixelMatch;
        }
        /// <summary>
        /// Same restart scheme as CompareParentChildPixels but one level up: a parent column
        /// matches when ComparePixels finds the child column's colour sequence in it. The pixel
        /// from the first matched column is kept, and each non-matching column restarts the search
        /// one column later through recursion.
        /// </summary>
        public static Pixel FindAreaInAreaByColumns(IList<ImageColumn> parentArea, IList<ImageColumn> childArea, int parentAreaColumnStartIdx, PixelColor[] ignoreColors)
        {
            Pixel matchingPixel = null;
            var matchCount = 0;
            for (var columnIdx = parentAreaColumnStartIdx; columnIdx < parentArea.Count; columnIdx++)
            {
                ImageColumn parentColumn = null;
                ImageColumn childColumn = null;
                if (matchCount == childArea.Count)
                {
                    break;
                }
                parentColumn = parentArea[columnIdx];
                childColumn = childArea[matchCount];
                // ComparePixels always starts at index 0 here, so every column comparison scans
                // its parent column from the top.
                var matchingPxl = ImageData.ComparePixels(parentColumn.GetROPixels(), childColumn.GetROPixels(), 0, ignoreColors);
                if (matchingPxl != null)
                {
                    // sets a start point to compare the next column
                    if (matchingPixel == null)
                    {
                        matchingPixel = matchingPxl;
                    }
                    matchCount++;
                }
                else
                {
                    if (matchCount == childArea.Count)
                    {
                        // all of the child area was found so stop looking for matching pixels.
                        break;
                    }
                    else
                    {
                        matchingPixel = null;
                        // re-start the columnIdx at the next parent column.
                        parentAreaColumnStartIdx++;
                        if ((parentArea.Count - parentAreaColumnStartIdx) < childArea.Count)
                        {
                            break;
                        }
                        return ImageData.FindAreaInAreaByColumns(parentArea, childArea, parentAreaColumnStartIdx, ignoreColors);
                    }
                }
            }
            return matchingPixel;
        }
        /// <summary>
        /// The row counterpart of FindAreaInAreaByColumns: consecutive child rows must match
        /// consecutive parent rows, and any other mismatch restarts one parent row later.
        /// </summary>
        public static Pixel FindAreaInAreaByRows(IList<ImageRow> parentArea, IList<ImageRow> childArea, int parentAreaRowStartIdx, PixelColor[] ignoreColors)
        {
            Pixel matchingPixel = null;
            var matchCount = 0;
            for (var rowIdx = parentAreaRowStartIdx; rowIdx < parentArea.Count; rowIdx++)
            {
                ImageRow parentRow = null;
                ImageRow childRow = null;
                if (matchCount == childArea.Count)
                {
                    break;
                }
                parentRow = parentArea[rowIdx];
                childRow = childArea[matchCount];
                var matchingPxl = ImageData.ComparePixels(parentRow.GetROPixels(), childRow.GetROPixels(), 0, ignoreColors);
                if (matchingPxl != null)
                {
                    // sets a start point to compare the next row
                    if (matchingPixel == null)
                    {
                        matchingPixel = matchingPxl;
                    }
                    matchCount++;
                }
                else
                {
                    if (matchCount == childArea.Count)
                    {
                        // all of the child area was found so stop looking for matching pixels.
                        break;
                    }
                    else
                    {
                        matchingPixel = null;
                        // re-start the rowIdx at the next parent row.
                        parentAreaRowStartIdx++;
                        if ((parentArea.Count - parentAreaRowStartIdx) < childArea.Count)
                        {
                            break;
                        }
                        return ImageData.FindAreaInAreaByRows(parentArea, childArea, parentAreaRowStartIdx, ignoreColors);
                    }
                }
            }
            return matchingPixel;
        }
        /// <summary>
        /// Null means no match, including when either side has no columns or rows, or the child has
        /// more of them than this area. The column search supplies the result's X and the row
        /// search its Y. Rows are searched only after a column match, and the lists are cleared
        /// once used.
        /// </summary>
        public virtual Pixel FindAreaInArea(ImageData childArea, PixelColor[] ignoreColors)
        {
            if (childArea == null)
            {
                throw new ArgumentNullException("The area argument cannot be null.");
            }
            // get columns
            IList<ImageColumn> childAreaColumns = childArea.GetColumns();
            IList<ImageColumn> parentAreaColumns = this.GetColumns();
            if (childAreaColumns.Count == 0 || parentAreaColumns.Count == 0)
            {
                return null;
            }
            if (childAreaColumns.Count > parentAreaColumns.Count)
            {
                return null;
            }
            Pixel matchingColumnPixel = ImageData.FindAreaInAreaByColumns(parentAreaColumns, childAreaColumns, 0, ignoreColors);
            childAreaColumns.Clear();
            childAreaColumns = null;
            parentAreaColumns.Clear();
            parentAreaColumns = null;

            IList<ImageRow> childAreaRows = childArea.GetRows();
            IList<ImageRow> parentAreaRows = this.GetRows();
            if (childAreaRows.Count == 0 || parentAreaRows.Count == 0)
            {
                return null;
            }
            if (childAreaRows.Count > parentAreaRows.Count)
            {
                return null;
            }
            Pixel matchingRowPixel = null;
            if (matchingColumnPixel != null)
            {
                matchingRowPixel = ImageData.FindAreaInAreaByRows(parentAreaRows, childAreaRows, 0, ignoreColors);
            }
            childAreaRows.Clear();
            childAreaRows = null;
            parentAreaRows.Clear();
            parentAreaRows = null;
            if (matchingColumnPixel != null && matchingRowPixel != null)
            {
                // The result is a new colourless pixel built from the two matches, not a pixel
                // taken from the pixel list.
                return new Pixel(matchingColumnPixel.X, matchingRowPixel.Y);
            }
            return null;
        }


        /// <summary>
        /// Works on the image file at imagePath rather than on this object's pixels. ignoreColors
        /// must not be null because ToList is called on it. The image is disposed in finally after
        /// the origin has been computed.
        /// </summary>
        public virtual Pixel FindAreaInAreaByTransparency(string imagePath, PixelColor[] ignoreColors)
        {
            Image img = null;
            try
            {
                img = ImageHelper.LoadImage(imagePath);
                return ImageProcessor.GetNoneTransparencyOrigin(img, ignoreColors.ToList());
            }
            finally
            {
                if (img != null)
                {
                    img.Dispose();
                    img = null;
                }
            }
        }
        /// <summary>
        /// For each child colour that is neither ignored nor the child's background, parent pixels
        /// of that colour must have the same count and the same extent. The offset between the two
        /// colour groups' top-left corners is then applied to the child's TopLeft. Bucket corners
        /// (2,3) and (12,8) give an offset of (10,5), so child TopLeft (0,0) maps to (10,5). The
        /// first qualifying colour wins.
        /// </summary>
        public virtual Pixel FindAreaInAreaByColors(ImageData childArea, PixelColor[] ignoreColors)
        {
            if (childArea == null)
            {
                throw new ArgumentNullException("The area argument cannot be null.");
            }
            Pixel matchingPixel = null;
            foreach (var pc in childArea.GetColors())
            {
                // ignoreColors must not be null, since Where is called on it for every child
                // colour.
                if (ignoreColors.Where(c => PixelColor.DoColorsMatch(c, pc)).FirstOrDefault() == null &&
                   !PixelColor.DoColorsMatch(childArea.BackGroundColor, pc))
                {
                    var parentPixelMatches = this.GetPixelsByColor(pc);
                    if (parentPixelMatches != null && parentPixelMatches.Count > 0)
                    {
                        var childPixelMatches = childArea.GetPixelsByColor(pc);
                        if (childPixelMatches.Count == parentPixelMatches.Count)
                        {
                            ImageArea childPixelMatchArea = null;
                            ImageArea parentPixelMatchArea = null;
                            try
                            {
                                childPixelMatchArea = ImageData.GetArea(childPixelMatches);
                                parentPixelMatchArea = ImageData.GetArea(parentPixelMatches);
                                // The sizes compared come from GetArea, which reports maximum
                                // minus minimum, so equal values mean equal spans without adding
                                // one.
                                if (childPixelMatchArea.ActualWidth == parentPixelMatchArea.ActualWidth &&
                                    childPixelMatchArea.ActualHeight == parentPixelMatchArea.ActualHeight)
                                {
                                    var xDiff = parentPixelMatchArea.TopLeft.X - childPixelMatchArea.TopLeft.X;
                                    var yDiff = parentPixelMatchArea.TopLeft.Y - childPixelMatchArea.TopLeft.Y;

                                    // assumes there were no new colors added.
                                    var newPixelLeft = childArea.TopLeft.X + xDiff;
                                    var newPixelTop = childArea.TopLeft.Y + yDiff;

                                    var newPixelTopRight = parentPixelMatchArea.TopRight;
                                    var newPixelBottomRight = parentPixelMatchArea.BottomRight;

                                    matchingPixel = new Pixel((Int16)newPixelLeft, (Int16)newPixelTop);
                                    break;
                                }
                            }
                            finally
                            {
                                // The temporary areas are disposed even when the loop breaks out
                                // on a match.
                                if (childPixelMatchArea != null) { childPixelMatchArea.Dispose(); }
                                if (parentPixelMatchArea != null) { parentPixelMatchArea.Dispose(); }
                            }
                        }
                    }
                }
            }
            return matchingPixel;
        }

        #endregion

        #region Implementation of IDisposable
        /// <summary>
        /// Lists and maps are cleared before being dropped, so callers still holding the list from
        /// GetPixels or FastGetPixels see it empty. Because Pixels becomes null, a later GetPixels
        /// call loads again from ImagePath or starts a new empty list.
        /// </summary>
        public void Dispose()
        {
            if (this.Pixels != null)
            {
                this.Pixels.Clear();
                this.Pixels = null;
            }
            if (this.PixelsByColor != null)
            {
                this.PixelsByColor.Clear();
                this.PixelsByColor = null;
            }
            if (this.PixelsByXY != null)
            {
                this.PixelsByXY.Clear();
                this.PixelsByXY = null;
            }
            if (this.Palette != null)
            {
                this.Palette.Dispose();
                this.Palette = null;
            }
        }
        #endregion
    }
}
