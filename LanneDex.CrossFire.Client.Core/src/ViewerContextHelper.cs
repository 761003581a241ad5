using System;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// Helper class using for handling <see cref="ISelectedObjectContext"/> objects during control activation.
	/// Hooks to <see cref="Control.GotFocus"/>, <see cref="Control.Enter"/> and <see cref="Control.VisibleChanged"/> of a parent control
	/// also all children of the parent and reacts by activating the <see cref="ISelectedObjectContext"/> and calling the delegate.
	/// </summary>
	public class ViewerContextHelper
	{
		private EventHandler _handler;
		private ISelectedObjectContext _viewerContext;

		/// <summary>
		/// Initializes a new instance of the <see cref="ViewerContextHelper"/> class.
		/// </summary>
		/// <param name="viewerControl">The viewer control.</param>
		private ViewerContextHelper(Control viewerControl)
		{
			// Children added later get only GotFocus, not Enter, and their own descendants are not
			// hooked.
			viewerControl.ControlAdded += new ControlEventHandler(OnControlAdded);
			viewerControl.ControlRemoved += new ControlEventHandler(OnControlRemoved);
			viewerControl.HandleDestroyed += new EventHandler(OnHandleDestroyed);
			viewerControl.VisibleChanged += new EventHandler(viewerControl_VisibleChanged);
			AttachHandler(viewerControl);
		}

		private void AttachHandler(Control control)
		{
			control.GotFocus += new EventHandler(OnActivated);
			control.Enter += new EventHandler(OnActivated);
			foreach (Control childControl in control.Controls)
			{
				AttachHandler(childControl);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ViewerContextHelper"/> class.
		/// </summary>
		/// <param name="viewerControl">The viewer control.</param>
		/// <param name="OnContextActivated">The <see cref="EventHandler"/> to call when a context is activated.</param>
		public ViewerContextHelper(Control viewerControl, EventHandler OnContextActivated) : this(viewerControl)
		{
			this._handler = OnContextActivated;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ViewerContextHelper"/> class.
		/// </summary>
		/// <param name="viewerControl">The viewer control.</param>
		/// <param name="OnContextActivated">The <see cref="EventHandler"/> to call when a context is activated.</param>
		/// <param name="viewerContext">The <see cref="ISelectedObjectContext"/> to activate. A <see cref="ISelectedObjectContext.CloneContext"/> method will be called on the provided instance so the original reference <b>will not</b> be stored. This parameter is optional.</param>
		[System.CLSCompliant(false)]
		public ViewerContextHelper(Control viewerControl, EventHandler OnContextActivated, ISelectedObjectContext viewerContext) : this(viewerControl, OnContextActivated)
		{
			// Stores a clone, so later changes to the caller's context do not affect this helper.
			this._viewerContext = SelectedObjectContext.CloneContext(viewerContext);
		}

		private void OnActivated(object sender, EventArgs args)
		{
			// Without a context nothing is activated, but the handler is still called.
			if (this._viewerContext != null)
			{
				ContextManager.ActivateContext(this._viewerContext);
			}

			if (this._handler != null)
			{
				// Passes the context itself as the event args when it derives from EventArgs,
				// otherwise the original args.
				this._handler(sender, this._viewerContext as EventArgs ?? args);
			}
		}

		private void OnHandleDestroyed(object sender, EventArgs e)
		{
			// Clearing the handler stops callbacks after the handle is gone; event subscriptions
			// on the controls are left in place.
			this._handler = null;
			if (this._viewerContext != null)
			{
				ContextManager.RemoveContext(this._viewerContext);
			}
		}

		private void viewerControl_VisibleChanged(object sender, EventArgs e)
		{
			// Showing the viewer counts as activation; hiding it does nothing.
			if ((sender as Control).Visible)
			{
				OnActivated(sender, e);
			}
		}

		private void OnControlAdded(object sender, ControlEventArgs e)
		{
			e.Control.GotFocus += new EventHandler(OnActivated);
		}

		private void OnControlRemoved(object sender, ControlEventArgs e)
		{
			// A new delegate for the same method and target removes the matching subscription.
			e.Control.GotFocus -= new EventHandler(OnActivated);
		}
	}
}
