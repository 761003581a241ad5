/*
 * Client-side configuration wrapper that pairs a LogVolumeManagementBackup executor with an editor
 * control built on first use. The constructor stamps the executor with this type's full name.
 * Editor builds the control once around whatever executor is held at that moment. Dispose releases
 * the control, so a later Editor call builds a new one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.CrossFire.Client.Actions
{
	public class LogVolumeManagementBackupAction : IActionConfiguration, IDisposable
	{
		private LogVolumeManagementControl _control;

		private string _details;

		private LogVolumeManagementBackup _action = new LogVolumeManagementBackup();

		public Control Editor
		{
			get
			{
				if (_control == null)
				{
					_control = new LogVolumeManagementControl(_action, typeof(LogVolumeManagementBackupAction).FullName);
				}
				return _control;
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
				// A value of any other type leaves the field null, after which Details returns a
				// single space.
				_action = value as LogVolumeManagementBackup;
			}
		}

		public string Details
		{
			get
			{
				_details = " ";
				if (_action != null)
				{
					_details = _action.LogType;
				}
				return _details;
			}
		}

		public LogVolumeManagementBackupAction()
		{
			_action.ConfigurationType = typeof(LogVolumeManagementBackupAction).FullName;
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
