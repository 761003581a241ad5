/*
 * Wires a video camera command into the action-configuration interface. The constructor stamps the
 * command with this type's full name, and Editor lazily wraps the command in one control. Once
 * that control exists, ActionObject and Saving defer to it.
 */
using System.ComponentModel;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.VideoActions;

namespace LanneDex.CrossFire.Client.VideoActions
{
	public class VideoCameraAction : IActionConfiguration
	{
		private VideoCameraActionControl _videoCameraCommandControl;
		private VideoCameraCommand _videoCameraCommand = new VideoCameraCommand();

		public VideoCameraAction()
		{
			_videoCameraCommand.ConfigurationType = typeof(VideoCameraAction).FullName;
			ActionObject = _videoCameraCommand;
		}

		#region IActionConfiguration Members

		public System.Windows.Forms.Control Editor
		{
			get
			{
				if (_videoCameraCommand == null)
					return null;

				if (_videoCameraCommandControl == null)
					_videoCameraCommandControl = new VideoCameraActionControl(_videoCameraCommand);
				return _videoCameraCommandControl;
			}
		}

		public string Details
		{
			get
			{
				// Unlike the CCTV version, there is no zero check here, so every ActionType goes
				// through the combo-item class.
				return new VideoCameraCommandComboItem(_videoCameraCommand.ActionType).ToString();
			}
		}

		public IActionExecutor ActionObject
		{
			get
			{
				if (_videoCameraCommandControl == null)
					return _videoCameraCommand;
				else
					return _videoCameraCommandControl.VideoCameraCommand;
			}
			set
			{
				// The as cast yields null for any other type, which then makes Editor return null.
				_videoCameraCommand = value as VideoCameraCommand;
			}
		}

		public bool Saving()
		{
			// With no editor built there is nothing to check, so the result is true; otherwise the
			// control decides.
			return _videoCameraCommandControl == null || _videoCameraCommandControl.Saving();
		}

		#endregion
	}
}
