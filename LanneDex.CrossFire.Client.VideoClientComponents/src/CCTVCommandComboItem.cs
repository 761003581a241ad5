using System.Linq;
using LanneDex.CrossFire.Client.ClientResources;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    /// Support class used in combo boxes for selected command type.
    /// </summary>
    internal class CCTVCommandComboItem
    {
        private int _commandId;
        /// <summary>
        /// Each instance looks up all eleven names when it is built, so the text follows the
        /// resource language in effect at construction time.
        /// </summary>
        private string[] _commandsText =
            {
                ResourceMgr.GetStringFromResourceId("ActivateAlarm"),
                ResourceMgr.GetStringFromResourceId("CallUpCamera"),
                ResourceMgr.GetStringFromResourceId("CallCameraPreset"),
                ResourceMgr.GetStringFromResourceId("CallUpSalvo"),
                ResourceMgr.GetStringFromResourceId("CallUpSequence"),
                ResourceMgr.GetStringFromResourceId("DeactivateAlarm"),
                ResourceMgr.GetStringFromResourceId("Initialize"),
                ResourceMgr.GetStringFromResourceId("Poll"),
                ResourceMgr.GetStringFromResourceId("SetDateTime"),
                ResourceMgr.GetStringFromResourceId("UnloadSequence"),
                ResourceMgr.GetStringFromResourceId("SetAlarmTitle")
            };

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="commandId">Command type id to be diaplyed and used from now on.</param>
        public CCTVCommandComboItem(int commandId)
        {
            // The id is stored unchecked; a bad value only fails later, in ToString.
            _commandId = commandId;
        }

        /// <summary>
        /// Overrided ToString method.
        /// </summary>
        /// <returns>Returns correct command name for <see cref="_commandId"/> id.</returns>
        public override string ToString()
        {
            // Command ids are 1-based: id 1 maps to the first entry, ActivateAlarm, and id 11 to
            // SetAlarmTitle. An id of zero, a negative id or one above 11 throws
            // IndexOutOfRangeException, so the order of _commandsText must match the command
            // numbering.
            return _commandsText[_commandId - 1];
        }

        /// <summary>
        /// Gets command id associated with this request.
        /// </summary>
        public int CommandId
        {
            get
            {
                return _commandId;
            }
        }
    }
}
