using System;
using System.Collections.Generic;
using System.Drawing;

namespace GraphicsLib
{
    /// <summary>
    /// Finds a picture's background as the region joined to its edges whose colour lies within a
    /// tolerance of the background colour, and paints that region with another colour. Unlike a
    /// plain colour key, pixels of the background colour inside the subject are kept.
    /// </summary>
    public class EdgeDetector
    {
        private readonly int _tolerance;
        private readonly Color _background;

        public EdgeDetector(int tolerance, Color background)
        {
            _tolerance = tolerance;
            _background = background;
        }

        /// <summary>
        /// Paints the background region with newColor. With hardEdge false the subject's outline is
        /// softened by blending its border pixels half with newColor; with hardEdge true every
        /// replaced pixel holds exactly newColor (as a later exact colour key needs).
        /// </summary>
        public void ReplaceBackground(ref Bitmap bMap, Color newColor, bool hardEdge)
        {
            int w = bMap.Width, h = bMap.Height;
            int[] px = ColorAttributes.ReadPixels(bMap);
            bool[] isBackground = new bool[px.Length];
            Queue<int> todo = new Queue<int>();
            for (int x = 0; x < w; x++)
            {
                Seed(px, isBackground, todo, x);
                Seed(px, isBackground, todo, (h - 1) * w + x);
            }
            for (int y = 0; y < h; y++)
            {
                Seed(px, isBackground, todo, y * w);
                Seed(px, isBackground, todo, y * w + w - 1);
            }
            while (todo.Count > 0)
            {
                int i = todo.Dequeue();
                int x = i % w, y = i / w;
                if (x > 0) Seed(px, isBackground, todo, i - 1);
                if (x < w - 1) Seed(px, isBackground, todo, i + 1);
                if (y > 0) Seed(px, isBackground, todo, i - w);
                if (y < h - 1) Seed(px, isBackground, todo, i + w);
            }
            int fill = newColor.ToArgb();
            int[] result = (int[])px.Clone();
            for (int i = 0; i < px.Length; i++)
            {
                if (isBackground[i])
                    result[i] = fill;
                else if (!hardEdge && TouchesBackground(isBackground, i, w, h))
                    result[i] = Blend(px[i], fill);
            }
            bMap.Dispose();
            bMap = ColorAttributes.WritePixels(result, w, h);
        }

        private void Seed(int[] px, bool[] isBackground, Queue<int> todo, int i)
        {
            if (isBackground[i])
                return;
            Color c = Color.FromArgb(px[i]);
            if (Math.Abs(c.R - _background.R) <= _tolerance && Math.Abs(c.G - _background.G) <= _tolerance
                && Math.Abs(c.B - _background.B) <= _tolerance)
            {
                isBackground[i] = true;
                todo.Enqueue(i);
            }
        }

        private static bool TouchesBackground(bool[] isBackground, int i, int w, int h)
        {
            int x = i % w, y = i / w;
            return (x > 0 && isBackground[i - 1]) || (x < w - 1 && isBackground[i + 1])
                || (y > 0 && isBackground[i - w]) || (y < h - 1 && isBackground[i + w]);
        }

        private static int Blend(int a, int b)
        {
            int result = 0;
            for (int shift = 0; shift < 32; shift += 8)
                result |= ((((a >> shift) & 0xFF) + ((b >> shift) & 0xFF)) / 2) << shift;
            return result;
        }
    }
}
