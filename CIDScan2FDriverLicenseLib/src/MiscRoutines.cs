using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace CIDScan2FDriverLicenseLib
{
    /// <summary>
    /// Finds this library's language resources, as the badging libraries' routines of the same
    /// name do.
    /// </summary>
    public class MiscRoutines
    {
        /// <summary>
        /// Sets the UI culture from the current culture and returns the resource manager for the
        /// resource <paramref name="name"/> of this assembly; null when the culture is invalid.
        /// </summary>
        public ResourceManager GetLanguageResource(string name)
        {
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CIDScan2FDriverLicenseLib", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return new ResourceManager(name, Assembly.GetExecutingAssembly());
        }
    }
}
