/*
 * Configuration wrapper for an action that removes report results, built around a
 * RemoveReportResultCommand that has no settings. The constructor stamps the command with this
 * type's full name. Details is always empty and Saving always succeeds. The editor is a blank
 * placeholder Control that is created on first access and released by Dispose.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.CrossFire.Client.Actions
{
	public class RemoveReportResultAction : IActionConfiguration, IDisposable
	{
		private Control _control;

		private RemoveReportResultCommand _action = new RemoveReportResultCommand();

		public Control Editor
		{
			get
			{
				if (_control == null)
				{
					_control = new Control();
				}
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

		public IActionExecutor ActionObject
		{
			get
			{
				return _action;
			}
			set
			{
				_action = value as RemoveReportResultCommand;
			}
		}

		public RemoveReportResultAction()
		{
			_action.ConfigurationType = typeof(RemoveReportResultAction).FullName;
			ActionObject = _action;
		}

		public bool Saving()
		{
			return true;
		}

		public void Dispose()
		{
			if (_control != null)
			{
				_control.Dispose();
			}
			_control = null;
			GC.SuppressFinalize(this);
		}
	}
}
