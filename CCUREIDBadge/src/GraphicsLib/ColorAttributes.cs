using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace GraphicsLib
{
    /// <summary>
    /// Builds one 5x5 colour matrix (row vector [r g b a 1] times the matrix, as GDI+ takes it) out of
    /// the image effects of a badge picture: each effect is multiplied onto the matrix in the order it
    /// is set, so the picture is drawn through it once. Also converts a bitmap between RGB and YUV
    /// (Y in red, U and V in green and blue around 128) for filters that work on the luminance.
    /// </summary>
    public class ColorAttributes
    {
        private const float LumR = 0.299f, LumG = 0.587f, LumB = 0.114f;

        public float[][] m_matrix;

        public ColorAttributes()
        {
            Init();
        }

        /// <summary>Starts again from the identity matrix.</summary>
        public void Init()
        {
            m_matrix = Identity();
        }

        /// <summary>Blends the colours towards their grey by amount (0 none, 1 fully grey).</summary>
        public void GrayScale(float amount)
        {
            float[][] m = Identity();
            float[] lum = { LumR, LumG, LumB };
            for (int row = 0; row < 3; row++)
                for (int col = 0; col < 3; col++)
                    m[row][col] = (row == col ? 1 - amount : 0) + amount * lum[row];
            Multiply(m);
        }

        /// <summary>Scales the alpha channel by opacity (1 opaque, 0 invisible).</summary>
        public void Transparency(float opacity)
        {
            float[][] m = Identity();
            m[3][3] = opacity;
            Multiply(m);
        }

        /// <summary>Adds amount (a fraction of full scale, may be negative) to each colour.</summary>
        public void Brightness(float amount)
        {
            RGB(amount, amount, amount);
        }

        /// <summary>Scales the colours around mid grey by factor (1 leaves them as they are).</summary>
        public void Contrast(float factor)
        {
            float[][] m = Identity();
            float offset = 0.5f * (1 - factor);
            for (int i = 0; i < 3; i++)
            {
                m[i][i] = factor;
                m[4][i] = offset;
            }
            Multiply(m);
        }

        /// <summary>Scales the colours away from their grey by factor (0 grey, 1 as they are).</summary>
        public void Saturation(float factor)
        {
            float[][] m = Identity();
            float[] lum = { LumR, LumG, LumB };
            for (int row = 0; row < 3; row++)
                for (int col = 0; col < 3; col++)
                    m[row][col] = (1 - factor) * lum[row] + (row == col ? factor : 0);
            Multiply(m);
        }

        /// <summary>Adds a shift (fractions of full scale) to each channel.</summary>
        public void RGB(float red, float green, float blue)
        {
            float[][] m = Identity();
            m[4][0] = red;
            m[4][1] = green;
            m[4][2] = blue;
            Multiply(m);
        }

        /// <summary>Turns the colours round the grey axis by degrees; 0 leaves them as they are.</summary>
        public void Hue(float degrees)
        {
            if (degrees == 0.0f)
                return;
            double a = degrees * Math.PI / 180.0;
            float c = (float)Math.Cos(a), s = (float)Math.Sin(a);
            float[][] m = Identity();
            // Rotation about the grey axis, weighted by luminance so the brightness is kept.
            m[0][0] = LumR + c * (1 - LumR) + s * (-LumR);
            m[1][0] = LumG + c * (-LumG) + s * (-LumG);
            m[2][0] = LumB + c * (-LumB) + s * (1 - LumB);
            m[0][1] = LumR + c * (-LumR) + s * 0.143f;
            m[1][1] = LumG + c * (1 - LumG) + s * 0.140f;
            m[2][1] = LumB + c * (-LumB) + s * -0.283f;
            m[0][2] = LumR + c * (-LumR) + s * (-(1 - LumR));
            m[1][2] = LumG + c * (-LumG) + s * LumG;
            m[2][2] = LumB + c * (1 - LumB) + s * LumB;
            Multiply(m);
        }

        /// <summary>Replaces the bitmap by its YUV form.</summary>
        public void RgbToYuv(ref Bitmap bMap)
        {
            bMap = Convert(bMap, true);
        }

        /// <summary>Replaces a bitmap in YUV form by its RGB form.</summary>
        public void YuvToRgb(ref Bitmap bMap)
        {
            bMap = Convert(bMap, false);
        }

        private static Bitmap Convert(Bitmap source, bool toYuv)
        {
            int[] px = ReadPixels(source);
            for (int i = 0; i < px.Length; i++)
            {
                int p = px[i];
                float x = (p >> 16) & 0xFF, y = (p >> 8) & 0xFF, z = p & 0xFF;
                float o1, o2, o3;
                if (toYuv)
                {
                    o1 = LumR * x + LumG * y + LumB * z;
                    o2 = 128 + 0.492f * (z - o1);
                    o3 = 128 + 0.877f * (x - o1);
                }
                else
                {
                    float u = y - 128, v = z - 128;
                    o1 = x + 1.140f * v;
                    o2 = x - 0.395f * u - 0.581f * v;
                    o3 = x + 2.032f * u;
                }
                px[i] = (int)(p & 0xFF000000) | (Clamp(o1) << 16) | (Clamp(o2) << 8) | Clamp(o3);
            }
            return WritePixels(px, source.Width, source.Height);
        }

        internal static int Clamp(float v)
        {
            return v < 0 ? 0 : v > 255 ? 255 : (int)(v + 0.5f);
        }

        /// <summary>The bitmap's pixels as 32 bit ARGB, row after row.</summary>
        internal static int[] ReadPixels(Bitmap source)
        {
            using (Bitmap argb = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(argb))
                    g.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height));
                BitmapData data = argb.LockBits(new Rectangle(0, 0, argb.Width, argb.Height),
                    ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                int[] px = new int[argb.Width * argb.Height];
                for (int row = 0; row < argb.Height; row++)
                    Marshal.Copy(data.Scan0 + row * data.Stride, px, row * argb.Width, argb.Width);
                argb.UnlockBits(data);
                return px;
            }
        }

        /// <summary>A new 32 bit ARGB bitmap holding the pixels.</summary>
        internal static Bitmap WritePixels(int[] px, int width, int height)
        {
            Bitmap result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData data = result.LockBits(new Rectangle(0, 0, width, height),
                ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int row = 0; row < height; row++)
                Marshal.Copy(px, row * width, data.Scan0 + row * data.Stride, width);
            result.UnlockBits(data);
            return result;
        }

        private static float[][] Identity()
        {
            float[][] m = new float[5][];
            for (int i = 0; i < 5; i++)
            {
                m[i] = new float[5];
                m[i][i] = 1;
            }
            return m;
        }

        // m_matrix = m_matrix x next: the effect set now is applied after those set before.
        private void Multiply(float[][] next)
        {
            float[][] r = new float[5][];
            for (int i = 0; i < 5; i++)
            {
                r[i] = new float[5];
                for (int j = 0; j < 5; j++)
                    for (int k = 0; k < 5; k++)
                        r[i][j] += m_matrix[i][k] * next[k][j];
            }
            m_matrix = r;
        }
    }
}
