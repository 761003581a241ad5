using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using MapConversion;
using Xunit;

namespace MapConversion.Tests
{
    public class MapConversionHelperTests
    {
        // The icon image that SmartIcon hands to the helper: the 48x48 logo saved as an icon.
        private static byte[] IconBytes()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new Icon(SystemIcons.WinLogo, 48, 48).Save(stream);
                return stream.ToArray();
            }
        }

        // The colour of the image's top-left and bottom-right pixels, or empty where they differ.
        private static Color CornerColor(byte[] imageBytes)
        {
            using (MemoryStream stream = new MemoryStream(imageBytes))
            using (Bitmap bitmap = new Bitmap(stream))
            {
                Color corner = bitmap.GetPixel(0, 0);
                return corner == bitmap.GetPixel(bitmap.Width - 1, bitmap.Height - 1) ? corner : Color.Empty;
            }
        }

        [Fact]
        public void EachMarkedIconIsFilledWithItsOwnRedNotOnTheBlankMap()
        {
            string directory = Path.Combine(Path.GetTempPath(), "MapConversionTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            try
            {
                MapConversionHelper helper = new MapConversionHelper(12, "Floor1", directory, 3);

                // The blank map already holds the first two reds that the colour search tries.
                using (Bitmap map = new Bitmap(20, 20))
                {
                    using (Graphics graphics = Graphics.FromImage(map))
                    {
                        graphics.Clear(Color.White);
                    }
                    map.SetPixel(1, 1, Color.FromArgb(255, 0, 0));
                    map.SetPixel(2, 2, Color.FromArgb(255, 0, 1));
                    map.Save(helper.OriginalMapFileAsPNG, ImageFormat.Png);
                }

                byte[] first = helper.MarkIconForConversion(IconBytes(), 7);

                Color firstColor = helper.IconsToColorMap[7];
                Assert.Equal(Color.FromArgb(255, 0, 2).ToArgb(), firstColor.ToArgb());
                Assert.Equal(firstColor.ToArgb(), CornerColor(first).ToArgb());

                // The same icon again is refused and takes no colour.
                Assert.Throws<ArgumentException>(() => helper.MarkIconForConversion(IconBytes(), 7));

                byte[] second = helper.MarkIconForConversion(IconBytes(), 8);
                Assert.Equal(Color.FromArgb(255, 0, 3).ToArgb(), helper.IconsToColorMap[8].ToArgb());
                Assert.Equal(helper.IconsToColorMap[8].ToArgb(), CornerColor(second).ToArgb());
            }
            finally
            {
                Directory.Delete(directory, true);
            }
        }
    }
}
