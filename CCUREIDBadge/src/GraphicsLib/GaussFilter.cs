/*
 * Sharpens a bitmap by unsharp masking. Each of the three colour planes is copied out as floats
 * and blurred with a normalised Gaussian kernel in two one-dimensional passes. Every channel is
 * then moved away from its blurred value by depth times the difference, and a new bitmap is built
 * from the updated pixel array.
 */
using System;
using System.Drawing;

namespace GraphicsLib
{
    /// <summary>
    /// Gaussian blur of a bitmap, and the sharpening (unsharp mask) built on it: each channel is
    /// pushed away from its blurred value by depth.
    /// </summary>
    public class GaussFilter
    {
        /// <summary>A sharpened copy of source; radius is the blur's standard deviation in pixels.</summary>
        public Bitmap Sharpness(Bitmap source, float radius, float depth)
        {
            int w = source.Width, h = source.Height;
            int[] px = ColorAttributes.ReadPixels(source);
            float[][] blurred = new float[3][];
            for (int ch = 0; ch < 3; ch++)
            {
                float[] plane = new float[px.Length];
                for (int i = 0; i < px.Length; i++)
                    plane[i] = (px[i] >> (16 - 8 * ch)) & 0xFF;
                blurred[ch] = Blur(plane, w, h, Math.Abs(radius));
            }
            for (int i = 0; i < px.Length; i++)
            {
                int p = px[i];
                // The top byte is copied through unchanged; only the three lower channels are
                // sharpened.
                int result = (int)(p & 0xFF000000);
                for (int ch = 0; ch < 3; ch++)
                {
                    float v = (p >> (16 - 8 * ch)) & 0xFF;
                    // Worked example: with depth 1, a value of 200 whose blurred value is 180
                    // becomes 200 + 1 × 20 = 220, so edges gain contrast while flat areas, where v
                    // equals the blur, stay as they are.
                    result |= ColorAttributes.Clamp(v + depth * (v - blurred[ch][i])) << (16 - 8 * ch);
                }
                px[i] = result;
            }
            return ColorAttributes.WritePixels(px, w, h);
        }

        // Separable blur: rows, then columns, with the edge pixels repeated.
        private static float[] Blur(float[] plane, int w, int h, float sigma)
        {
            // The kernel reaches three standard deviations on each side and at least one pixel, so
            // sigma 1.5 gives r = 5 and 11 weights.
            int r = Math.Max(1, (int)Math.Ceiling(sigma * 3));
            float[] kernel = new float[2 * r + 1];
            float sum = 0;
            for (int i = -r; i <= r; i++)
                sum += kernel[i + r] = (float)Math.Exp(-(i * i) / (2.0 * sigma * sigma));
            for (int i = 0; i < kernel.Length; i++)
                kernel[i] /= sum;
            float[] tmp = new float[plane.Length], result = new float[plane.Length];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    float acc = 0;
                    for (int k = -r; k <= r; k++)
                        acc += kernel[k + r] * plane[y * w + Math.Min(w - 1, Math.Max(0, x + k))];
                    tmp[y * w + x] = acc;
                }
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    float acc = 0;
                    for (int k = -r; k <= r; k++)
                        acc += kernel[k + r] * tmp[Math.Min(h - 1, Math.Max(0, y + k)) * w + x];
                    result[y * w + x] = acc;
                }
            return result;
        }
    }
}
