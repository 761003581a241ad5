/*
 * Holds a column number and the pixel recorded as its first match.
 */
using System;

namespace UtilityLibrary
{
    public class ColumnMatch
    {
        public Int16 ColumnNumber { get; set; }
        public Pixel FirstMatchingPixel { get; set; }
    }
}
