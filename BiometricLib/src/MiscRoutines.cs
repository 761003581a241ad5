using System;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Globalization;
using System.Reflection;

namespace BiometricLib
{
    public class MiscRoutines
    {
        public const string HELP_FILE = "CCUREID.chm";
        public ResourceManager GetLanguageResource(string name)
        {
            // The thread's formatting culture is read here and copied into the UI culture below,
            // so resource lookups follow the regional settings rather than the display language.
            string currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            ResourceManager Resource = null;

            // set the current UI culture to match the OS or regional CulturInfo
            try
            {
                CultureInfo ci = new CultureInfo(currentCulture, false);
                Thread.CurrentThread.CurrentUICulture = ci;      // use the language of the OS/ReginalSettings
            }
            catch (Exception ex)
            {
                // A bad culture name is reported to the user and the method returns null, so
                // callers must check for null.
                MessageBox.Show(ex.Message, "CCUREID SmartCard Lib", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // load the Resource Manager to get the strings for the current UI culture
            try
            {
                Resource = new ResourceManager(name, Assembly.GetExecutingAssembly());
            }
            catch (Exception ex)
            {
               // Failure to create the manager is swallowed, so null can also come back from this
               // path.
               string xE = ex.Message;
            }

            return Resource;
        }
    }
}
