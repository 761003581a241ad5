using LanneDex.CrossFire.Common.VideoObjectDefinitions;

namespace LanneDex.CrossFire.Client.VideoActions
{
    /// <summary>
    /// An item of the camera action list: shows the action's text and carries its CameraActionType.
    /// The editor finds the chosen action by comparing this text with its own list, so the texts
    /// are the same resources, in CameraActionType order.
    /// </summary>
    internal class VideoCameraCommandComboItem
    {
        private CameraActionType _commandId;

        private string[] _commandsText =
            {
                Properties.Resources.RecordCamera,
                Properties.Resources.CameraPresetCommand,
                Properties.Resources.CameraPatternCommand,
                Properties.Resources.SoftTrigger
            };

        public VideoCameraCommandComboItem(CameraActionType commandId)
        {
            _commandId = commandId;
        }

        public override string ToString()
        {
            return _commandsText[(int)_commandId];
        }

        public CameraActionType CommandId
        {
            get
            {
                return _commandId;
            }
        }
    }
}
