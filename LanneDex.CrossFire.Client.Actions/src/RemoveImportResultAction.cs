/*
 * Configuration for removing import results, shaped like the expired-clearance one but recording
 * this class as the command's configuration type; Dispose also releases the editor control if one
 * was created.
 */
using SH = LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using System.Windows.Forms;
using System;

namespace LanneDex.CrossFire.Client.Actions
{
	public class RemoveImportResultAction : IActionConfiguration, IDisposable
	{

		public RemoveImportResultAction()
		{
			// The field initializer has already created the command before this body runs, so it
			// is non-null here.
			_action.ConfigurationType = typeof(RemoveImportResultAction).FullName;			
			ActionObject =  _action;
		}

		private Control _control;
		public Control Editor
		{
			get
			{
				if(_control == null)
					_control = new System.Windows.Forms.Control();
				return _control;
			}
		}
		public string Details
		{
			get
			{
				return "";
			}
		}

		private SH.RemoveImportResultCommand _action =
			new SH.RemoveImportResultCommand();
		public IActionExecutor ActionObject
		{
			get
			{
				return _action;
			}
			set
			{
				_action = value as SH.RemoveImportResultCommand;
			}
		}
		public bool Saving()
		{
			return true;
		}

		#region IDisposable Members

		public void Dispose()
		{
			if(_control != null)
				_control.Dispose();
			// Clearing the field means a later Editor read builds a new control instead of
			// returning the disposed one.
			_control = null;
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
