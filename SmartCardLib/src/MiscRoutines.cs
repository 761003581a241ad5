using System;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;

namespace SmartCardLib
{
	/// <summary>
	/// Summary description for MiscRoutines.
	/// </summary>
	public class MiscRoutines
	{
		public const string HELP_FILE = "CCUREID.chm";

		/// <summary>
		/// This routine returns a static reference to the resource manager
		/// for the <param name="name"> that is passed as an argument
		/// </summary>
		/// <param name="name">Name of resource (DLL name) to find</param>
		/// <returns></returns>
		public ResourceManager GetLanguageResource( string name)
		{
			// The UI culture is taken from the thread's formatting culture, so resources follow
			// the regional settings.
			string  uiCulture=Thread.CurrentThread.CurrentCulture.Name;
			ResourceManager rm = null;
			try{
				CultureInfo ci = new CultureInfo( uiCulture, false );
				Thread.CurrentThread.CurrentUICulture = ci;
			}
			catch( Exception e)
			{
				MessageBox.Show( e.Message, "CCUREID SmartCardLib", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// An invalid culture shows a message and returns null. A ResourceManager failure
				// also leaves null, without a message, so callers must check for null.
				return null;
			}
			try
			{
				rm = new ResourceManager( name, Assembly.GetExecutingAssembly());
			}
			catch( Exception e2)
			{
				string s = e2.Message;
			}
			return rm;
		}
	}
}
