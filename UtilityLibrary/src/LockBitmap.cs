/*
 * Keeps the pixels in a managed byte array between LockBits and UnlockBits, so LockBits must come
 * first (bitmapData and pixels are unset before it), and SetPixel changes reach the bitmap only
 * when UnlockBits copies them back.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace UtilityLibrary
{
    /// <summary>
    /// Fast pixel access to a Bitmap: LockBits copies the pixels out as 32 bpp ARGB, GetPixel and
    /// SetPixel work on that copy, and UnlockBits writes it back into the bitmap.
    /// </summary>
    public class LockBitmap
    {
        private readonly Bitmap source;
        private BitmapData bitmapData;
        private byte[] pixels;

        public LockBitmap(Bitmap source)
        {
            this.source = source;
        }

        public void LockBits()
        {
            bitmapData = source.LockBits(new Rectangle(0, 0, source.Width, source.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            // The buffer takes Stride bytes per row, padding included, so the row offsets used in
            // IndexOf match the locked memory.
            pixels = new byte[bitmapData.Stride * bitmapData.Height];
            Marshal.Copy(bitmapData.Scan0, pixels, 0, pixels.Length);
        }

        public void UnlockBits()
        {
            // Without this copy back, every SetPixel change since LockBits is lost.
            Marshal.Copy(pixels, 0, bitmapData.Scan0, pixels.Length);
            source.UnlockBits(bitmapData);
        }

        public Color GetPixel(int x, int y)
        {
            int i = IndexOf(x, y);
            // In memory each 32 bpp ARGB pixel lies as B, G, R, A, so alpha is at i + 3 and blue
            // at i.
            return Color.FromArgb(pixels[i + 3], pixels[i + 2], pixels[i + 1], pixels[i]);
        }

        public void SetPixel(int x, int y, byte a, byte r, byte g, byte b)
        {
            int i = IndexOf(x, y);
            pixels[i] = b;
            pixels[i + 1] = g;
            pixels[i + 2] = r;
            pixels[i + 3] = a;
        }

        private int IndexOf(int x, int y)
        {
            if (x < 0 || x >= bitmapData.Width || y < 0 || y >= bitmapData.Height)
            {
                throw new ArgumentOutOfRangeException(x < 0 || x >= bitmapData.Width ? "x" : "y");
            }
            // With Stride 40, the pixel at x = 2, y = 3 starts at 3 * 40 + 2 * 4 = 128, and its
            // bytes are 128 to 131.
            return y * bitmapData.Stride + x * 4;
        }
    }
}
