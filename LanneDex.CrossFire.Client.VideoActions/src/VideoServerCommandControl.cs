using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Client.VideoActions.Properties;
using SelectionControl = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl;
using Command = LanneDex.CrossFire.Common.VideoActions.VideoServerCommand;

namespace LanneDex.CrossFire.Client.VideoActions
{
	/// <summary>
	/// The panel of the video server command: the server picked among the video servers that are no
	/// template (as the camera action picks its server), and the command's action type, time sync and
	/// frame rate.
	/// </summary>
	public class VideoServerCommandControl : UserControl
	{
		private readonly Command _command;
		private readonly SelectionControl _serverSelectionControl = new SelectionControl();
		private readonly NumericUpDown _actionTypeNUpDown = new NumericUpDown();
		private readonly NumericUpDown _timeSyncNUpDown = new NumericUpDown();
		private readonly NumericUpDown _frameRateNUpDown = new NumericUpDown();

		public VideoServerCommandControl(Command command)
		{
			_command = command;
			AddRow(0, Resources.VideoServerLabel, _serverSelectionControl);
			AddRow(1, Resources.ServerActionTypeLabel, _actionTypeNUpDown);
			AddRow(2, Resources.TimeSyncLabel, _timeSyncNUpDown);
			AddRow(3, Resources.FrameRateLabel, _frameRateNUpDown);

			_serverSelectionControl.SetCollectionArgs(new object[] { false });
			_serverSelectionControl.WhereClause = "Template = ?";
			_serverSelectionControl.MultiSelect = false;
			_serverSelectionControl.EnableGroupButton = false;
			_serverSelectionControl.Value = command.ServerObjectKey ?? new ObjectKey(typeof(VideoServer), command.ServerObjectID);
			foreach (NumericUpDown number in new[] { _actionTypeNUpDown, _timeSyncNUpDown, _frameRateNUpDown })
			{
				number.Minimum = 0;
				number.Maximum = int.MaxValue;
			}
			_actionTypeNUpDown.Value = command.ActinType;
			_timeSyncNUpDown.Value = command.TimeSync;
			_frameRateNUpDown.Value = command.FrameRate;
		}

		private void AddRow(int row, string text, Control editor)
		{
			Label label = new Label();
			label.Text = text;
			label.SetBounds(8, 12 + row * 30, 120, 22);
			editor.SetBounds(136, 10 + row * 30, 200, 22);
			Controls.Add(label);
			Controls.Add(editor);
		}

		/// <summary>
		/// A new command from the panel's values, of the same configuration type as the stored one.
		/// </summary>
		public Command VideoServerCommand
		{
			get
			{
				Command command = new Command();
				command.ConfigurationType = _command.ConfigurationType;
				ObjectKey server = _serverSelectionControl.Value as ObjectKey;
				if (server != null)
				{
					command.ServerObjectKey = server;
					command.ServerObjectID = (int)server.Values[0];
				}
				command.ActinType = (int)_actionTypeNUpDown.Value;
				command.TimeSync = (int)_timeSyncNUpDown.Value;
				command.FrameRate = (int)_frameRateNUpDown.Value;
				return command;
			}
		}

		/// <summary>
		/// As the camera action: no server chosen shows why and throws, which keeps the panel open.
		/// </summary>
		public bool Saving()
		{
			if (string.IsNullOrEmpty(_serverSelectionControl.Text))
			{
				MessageBoxOptions rightToLeft = (RightToLeft == RightToLeft.Yes) ? (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) : 0;
				Exception exception = new Exception(Resources.NoServerSelectedInCameraAction);
				MessageBox.Show(exception.Message, Resources.CameraActionErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, rightToLeft);
				throw exception;
			}
			return true;
		}
	}
}
