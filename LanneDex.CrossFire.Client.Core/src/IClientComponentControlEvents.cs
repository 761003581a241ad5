using System;

namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// Defines control events that are raised.
	/// </summary>
	public interface IClientComponentControlEvents
	{
        /// <summary>
        /// Event handler for Saving.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void Saving(object sender, SaveObjectEventArgs args);

		/// <summary>
		/// Event handler for Saved.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		void Saved(object sender, SaveObjectEventArgs args);

		/// <summary>
		/// Event handler for Cancel button being clicked this is only fired if no changes have been made.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		void Canceled(object sender, EventArgs args);
	}
}
