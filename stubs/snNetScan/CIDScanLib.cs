// Stand-in for the ID scanner SDK's helper library CIDScanLib (licence, constants, utilities and
// data matching), which is not here. It makes no licence key: CSSNCore.license is empty, which
// the SDK's InitLibrary refuses. The matching helpers do their work for real.
using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace CIDScanLib
{
    public static class CSSNCore
    {
        public static readonly string license = string.Empty;
    }

    public static class CSSNConstants
    {
        public enum SMARTSOURCES { EXSOURCE_ARTEC = 1 }

        public enum TSNScanDuplex { sdMain }

        public enum TSNScanResolution { sr600 = 600 }

        public enum TSNDataFormat { dfNone }

        public enum TImage { imFront, imRear }

        public enum TMagStripeInfo { miRead = 1 }

        public enum TState { stDelaware = 1, stOklahoma }

        /// <summary>
        /// The stand-in knows no scanner models, so every type is "None", no scanner attached.
        /// </summary>
        public static string GetScannerNameByType(short scannerType)
        {
            return "None";
        }
    }

    public static class CSSNUtilities
    {
        /// <summary>
        /// The region numbers are the SDK's own; without it no name maps to one.
        /// </summary>
        public static int GetRegionIntValue(string regionName)
        {
            return -1;
        }

        /// <summary>
        /// Makes an image from a base64 image buffer as the image calls give it.
        /// </summary>
        public static Image _GetImageFromBuffer(string buffer)
        {
            return Image.FromStream(new MemoryStream(Convert.FromBase64String(buffer)));
        }
    }

    public static class CSSNDataMatching
    {
        /// <summary>
        /// Upper-cases the text and keeps only its letters and digits, so that "O'Neil-Smith"
        /// and "ONEIL SMITH" compare equal.
        /// </summary>
        public static string FormatString(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text.ToUpperInvariant())
            {
                if (char.IsLetterOrDigit(c))
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// How far two texts agree, from 0 to 100: 100 less the share of the longer text's
        /// characters that must be changed, inserted or deleted to turn one into the other.
        /// </summary>
        public static int calculateMatch(string first, string second)
        {
            int longer = Math.Max(first.Length, second.Length);
            if (longer == 0)
                return 100;
            int[] previous = new int[second.Length + 1];
            int[] current = new int[second.Length + 1];
            for (int j = 0; j <= second.Length; j++)
                previous[j] = j;
            for (int i = 1; i <= first.Length; i++)
            {
                current[0] = i;
                for (int j = 1; j <= second.Length; j++)
                {
                    int change = previous[j - 1] + (first[i - 1] == second[j - 1] ? 0 : 1);
                    current[j] = Math.Min(change, Math.Min(previous[j], current[j - 1]) + 1);
                }
                int[] swap = previous;
                previous = current;
                current = swap;
            }
            return 100 - previous[second.Length] * 100 / longer;
        }
    }
}
