namespace LanneDex.CrossFire.Common.Interfaces
{
    using System;
    using System.Globalization;
    using System.IO;

    /// <summary>
    /// Names files of a queue kept in a folder.
    /// </summary>
    public static class FileNameHandler
    {
        /// <summary>
        /// Returns basePath followed by a number padded to width with padChar, one above the
        /// highest number already used by a file of that name in the folder, so that files sort
        /// in the order they were made ("...\email0000001", "...\email0000002", ...).
        /// </summary>
        public static string GeneratedPaddedFileName(string basePath, char padChar, int width)
        {
            string folder = Path.GetDirectoryName(basePath);
            string prefix = Path.GetFileName(basePath);
            long highest = 0;
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, prefix + "*"))
                {
                    string suffix = Path.GetFileName(file).Substring(prefix.Length).TrimStart(padChar);
                    long number;
                    if (long.TryParse(suffix, NumberStyles.None, CultureInfo.InvariantCulture, out number) && number > highest)
                    {
                        highest = number;
                    }
                }
            }
            return basePath + (highest + 1).ToString(CultureInfo.InvariantCulture).PadLeft(width, padChar);
        }
    }
}
