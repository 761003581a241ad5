/*
 * Provides helpers for a Windows Forms configuration tool: range-checked Int16 parsing, loading a
 * resource manager after setting the UI culture, and locating a localized help file. SetHelpFile
 * narrows from the full culture name to its two-letter language. At each step it calls
 * CheckHelpFile, which probes the executable directory and then the application base directory,
 * before falling back to an unlocalized file.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.IO;
using System.Threading;
using System.Globalization;


namespace CCUREIDConfig
{
    public class MiscRoutines
    {
        /// <summary>
        /// oldVal changes only when the text passes the invariant numeric check and Int16 parsing
        /// within min..max inclusive. For example, "1e3" passes IsNumeric but fails Int16.TryParse.
        /// </summary>
        public bool CheckValidNum(string newStr, ref Int16 oldVal, int min, int max)
        {
            if (IsNumeric(newStr))
            {
                Int16 x;

                if (Int16.TryParse(newStr, out x) && x <= max && x >= min)
                {
                    oldVal = x;

                    return true;
                }
            }

            return false;
        }

        public System.Resources.ResourceManager GetLanguageResource(String name)
        {
            String cultureName = System.Threading.Thread.CurrentThread.CurrentCulture.Name;

            System.Resources.ResourceManager rm = null;

            try
            {
                CultureInfo ci = new CultureInfo(cultureName, false);

                // Copying the current culture into the UI culture makes the resource lookups
                // select matching localized resources.
                System.Threading.Thread.CurrentThread.CurrentUICulture = ci;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CCUREID Config", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // An invalid culture name shows an error box and returns null, so callers must
                // handle a null manager.
                return null;
            }


            try
            {
                rm = new System.Resources.ResourceManager(name, System.Reflection.Assembly.GetExecutingAssembly());
            }
            catch(Exception ex)
            {
                String str = ex.Message;
            }

            return rm;
        }

        public const String HELP_FILE = "CCUREID.chm";


        /// <summary>
        /// NumberStyles.Any accepts signs, exponents, separators and currency symbols.
        /// </summary>
        public static bool IsNumeric(string str)
        {
            double output;
            return Double.TryParse(str, System.Globalization.NumberStyles.Any,
                System.Globalization.NumberFormatInfo.InvariantInfo, out output);
        }

        public static String SetHelpFile(IniFileLib.CCUREIDFilePaths filePaths)
        {
            String lang = Thread.CurrentThread.CurrentCulture.Name;
            String helpFile = "";
            String baseDir = "";

            // For "zh-CN", the "zh-CN" folder is tried first, then "zh"; shorter names skip
            // straight to the unlocalized file.
            if(lang.Length > 4)
            {
                lang = lang.Substring(0, 5); // Chinese has two char
                helpFile = CheckHelpFile(filePaths, lang);

                if (helpFile == "" && (lang.Length > 1))
                {
                    lang = lang.Substring(0, 2);
                    helpFile = CheckHelpFile(filePaths, lang);
                }
            }

            if (helpFile == "")
            {
                helpFile = filePaths.exeDir + HELP_FILE;

                if (!File.Exists(helpFile))
                {
                    helpFile = baseDir + HELP_FILE;
                }
            }

            return helpFile;
        }

        private static String CheckHelpFile(IniFileLib.CCUREIDFilePaths filePaths, String lang)
        {
            String helpFile = "";

            // Returns an empty string when neither directory holds the file.
            helpFile = filePaths.exeDir + lang + "\\" + HELP_FILE;

            if (!File.Exists(helpFile))
            {
                helpFile = AppDomain.CurrentDomain.BaseDirectory + lang + "\\" + HELP_FILE;
                if (!File.Exists(helpFile))
                {
                    helpFile = "";
                }
            }

            return helpFile;
        }
    }

}
