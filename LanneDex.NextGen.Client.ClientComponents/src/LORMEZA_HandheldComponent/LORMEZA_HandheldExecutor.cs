using System;
using System.Drawing;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Client.ClientComponents.LORMEZA_HandheldComponent
{
	/// <summary>
	/// Sample context menu executor.
	/// </summary>
	public class LORMEZA_HandheldExecutor : IExecutor
	{
		#region IExecutor Members

		/// <summary>
		/// Component (object on which executor will work).
		/// </summary>
		private IClientComponent _component;

		/// <summary>
		/// Inform if executor is separator on context menu.
		/// </summary>
		public bool Separator
		{
			get { return false; }
		}

		/// <summary>
		/// Display name (on context menu etc.)
		/// </summary>
		public string DisplayName
		{
			get { return "LORMEZA_Handheld Executor"; }
		}

		/// <summary>
		/// Icon displayed on context menu (if exists).
		/// </summary>
		public Icon DisplayIcon
		{
			get { return null; }
		}

		/// <summary>
		/// Component (object on which executor will work).
		/// </summary>
		public IClientComponent ClientComponent
		{
			get { return _component; }
			set { _component = value; }
		}

		/// <summary>
		///  Executor main function with standard event arguments signature
		///  for use as event handler on menu items.
		/// </summary>
		/// <param name="sender">Caller object.</param>
		/// <param name="args">Event arguments.</param>
		public void Execute(object sender, EventArgs args)
		{
			// Both overloads end in the same message box, so a menu click and a direct call behave
			// alike; the return value is dropped here.
			Execute(args);
		}

		/// <summary>
		/// Execute context menu actions.
		/// </summary>
		/// <param name="args">User defined arguments.</param>        
		/// <returns>
		/// null - for pure GUI executors.
		/// Return object references by this executor otherwise.
		/// </returns>
		public object Execute(EventArgs args)
		{
			// Shows a modal box that blocks the console until closed; nothing on the component is
			// read or changed.
			MessageBox.Show("LORMEZA_Handheld Executor!!!");
			return null;
		}

		/// <summary>
		/// Flag indicating if executor should appear within context menu, or not.
		/// </summary>
		public bool ShowOnContextMenu
		{
			get
			{
				// We want executor to be active, when the component has
				// exactly one DBKey (is selected on the list, or is double clicked).
				return (_component.DataObjectKeys != null) && (_component.DataObjectKeys.Count == 1);
			}
		}

		#endregion
	}
}
