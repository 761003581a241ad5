using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.CrossFire.Client.VideoActions
{
	/// <summary>
	/// The editor of the video server command (the configuration type the command names): the server
	/// it is dispatched to, its action type, time sync and frame rate.
	/// </summary>
	public class VideoServerCommand : IActionConfiguration
	{
		private VideoServerCommandControl _videoServerCommandControl;
		private LanneDex.CrossFire.Common.VideoActions.VideoServerCommand _videoServerCommand = new LanneDex.CrossFire.Common.VideoActions.VideoServerCommand();

		public VideoServerCommand()
		{
			_videoServerCommand.ConfigurationType = typeof(VideoServerCommand).FullName;
			ActionObject = _videoServerCommand;
		}

		#region IActionConfiguration Members

		public System.Windows.Forms.Control Editor
		{
			get
			{
				if (_videoServerCommand == null)
					return null;

				if (_videoServerCommandControl == null)
					_videoServerCommandControl = new VideoServerCommandControl(_videoServerCommand);
				return _videoServerCommandControl;
			}
		}

		/// <summary>
		/// The server the command goes to, as the selection lists name it; empty until one is chosen.
		/// </summary>
		public string Details
		{
			get
			{
				LanneDex.CrossFire.Common.VideoActions.VideoServerCommand command = ActionObject as LanneDex.CrossFire.Common.VideoActions.VideoServerCommand;
				if (command == null || command.ServerObjectKey == null || command.ServerObjectID == 0)
					return string.Empty;

				object server = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(command.ServerObjectKey, false);
				return server == null ? string.Empty : server.ToString();
			}
		}

		public IActionExecutor ActionObject
		{
			get
			{
				// As the camera action: the stored command until the editor is open, then the panel's.
				if (_videoServerCommandControl == null)
					return _videoServerCommand;
				else
					return _videoServerCommandControl.VideoServerCommand;
			}
			set
			{
				_videoServerCommand = value as LanneDex.CrossFire.Common.VideoActions.VideoServerCommand;
			}
		}

		public bool Saving()
		{
			return _videoServerCommandControl == null || _videoServerCommandControl.Saving();
		}

		#endregion
	}
}
