/*
 * Holds a configured device, action and two variable templates, and when Execute runs it rebuilds
 * the action's outgoing message and makes that action the device's current one. Execute finds both
 * objects through ClientServerConnection by type name and id, cuts off any earlier values block
 * from the message, and appends a fresh VALUES block. That block holds the causing event's name,
 * its highest-priority non-default cause and the formatted variables, each only when the message
 * carries the matching placeholder. The message is written back only if it changed and no device
 * of the configured type uses the action, so the causer properties must be set before Execute for
 * event values to appear.
 */
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
    using System;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.EventServer;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System.Diagnostics;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Serializable, so the whole configured command with its ids, variables and causer details can
    /// be stored or passed as one object; Execute reads all of these fields under a lock on the
    /// instance.
    /// </summary>
    [Serializable]
    public class BiDirectionalDynamicActionCommand : IServerAction, IActionExecutor, IServerActionCauserInfo
    {
        /// <summary>
        /// Set to a fixed type name by the constructor and exposed through ConfigurationType;
        /// Execute never reads it.
        /// </summary>
        private string _configurationType;
        private string _deviceType;// Bidirectional
        private int _deviceId; // Bidirectional
        /// <summary>
        /// _actionType and _actionId locate the action object; _actionId is also the value written
        /// to the device's CurrentActionID and the key for the in-use query.
        /// </summary>
        private string _actionType;
        private int _actionId;
        /// <summary>
        /// Templates formatted into VARIABLE1_VALUE and VARIABLE2_VALUE; a null or empty template
        /// adds nothing.
        /// </summary>
        private string _variable1;
        private string _variable2;

        /// <summary>
        /// A zero _causerId, like an empty _causerType, skips the trigger-name lookup in Execute.
        /// </summary>
        private int _causerId;//Event ID
        private string _causerName;//Event Name
        private string _causerType;//Event Type

        /// <summary>
        /// Initializes a new instance of the BiDirectionalDynamicActionCommand class.
        /// </summary>
        public BiDirectionalDynamicActionCommand()
        {
            // Default type name reported through ConfigurationType; the setter can replace it
            // later.
            this.ConfigurationType = "LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalCommand";
        }

        /// <summary>
        /// Gets or sets the ConfigurationType
        /// </summary>		
        public string ConfigurationType
        {
            set
            {
                this._configurationType = value;
            }

            get
            {
                return this._configurationType;
            }
        }

        public void Execute()
        {
            try
            {
                // Locking on the instance keeps two Execute calls on the same command from
                // interleaving the rebuild of the message and the device update.
                lock (this)
                {
                    // perform checks on we are configured correctly and have received all the objects we require
                    if ((_deviceId == -1) || (_deviceType.Length == 0) || (_actionId == -1))
                    {
                        Trace.WriteLine("Nothing to do in BiDirectionalCommand.Execute");
                        return;
                    }
                    //Get the device.
				    IBiDirectionalDevice device = ClientServerConnection.Instance.FindObject(TypeManager.Instance[_deviceType], _deviceId) as IBiDirectionalDevice;
				    // The as cast gives null both when no object is found and when the object is
				    // not an IBiDirectionalDevice; either case only traces a message.
				    if (device != null)//If we can find the device...
                    {
                        //Get the action.
                        IBiDirectionalAction action = ClientServerConnection.Instance.FindObject(TypeManager.Instance[_actionType], _actionId) as IBiDirectionalAction;
                        if (action != null)//If we can find the action...
                        {
                            // have already decided that this action needs updating so ok to go with this one
                            string newOutgoingMessageXml = action.OutgoingMessage;
                            // Cutting at the first <VALUES> drops the block written by an earlier
                            // run, so values never pile up. Example:
                            // "Open<EVENT_NAME><VALUES><EVENT_NAME_VALUE>Old</EVENT_NAME_VALUE></VALUES>"
                            // becomes "Open<EVENT_NAME>" before new values are added.
                            int valuesIndex = newOutgoingMessageXml.IndexOf("<VALUES>", StringComparison.Ordinal);
                            if (valuesIndex >= 0) { newOutgoingMessageXml = newOutgoingMessageXml.Substring(0, valuesIndex); }
                            // Allow for the caused event, eg ACU4: "Access Denied (Not Activated)| ||1|694|<EVENT_NAME>|<VARIABLE_1>%ALARMSOURCENAME% - %ACTIVATIONSTATE%|<VARIABLE_2>%ALARMSOURCENAME% - %ACTIVATIONSTATE%|"
                            if (newOutgoingMessageXml.Contains("<EVENT_NAME>") && !String.IsNullOrEmpty(_causerName))
                            {
                                // Whichever value is appended first adds the opening tag, so the
                                // block opens once however many values follow.
                                if (!newOutgoingMessageXml.Contains("<VALUES>")) { newOutgoingMessageXml += String.Format("<VALUES>"); }
                                newOutgoingMessageXml += String.Format("<EVENT_NAME_VALUE>{0}</EVENT_NAME_VALUE>", _causerName);
                            }
                            // Both the causer type and a non-zero id are needed because together
                            // they form the ObjectKey sent to the event server.
                            if (newOutgoingMessageXml.Contains("<EVENT_TRIGGER_NAME>") && !String.IsNullOrEmpty(_causerType) && _causerId != 0)
                            {
                                object[] parameters = new object[2];
                                parameters[0] = new ObjectKey(TypeManager.Instance[_causerType], _causerId);
                                parameters[1] = "ActiveStatus";
                                // Asks the event server for the causer's cause list, passing the
                                // ActiveStatus argument; the result is read as a collection of
                                // CauseListItem.
                                ServerResult getCauseListResult = ClientServerConnection.Instance.ServiceRequest(typeof(IEventServer).FullName, "GetCauseList", parameters);
                                ICollection<CauseListItem> causeList = getCauseListResult.OperationResult as ICollection<CauseListItem>;
                                CauseListItem causeEvent = null;
                                // Selection keeps the highest Priority; among equal priorities an
                                // item with an earlier or equal ActionOccurred replaces the
                                // current pick, so the earliest wins, and on an exact tie the
                                // later item in the list. Example: A (priority 2, time 5), B
                                // (priority 2, time 3), C (priority 1) gives B.
                                foreach (CauseListItem item in causeList)
                                {
                                    // Items whose source is named "Default State" are never
                                    // picked.
                                    if (item.SourceObjectName != "Default State")
                                    {
                                        if (causeEvent == null)
                                        {
                                            causeEvent = item;
                                        }
                                        else if (item.Priority > causeEvent.Priority)
                                        {
                                            causeEvent = item;
                                        }
                                        else if (item.Priority == causeEvent.Priority && item.ActionOccurred <= causeEvent.ActionOccurred)
                                        {
                                            causeEvent = item;
                                        }
                                    }
                                }

                                // If every entry was "Default State" or the list was empty,
                                // causeEvent stays null and no trigger name value is added.
                                if (causeEvent != null)
                                {
                                    if (!newOutgoingMessageXml.Contains("<VALUES>")) { newOutgoingMessageXml += String.Format("<VALUES>"); }
                                    // The chosen item's SourceObjectName is the value sent as the
                                    // trigger name.
                                    newOutgoingMessageXml += String.Format("<EVENT_TRIGGER_NAME_VALUE>{0}</EVENT_TRIGGER_NAME_VALUE>", causeEvent.SourceObjectName);
                                }
                            }
                            if (newOutgoingMessageXml.Contains("<VARIABLE_1>") && !String.IsNullOrEmpty(this.Variable1))
                            {
                                // The template goes through MessageFormat with the Action and
                                // Command keyboard types and is then rendered to a string by an
                                // ASCIIDisplay for Command; Variable2 below takes the same steps.
                                Collection<string> formattedCollection = MessageFormat.FormatCollection(this.Variable1, KeyboardType.Action, KeyboardType.Command);
                                ASCIIDisplay display = new ASCIIDisplay(KeyboardType.Command);
                                String variableValue = MessageFormat.FormatMessage(formattedCollection, display);
                                if (!newOutgoingMessageXml.Contains("<VALUES>")) { newOutgoingMessageXml += String.Format("<VALUES>"); }
                                newOutgoingMessageXml += String.Format("<VARIABLE1_VALUE>{0}</VARIABLE1_VALUE>", variableValue);
                            }

                            if (newOutgoingMessageXml.Contains("<VARIABLE_2>") && !String.IsNullOrEmpty(this.Variable2))
                            {
                                Collection<string> formattedCollection = MessageFormat.FormatCollection(this.Variable2, KeyboardType.Action, KeyboardType.Command);
                                ASCIIDisplay display = new ASCIIDisplay(KeyboardType.Command);
                                String variableValue = MessageFormat.FormatMessage(formattedCollection, display);
                                if (!newOutgoingMessageXml.Contains("<VALUES>")) { newOutgoingMessageXml += String.Format("<VALUES>"); }
                                newOutgoingMessageXml += String.Format("<VARIABLE2_VALUE>{0}</VARIABLE2_VALUE>", variableValue);
                            }

                            // Closes the block only if some value opened it; with no values the
                            // message stays as the cut text, which still differs from the stored
                            // one if an old block was removed.
                            if (newOutgoingMessageXml.Contains("<VALUES>")) { newOutgoingMessageXml += String.Format("</VALUES>"); }

                            if (String.Compare(action.OutgoingMessage, newOutgoingMessageXml) != 0)
                            {// Only update if changed this will stop initiating database change events and possible loops

                                // Finds devices of the configured type whose CurrentActionID
                                // already equals this action, including this device if it already
                                // points at it.
                                string filter = "CurrentActionID = ?";
                                object[] parameters = new object[] { _actionId };
                                DataServiceCollection matches = (DataServiceCollection)ClientServerConnection.Instance.FindCollection(TypeManager.Instance[_deviceType], filter, parameters);
                                // The new message is written only when no device uses the action,
                                // so a message in use is never changed under a device.
                                if (matches.Count == 0)
                                {
                                    ClientServerConnection.Instance.UpdateObject(action.ObjectKey, new string[] { "OutgoingMessage" }, new object[] { newOutgoingMessageXml });
                                }
                                else
                                {
                                    Trace.WriteLine("Cannot update this action as it is currently being used.");
                                    // Returning here also skips assigning the action to the
                                    // device, so a changed message for an action in use leaves the
                                    // device as it was.
                                    return;
                                }
                            }
                            // Reached when the message was unchanged or has just been written; the
                            // device then points at this action.
                            ClientServerConnection.Instance.UpdateObject(device.ObjectKey, new String[] { "CurrentActionID" }, new object[] { _actionId });
                        }
                        else
                        {
                            Trace.WriteLine("Unable to find action for this device");
                        }
                    }
                    else
                    {
                        Trace.WriteLine("Unable to find device");
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including missing types and null results, is only
                // traced and never reaches the caller.
                Trace.WriteLine("BiDirectionalCommand.Execute got exception " + ex.Message);
            }
        }

        #region IServerActionCauserInfo Implementation

        /// <summary>
        /// Gets or sets the CauserId.
        /// </summary>
        public int CauserId
        {
            set
            {
                this._causerId = value;
            }
            get
            {
                return this._causerId;
            }
        }


        /// <summary>
        /// Gets or sets the CauserName.
        /// </summary>
        public string CauserName
        {
            // Sent as EVENT_NAME_VALUE when the message has an EVENT_NAME placeholder.
            set
            {
                this._causerName = value;
            }
            get
            {
                return this._causerName;
            }
        }


        /// <summary>
        /// Gets or sets the CauserType.
        /// </summary>
        public string CauserType
        {
            // Type name combined with CauserId into the ObjectKey used for the cause-list request.
            set
            {
                this._causerType = value;
            }
            get
            {
                return this._causerType;
            }
        }



        #endregion
        /// <summary>
        /// Gets or sets the DeviceType.
        /// </summary>		
        public string DeviceType
        {
            // Resolved through TypeManager for both the device lookup and the in-use query in
            // Execute.
            set
            {
                this._deviceType = value;
            }
            get
            {
                return this._deviceType;
            }
        }
        /// <summary>
        /// Gets or sets the ActionType.
        /// </summary>		
        public string ActionType
        {
            // Resolved through TypeManager to find the action object in Execute.
            set
            {
                this._actionType = value;
            }
            get
            {
                return this._actionType;
            }
        }
        /// <summary>
        /// Gets or sets the DeviceId.
        /// </summary>		
        public int DeviceId
        {
            // A value of -1 marks an unset device and makes Execute return without doing anything.
            set
            {
                this._deviceId = value;
            }
        
            get
            {
                return this._deviceId;
            }
        }
        /// <summary>
        /// Gets or sets the ActionId.
        /// </summary>		
        public int ActionId
        {
            // A value of -1 marks an unset action and makes Execute return without doing anything.
            set
            {
                this._actionId = value;
            }
        
            get
            {
                return this._actionId;
            }
        }
        /// <summary>
        /// Gets or sets the Variable1.
        /// </summary>		
        public string Variable1
        {
            set
            {
                this._variable1 = value;
            }

            get
            {
                return this._variable1;
            }
        }

        /// <summary>
        /// Gets or sets the Variable2.
        /// </summary>		
        public string Variable2
        {
            set
            {
                this._variable2 = value;
            }

            get
            {
                return this._variable2;
            }
        }
    }
}
