// Stand-in for Leadtools.RasterImage and Leadtools.RasterImageFormat of the LEADTOOLS imaging
// toolkit (not served by any registry). No image is ever made: the toolkit is never licensed.
namespace Leadtools
{
    public class RasterImage
    {
        private RasterImage()
        {
        }

        public int BitsPerPixel
        {
            get { return 0; }
        }
    }

    public enum RasterImageFormat
    {
        Bmp,
        Jpeg
    }
}
