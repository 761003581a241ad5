using System;

namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// Defines control actions that are called by the main framework.
	/// </summary>
	public interface IClientComponentControlActions
	{
		/// <summary>
		/// Implement for Find and Replace functionality of component controll.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		void SearchAndReplace(object sender, EventArgs args);
	}
}
