/*
 * A set of distinct colours keyed by their packed ARGB integer, so PixelColor objects with equal
 * channels share one entry. Add returns the colour already stored under that key, and
 * Pixel.ModifyColor relies on this so that pixels hold the palette's instance. The
 * GetColorsNotInPalette methods scan RGB values for colours the palette does not contain, without
 * adding them. Dispose clears the dictionary and sets it to null, after which Add and the lookups
 * throw NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Drawing;

namespace UtilityLibrary
{
    public class ImagePalette : IDisposable
    {
        private IDictionary<int, PixelColor> Palette { get; set; }
        public ReadOnlyCollection<PixelColor> Colors
        {
            // Builds a new read-only copy of the values on every call.
            get { return new ReadOnlyCollection<PixelColor>(Palette.Values.ToList()); }
        }

        public ImagePalette()
        {
            Palette = new Dictionary<int, PixelColor>();
        }
      
        public PixelColor Add(Color color)
        {
            return Add(new PixelColor(color));
        }
        /// <summary>
        /// Deduplicates by ARGB. Adding (255,10,20,30) twice stores the first object and returns it
        /// both times, so callers should keep the returned instance.
        /// </summary>
        public PixelColor Add(PixelColor colorToAdd)
        {
            PixelColor paletteColor = colorToAdd;
            var argb = colorToAdd.ToArgb();
            if (Palette.ContainsKey(argb))
            {
                paletteColor = Palette[argb];
            }
            else
            {
                Palette.Add(argb, colorToAdd);
            }
            return paletteColor;
        }
        public bool IsColorInPalette(PixelColor color)
        {
            return Palette.ContainsKey(color.ToArgb() );
        }

        public IList<PixelColor> GetRedSpectrumColorsNotInPalette(int numberOfColors)
        {
            // A start of 254 runs the red loop once, before the loop limit of 255, and that pass
            // hands out red 255.
            return GetColorsNotInPalette(254, 0, 0, numberOfColors);
        }
        /// <summary>
        /// A green start of 254 runs the green loop only once, so every result has green 254 while
        /// red and blue are scanned from 0.
        /// </summary>
        public IList<PixelColor> GetGreenSpectrumColorsNotInPalette(int numberOfColors)
        {
            return GetColorsNotInPalette(0, 254, 0, numberOfColors);
        }
        /// <summary>
        /// A blue start of 254 runs the innermost loop only once, so every result has blue 254
        /// while red and green are scanned from 0.
        /// </summary>
        public IList<PixelColor> GetBlueSpectrumColorsNotInPalette(int numberOfColors)
        {
            return GetColorsNotInPalette(0, 0, 254, numberOfColors);
        }

        /// <summary>
        /// Nested loops run red, then green, then blue innermost, each from its start up to 254. On
        /// an empty palette, (0,0,0,2) returns opaque (0,0,0) and then (0,0,1). Found colours are
        /// not added to the palette, so repeating a call returns the same colours.
        /// </summary>
        public IList<PixelColor> GetColorsNotInPalette(int redStart, int greenStart, int blueStart, int numberOfColors)
        {
            IList<PixelColor> fuschias = new List<PixelColor>();
            for (int red = redStart; red < 255; red++)
            {
                for (int green = greenStart; green < 255; green++)
                {
                    for (var blue = blueStart; blue < 255; blue++)
                    {
                        // This overload is Color.FromArgb(red, green, blue) with alpha 255. A red
                        // start below 254 uses the loop value; the red spectrum's start of 254 gives
                        // red 255, for example green 0 and blue 2 give ARGB (255, 255, 0, 2).
                        var fuschia = new PixelColor(Color.FromArgb(redStart < 254 ? red : 255, green, blue));

                        if (!IsColorInPalette(fuschia))
                        {
                            fuschias.Add(fuschia);
                            // This is an equality test, so a request for zero or a negative number
                            // of colours never returns here and scans the whole range.
                            if (fuschias.Count == numberOfColors)
                            {
                                return fuschias;
                            }
                        }
                    }
                }
            }
            // Reached when the range holds fewer unused colours than requested; the partial list
            // is discarded.
            return null;

        }

        #region IDisposable Members

        public void Dispose()
        {
            if (Palette != null)
            {
                Palette.Clear();
                Palette = null;
            }
        }

        #endregion

        // Compares pixel colors by their channel values.
        public class ColorComparer : IEqualityComparer<PixelColor>
        {
            /// <summary>
            /// Relies on DoColorsMatch, so two nulls compare unequal.
            /// </summary>
            public bool Equals(PixelColor x, PixelColor y)
            {
                return PixelColor.DoColorsMatch( x,y);
            }

            /// <summary>
            /// Hashes the packed ARGB value, which is equal whenever all four channels match, so it
            /// stays consistent with Equals.
            /// </summary>
            public int GetHashCode(PixelColor obj)
            {
                return obj.ToArgb();
            }
        }

    }
}
