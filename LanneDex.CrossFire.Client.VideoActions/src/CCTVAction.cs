/*
 * Binds a CCTV command object to the action-configuration interface. The constructor stamps the
 * command with this type's full name. Editor then lazily builds one control around the command,
 * and once that control exists, ActionObject reads the command back through it. Details turns a
 * nonzero CommandId into a localized label through the combo-item class.
 */
using System;
using System.ComponentModel;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.VideoActions;

namespace LanneDex.CrossFire.Client.VideoActions
{
	public class CCTVAction : IActionConfiguration
	{
		private CCTVActionControl _cctvCommandControl;
		private CCTVCommand _action = new CCTVCommand();

		// The command ids, 1 through 11, in the order the editor lists them.
		public const int PresetCameras = 1;
		public const int PointCamera = 2;
		public const int BroadcastMessage = 3;
		public const int MultipleCameraSwitch = 4;
		public const int PresetMonitors = 5;
		public const int TiltCamera = 6;
		public const int FocusCamera = 7;
		public const int AutoLenzApperture = 8;
		public const int ControlExternalDevice = 9;
		public const int PanTiltStop = 10;
		public const int FocusLenzApperture = 11;

		public CCTVAction()
		{
			// ConfigurationType records which configuration class owns the command, and it is set
			// before the command is handed to the ActionObject setter.
			_action.ConfigurationType = typeof(CCTVAction).FullName;
			// This goes through the setter, which casts back to CCTVCommand, so the field keeps
			// the same object.
			ActionObject = _action;
		}

		#region IActionConfiguration Members

		public System.Windows.Forms.Control Editor
		{
			get
			{
				// The field is null when ActionObject was set to something that is not a
				// CCTVCommand.
				if (_action == null)
					return null;

				// The control is built once and reused, so later calls return the same control
				// bound to the same command.
				if (_cctvCommandControl == null)
					_cctvCommandControl = new CCTVActionControl(_action);

				return _cctvCommandControl;
			}
		}

		public string Details
		{
			get
			{
				// Zero means no command is chosen, which yields an empty string.
				if (_action.CommandId != 0)
					return new CCTVCommanComboItem(_action.CommandId).ToString();

				return String.Empty;
			}
		}

		public IActionExecutor ActionObject
		{
			get
			{
				// Before the editor is requested the field is returned; afterwards, the control's
				// CCTVCommand property is returned instead.
				if (_cctvCommandControl == null)
					return _action;
				else
					return _cctvCommandControl.CCTVCommand;
			}
			set
			{
				_action = value as CCTVCommand;
			}
		}

		public bool Saving()
		{
			// This always returns true and does not check the editor.
			return true;
		}

		#endregion
	}

	class CCTVCommanComboItem
	{
		int _commandId;
		/// <summary>
		/// The labels are read from resources each time an item is created; position i holds the
		/// label for id i + 1.
		/// </summary>
		private string[] _commandsText = new string[] {
			ClientResources.ResourceMgr.GetStringFromResourceId("ActivateAlarm"),
			ClientResources.ResourceMgr.GetStringFromResourceId("CallUpCamera"),
			ClientResources.ResourceMgr.GetStringFromResourceId("CallCameraPreset"),
			ClientResources.ResourceMgr.GetStringFromResourceId("CallUpSalvo"),
			ClientResources.ResourceMgr.GetStringFromResourceId("CallUpSequence"),
			ClientResources.ResourceMgr.GetStringFromResourceId("DeactivateAlarm"),
			ClientResources.ResourceMgr.GetStringFromResourceId("Initialize"),
			ClientResources.ResourceMgr.GetStringFromResourceId("Poll"),
			ClientResources.ResourceMgr.GetStringFromResourceId("SetDateTime"),
			ClientResources.ResourceMgr.GetStringFromResourceId("UnloadSequence"),
			ClientResources.ResourceMgr.GetStringFromResourceId("SetAlarmTitle")};

		public CCTVCommanComboItem(int commandId)
		{
			_commandId = commandId;
		}

		public override string ToString()
		{
			// Ids are 1-based, so id 3 reads index 2; an id outside 1 to 11 falls outside the
			// array and throws.
			return _commandsText[_commandId - 1];
		}

		public int CommandId
		{
			get
			{
				return _commandId;
			}
		}
	}
}
