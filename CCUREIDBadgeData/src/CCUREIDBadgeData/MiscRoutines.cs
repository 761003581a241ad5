//The CCUREIDBadgeData.dll file is used to host the badging related functions/modules.
namespace CCUREIDBadgeData
{
    using System;
    using System.Security.Principal;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using System.Resources;
    using System.Reflection;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;

    internal class MiscRoutines
    {
        /// <summary>
        /// Sets the calling thread's UI culture to English, then creates a ResourceManager for base
        /// name `name` in this assembly. Returns null if either step throws.
        /// </summary>
        public ResourceManager GetLanguageResource(string name)
        {
            String CultureName = "";
            ResourceManager objResource = null;

            if (CultureName == "")
            {
                CultureName = "en"; //ENGLISH AS DEFAULT
            }
            // CultureName is "en" on every path, so resource lookups always use English.
            CultureName = "en";

            try
            {
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(CultureName, false);
                // Only the current thread's UI culture changes, and that culture drives the
                // ResourceManager's lookups.
                System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
            }
            catch (System.Exception ec)
            {
                // Shows the error in a dialog and returns null, so callers must handle a null
                // result.
                MessageBox.Show(ec.Message);
                return null;
            }

            try
            {
                objResource = new ResourceManager(name, System.Reflection.Assembly.GetExecutingAssembly());
            }
            catch (System.Exception e)
            {
                // The message is stored but not used, so a failed construction returns null
                // without any notice.
                String str = e.Message;
            }

            return objResource;
        }
    }
}
