/*
 * A 4 by 4 bitmap is saved as a BMP temp file, ImageHelper converts it into a second temp file,
 * and the test passes when the conversion returns true.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using UtilityLibrary;
using Xunit;

namespace SmallParts.Tests
{
    // 119's image helper: an image file converted to another format on disk.
    public class ImageHelperTests
    {
        [Fact]
        public void ConvertingABitmapFileToJpegReportsSuccess()
        {
            string source = Path.GetTempFileName();
            // GetTempFileName creates an empty file, so the target already exists before the
            // conversion writes to it.
            string target = Path.GetTempFileName();
            try
            {
                using (Bitmap bitmap = new Bitmap(4, 4))
                {
                    bitmap.Save(source, ImageFormat.Bmp);
                }

                // ErrorMessage is the assertion's message, so a failure shows the helper's own
                // reason.
                Assert.True(ImageHelper.ConvertBitmapToJPEG(source, target), ImageHelper.ErrorMessage);
            }
            finally
            {
                File.Delete(source);
                File.Delete(target);
            }
        }
    }
}
