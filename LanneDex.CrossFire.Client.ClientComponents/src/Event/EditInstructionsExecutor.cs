/*
 * Supplies a menu executor labelled by the EditInstructions resource, kept off the context menu
 * with no separator or icon; its event-handler overload forwards to Execute(EventArgs), which
 * returns null.
 */
using System;

using LanneDex.CrossFire.Client.Core;
using System.Drawing;

namespace LanneDex.CrossFire.Client.ClientComponents.Event {
	public class EditInstructionsExecutor : IExecutor {
		/// <summary>
		/// The full type name serves as the menu identifier, so it differs between executor
		/// classes.
		/// </summary>
		public static readonly string MENU_ID = typeof(EditInstructionsExecutor).FullName;

		#region IExecutor Members

		public string DisplayName {
			get { return Properties.Resources.EditInstructions; }
		}

		public Icon DisplayIcon {
			get { return null; }
		}

		public bool ShowOnContextMenu {
			get { return false; }
		}

		public bool Separator {
			get { return false; }
		}

		private IClientComponent _component;
		public IClientComponent ClientComponent {
			get { return _component; }
			set { _component = value; }
		}

		public void Execute(Object sender, EventArgs args) {
			this.Execute(args);
		}

		public Object Execute(EventArgs args) {
			return null;
		}

		#endregion
	}
}
