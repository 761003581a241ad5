using System;
using System.Diagnostics;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using TypeManager = LanneDex.CrossFire.Common.Core.TypeManager;

namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
    /// <summary>
    /// Represents the action for BiDirectional Action.
    /// </summary>
    [Serializable]
    public class BiDirectionalCommand : IServerAction, IActionExecutor
    {
        private string _configurationType;
        private string _deviceType;
        private int _deviceId;
        private string _actionType;
        private int _actionId;

        /// <summary>
        /// Initializes a new instance of the <see cref="BiDirectionalCommand"/> class.
        /// </summary>
        public BiDirectionalCommand()
        {
            // ConfigurationType always starts out as this class's full type name.
            ConfigurationType = "LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalCommand";
        }

        /// <summary>
        /// Gets or sets the type of the device.
        /// </summary>
        /// <value>The type of the device.</value>
        public string DeviceType
        {
            get
            {
                return _deviceType;
            }

            set
            {
                _deviceType = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the action.
        /// </summary>
        /// <value>The type of the action.</value>
        public string ActionType
        {
            get
            {
                return _actionType;
            }

            set
            {
                _actionType = value;
            }
        }

        /// <summary>
        /// Gets or sets the device id.
        /// </summary>
        /// <value>The device id.</value>
        public int DeviceId
        {
            get
            {
                return _deviceId;
            }

            set
            {
                _deviceId = value;
            }
        }

        /// <summary>
        /// Gets or sets the action id.
        /// </summary>
        /// <value>The action id.</value>
        public int ActionId
        {
            get
            {
                return _actionId;
            }

            set
            {
                _actionId = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the configuration.
        /// </summary>
        /// <value>The type of the configuration.</value>
        public string ConfigurationType
        {
            get
            {
                return _configurationType;
            }

            set
            {
                _configurationType = value;
            }
        }

        /// <summary>
        /// Executes this instance.
        /// </summary>
        public void Execute()
        {
            try
            {
                // The lock makes Execute calls on the same instance run one at a time.
                lock (this)
                {
                    // A device or action id of -1 means unset and Execute does nothing. A null
                    // _deviceType throws here and is caught and traced below.
                    if (_deviceId == -1 || _deviceType.Length == 0 || _actionId == -1)
                    {
                        Trace.WriteLine("Nothing to do in BiDirectionalCommand.Execute");
                        return;
                    }

                    // The device is resolved from its type name and id. Devices that do not
                    // implement IBiDirectionalDevice are treated as not found.
                    IBiDirectionalDevice _commandOwner = ClientServerConnection.Instance.FindObject(TypeManager.Instance[_deviceType], _deviceId) as IBiDirectionalDevice;
                    if (_commandOwner != null)
                    {
                        //Send the id of the command to action item
                        _commandOwner.CurrentActionID = _actionId;
                        // Persisting the device is what makes the new CurrentActionID take effect;
                        // setting the property alone is not saved.
                        ClientServerConnection.Instance.PersistObject(_commandOwner, null);
                    }
                    else
                    {
                        Trace.WriteLine("Unable to find protocol for this device");
                    }
                }
            }
            catch (Exception e)
            {
                // Every exception is traced and swallowed, so callers never see a failure.
                Trace.WriteLine("BiDirectionalCommand.Execute got exception " + e.Message);
            }
        }
    }
}
