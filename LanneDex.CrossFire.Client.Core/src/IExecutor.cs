using System;
using System.Drawing;

namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// Defines a client context executor for handling messages from the server of a user action.
    /// </summary>
    public interface IExecutor
    {
       #region Menu Interface
		/// <summary>
		/// Gets the display name.
		/// </summary>
		/// <value>The display name.</value>
		string DisplayName { get; }

		/// <summary>
		/// Gets the display icon.
		/// </summary>
		/// <value>The display icon.</value>
		Icon DisplayIcon { get; }

		/// <summary>
		/// Should the verb be shown on the context menu, or should it only be exposed via its hidden verb name?
		/// </summary>
		/// <value><c>true</c> if [show on context menu]; otherwise, <c>false</c>.</value>
		bool ShowOnContextMenu { get; }

		/// <summary>
		/// We wish this executor to follow a separator definition before?
		/// </summary>
		/// <value><c>true</c> if seperator; otherwise, <c>false</c>.</value>
		bool Separator { get; }
        #endregion

		/// <summary>
		/// Gets or sets the client component.
		/// </summary>
		/// <value>The client component.</value>
		IClientComponent ClientComponent { get; set; }

		/// <summary>
		/// Executes the specified sender.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The args.</param>
		void Execute(object sender, EventArgs args);

		/// <summary>
		/// Executes the specified args.
		/// </summary>
		/// <param name="args">The args.</param>
		/// <returns></returns>
		object Execute(EventArgs args);
    }
}
