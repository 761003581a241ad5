/*
 * Defines a stored device record whose settings are kept in the base object's store of named
 * values and read back with a fixed fallback when a value is absent. These settings cover the port
 * type, the serial port number or network address and port, polling, timing, framing characters
 * and buffer size. Initialize fills Container with the action items that name this device as their
 * source and with its monitoring points. Delete marks the stored monitoring points for deletion in
 * Container, deletes through the server each command action whose XML configuration carries this
 * device's ID, and always ends in base.Delete. Validate runs every range, folder, address and
 * duplicate-port check for a new object, but for a modified object only the checks tied to entries
 * in ChangedPropertyDictionary, and it may assign FolderID or PartitionID along the way.
 * Deprecated properties map key objects and older names onto PartitionID, FolderID, Vendor and
 * OnlineStatus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
    /// <summary>
    /// Se the SDK documentation for details on each method and property. 
    /// </summary>
    [Guid("8506dcf5-5f98-426d-b9c2-d82b68bdfa37"), PersistentClass("BiDirectionalDevice", false),
    LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name"),
    LookUpID(typeof(BiDirectionalFolder), "HardwareFolderObjectKey", "FolderID", "ObjectID", "Name"),
    ClassDescription(typeof(BiDirectionalDevice), "BiDirectionalDeviceDescription"),
    UserSelectable(UserSelectableParams.False),
    ChildCollection("LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalMonitoringPoint", "ObjectID", "BiDirectionalDeviceID", 17),
    DataContract(Namespace = "LanneDex.NextGen.GeneralPurposeInterface.Objects"),
    ConfigurableClass(LocalityType = ConfigurableClassLocalityType.Central, ExistOnMAS=false)]
    public class BiDirectionalDevice : DataServiceObject, IBiDirectionalDevice
    {
        /// <summary>
        /// Get a string representation for this device. 
        /// </summary>
        /// <returns>Device name</returns>
        public override string ToString()
        {
            // Name falls back to an empty string when no value is stored, so this never returns
            // null and an unnamed device prints as empty text.
            return this.Name;
        }


        /// <summary>
        /// Standard CopyTo method.
        /// </summary>
        /// <param name="newObject">The object to be copied to.</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // The cast uses "as", so a target of any other type gives null and ends in the
            // ArgumentException below rather than an InvalidCastException.
            IBiDirectionalDevice typedNewObject = newObject as IBiDirectionalDevice;
            if (typedNewObject == null)
            {
                //should never get here
                throw new ArgumentException("CopyTo of the General Purpose Device could not copy the details of the object passed in");
            }

            // Only these device settings are assigned here. Name, Description, Enabled, Template,
            // PartitionID, OnlineStatus and CurrentActionID are not in this list, so a copy gets
            // them only if base.CopyTo carries them.
            typedNewObject.Vendor = this.Vendor;
            typedNewObject.PortNumber = this.PortNumber;
            typedNewObject.DevicePollPeriod = this.DevicePollPeriod;
            typedNewObject.PollCommand = this.PollCommand;
            typedNewObject.PollCommandAcknowledgement = this.PollCommandAcknowledgement;
            typedNewObject.JournalUnknownMessage = this.JournalUnknownMessage;
            typedNewObject.PortType = this.PortType;
            typedNewObject.IPAddress = this.IPAddress;
            typedNewObject.ReconnectionPeriod = this.ReconnectionPeriod;
            typedNewObject.FolderID = this.FolderID;
            typedNewObject.TimeOutDelayTime = this.TimeOutDelayTime;
            typedNewObject.CommFailureDelayTime = this.CommFailureDelayTime;
            typedNewObject.HeaderCharacter = this.HeaderCharacter;
            typedNewObject.TrailerCharacter = this.TrailerCharacter;
            typedNewObject.SendRetryTime = this.SendRetryTime;
            typedNewObject.MessageBufferSize = this.MessageBufferSize;

            // The base copy runs after the typed settings have been written onto the target.
            base.CopyTo(newObject);
        }

        /// <summary>
        /// Specify or implement any Initialization that you want to occur for this protocol (for example loading the child collection for a Server).
        /// </summary>
        /// <param name="loadContainer">true if the container object of this object needs to be refreshed; false if not</param>
        protected override void Initialize(bool loadContainer)
        {
            //Check if the object has not been initialized before
            if (State != ObjectState.New)
            {
                // Child loading happens only for an object that is already stored and only when
                // the caller asks for the container; a new object or a false flag goes straight to
                // base.Initialize.
                if (loadContainer)
                {
                    // An ArgumentException from the lookups is swallowed and initialization goes
                    // on to base.Initialize. A DataServiceException returns early, so
                    // base.Initialize is skipped in that case only.
                    try
                    {
                        //Load up the list of the ActionItem whose source is this device

                        string expression = "SourceID = ? and SourceType = ?";
                        // The first key value is unboxed as an int, so this assumes a single
                        // integer key. The second parameter is the full type name of the key's
                        // class, which lets action items of other source types with the same
                        // number be told apart. For example, key 42 of this class matches SourceID
                        // 42 with this class's full name as SourceType.
                        object[] parameters = new object[] { (int)ObjectKey.Values[0], ObjectKey.ClassType.FullName };

                        // The result is cast with "as", so a lookup that returns something other
                        // than a collection is treated like no result and the block is skipped.
                        IDataServiceCollection collcAction = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), expression, parameters) as IDataServiceCollection;
                        if (collcAction != null)
                        {
                            // The flag is switched off before the foreach; every lookup in this
                            // class whose items go into Container does the same.
                            collcAction.LoadContainerOnEnumeration = false;
                            foreach (IDataServiceObject action in collcAction)
                            {
                                // Items are added without a Contains check, unlike
                                // ValidateChangePartition, so calling this twice on the same
                                // container can add the same action twice.
                                this.Container.Add(action);
                            }
                            // The collection is disposed only after its items have been added to
                            // Container.
                            collcAction.Dispose();
                        }

                        //Load the monitoring points for this device
                        expression = "BiDirectionalDeviceID = ?";
                        // Monitoring points are matched on the device key alone, with no partition
                        // filter, while Delete also filters on PartitionID.
                        parameters = new object[] { (int)ObjectKey.Values[0] };

                        // Same pattern as the action lookup: a null or non-collection result adds
                        // nothing.
                        IDataServiceCollection collcMP = ClientServerConnection.Instance.FindCollection(typeof(BiDirectionalMonitoringPoint), expression, parameters) as IDataServiceCollection;
                        if (collcMP != null)
                        {
                            collcMP.LoadContainerOnEnumeration = false;
                            foreach (IDataServiceObject MP in collcMP)
                            {
                                // Each stored monitoring point joins Container next to the action
                                // items loaded above.
                                this.Container.Add(MP);
                            }
                            collcMP.Dispose();
                        }
                    }
                    catch (ArgumentException)
                    {
                    }
                    catch (DataServiceException)
                    {
                        //return because there might be no collection created
                        return;
                    }
                }
            }
            // Reached for a new object, when loadContainer is false, after both lookups succeed,
            // and after an ArgumentException; only a DataServiceException skips it.
            base.Initialize(loadContainer);
        }

        protected override void Delete()
        {
            // Declared outside the try so the finally block can see the children collection and
            // dispose it.
            string expression;
            object[] parameters;
            IDataServiceCollection collcChildren = null;
            try
            {
                // Deleting all monitoring points associated with this device from the database
                expression = "PartitionID = ? and BiDirectionalDeviceID = ?";
                // Both the partition and the device ID must match, so monitoring points stored
                // under another partition are not picked up for deletion.
                parameters = new object[] { this.PartitionID, this.ObjectID };
                // A null result or an empty collection makes the marking loop below do nothing,
                // which is the case the comment below describes.
                collcChildren = ClientServerConnection.Instance.FindCollection(typeof(BiDirectionalMonitoringPoint), expression, parameters) as IDataServiceCollection;

                //Added this check as the event is received twice on the server
                //This happens as the object created on server side and the aDD/Edit/Delete
                //are intercepted by two different event source. In case of delete a condition
                //satisfies when we are trying to delete the children from the container if the 
                //object is already deleted.
                if (collcChildren != null && collcChildren.Count > 0)
                {
                    // Switched off before the loop, the same way as in Initialize.
                    collcChildren.LoadContainerOnEnumeration = false;
                    //look through the container and mark eaach child for deletion
                    foreach (BiDirectionalMonitoringPoint child in collcChildren)
                    {
                        // The children are not deleted directly here; they are marked and placed
                        // in Container, and what happens to them then depends on base.Delete and
                        // the container handling.
                        child.MarkForDeletion = true;
                        this.Container.Add(child);
                    }
                }
                // Deleting all actions associated with this device from the database
                string actionItem = "LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalCommand";
                // This finds command action items for all devices, because the device link lives
                // only inside each item's XML configuration. The XML is read below to keep only
                // those that belong to this device.
                IDataServiceCollection collcAction = ClientServerConnection.Instance.FindCollection(typeof(ActionItem),
                    "ActionType=?", new object[] { actionItem }) as IDataServiceCollection;
                if (collcAction != null && collcAction.Count > 0)
                {
                    foreach (ActionItem objActionItem in collcAction)
                    {
                        // A fresh document is built per action item, and a null XmlResolver stops
                        // LoadXml from resolving any external resource the configuration might
                        // reference.
                        XmlDocument actionXML = new XmlDocument();
                        actionXML.XmlResolver = null;
                        // ActionConfig must be well-formed XML. An XmlException here is not a
                        // DataServiceException, so it is not caught, but the finally block still
                        // runs.
                        actionXML.LoadXml(objActionItem.ActionConfig);
                        // Only direct children of the root element are inspected, so a _deviceId
                        // nested deeper is not found.
                        foreach (XmlNode node in actionXML.DocumentElement.ChildNodes)
                        {
                            // The node name is compared exactly and its text is converted with
                            // Convert.ToInt32. For example, a root holding
                            // <_deviceId>42</_deviceId> matches a device whose ObjectID is 42.
                            // Text that is not a whole number throws a FormatException, which
                            // propagates out of Delete after the finally block runs.
                            if (node.Name == "_deviceId" && Convert.ToInt32(node.InnerText) == this.ObjectID)
                            {
                                // Unlike the monitoring points, matching actions are deleted at
                                // once through the server connection, one call per matching node.
                                ServerResult result = ClientServerConnection.Instance.DeleteObject(new ObjectKey(objActionItem.ObjectKey));
                                // A fault does not stop the loop; it is shown to the user and the
                                // next action item is examined.
                                if (result != null && result.Fault != null)
                                {
                                    // DefaultDesktopOnly shows the box on the active desktop
                                    // without needing an owner window.
                                    MessageBox.Show(result.Fault.Message, "Error in Deleting", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                                }
                            }
                        }
                    }
                }
            }
            catch (DataServiceException)
            {
                //return because there might be children there, but no child collection created
                return;
            }
            finally
            {
                // Runs on every exit path: normal completion, the early return above, and
                // exceptions not caught here.
                if (collcChildren != null)
                    collcChildren.Dispose();

                // Because this sits in finally, the base deletion happens whether or not the
                // cleanup of children and actions succeeded.
                base.Delete();
            }
        }
        #region Validation functions

        /// <summary>
        /// Performs the required validation.
        /// </summary>
        /// <param name="currentOperator">Operator object for which the validation is performed.</param>
        protected override void Validate(IDataServiceObject currentOperator)
        {

            // A new object gets every check. A modified object gets only the checks for properties
            // listed in ChangedPropertyDictionary, and any other state is not validated here.
            if (State == ObjectState.New)
            {
                try
                {
                    // This runs first because it can assign FolderID, choosing the first folder of
                    // the matching class type, when none is set, or throw if no folder exists.
                    this.ValidateFolder();

                    // Template devices skip the address and duplicate-port checks, but the range
                    // checks below still apply to them.
                    if (!this.Template)
                    {
                        if (this.PortType == PortType.Network)
                        {
                            // ValidateIPAddress trims the address and writes it back, so
                            // ValidatePort next compares the trimmed value.
                            this.ValidateIPAddress();
                        }
                        // The duplicate check runs before the PortNumber range check below, so a
                        // duplicate of a stored device is reported first even if the port is out
                        // of range.
                        this.ValidatePort();
                    }

                    // Vendor is compared by enum order, so any value from General up to the upper
                    // bound, both included, passes; any other value is rejected.
                    if (this.Vendor < VendorType.General || this.Vendor > VendorType.Crossfire)
                    {
                        throw new DataServiceException("VendorNotValid", typeof(BiDirectionalDevice))
                        {
                            ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                        };
                    }
                    // The accepted range is 0 to 1000 inclusive; the stored default of 10 passes,
                    // and an unset value reads as Int32.MinValue and fails.
                    if (this.DevicePollPeriod < 0 || this.DevicePollPeriod > 1000)
                    {
                        throw new DataServiceException("DevicePollPeriodNumberNotValid", typeof(BiDirectionalDevice))
                        {
                            ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                        };
                    }
                    // The accepted range is 1 to 49151 inclusive for both serial and network
                    // devices; for example 50000 fails.
                    if (this.PortNumber < 1 || this.PortNumber > 49151)
                    {
                        throw new DataServiceException("CommunicationPortNotValid", typeof(BiDirectionalDevice))
                        {
                            ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                        };
                    }
                    // ReconnectionPeriod is checked only for network devices, so a serial device
                    // may keep any stored value.
                    if (this.PortType == PortType.Network)
                    {
                        // The accepted range is 1 to 100 inclusive; the stored default of 3
                        // passes.
                        if (this.ReconnectionPeriod < 1 || this.ReconnectionPeriod > 100)
                        {
                            throw new DataServiceException("ReconnectionPeriodNumberNotValid", typeof(BiDirectionalDevice))
                            {
                                ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                            };
                        }
                    }

                    // The accepted range is 0 to 300 inclusive; the stored default of 20 passes.
                    if (this.TimeOutDelayTime < 0 || this.TimeOutDelayTime > 300)
                    {
                        throw new DataServiceException("TimeOutDelayNotValid", typeof(BiDirectionalDevice))
                        {
                            ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                        };
                    }
                    // The accepted range is 0 to 9999 inclusive; the stored default of 300 passes.
                    if (this.CommFailureDelayTime < 0 || this.CommFailureDelayTime > 9999)
                    {
                        throw new DataServiceException("CommFailDelayNotValid", typeof(BiDirectionalDevice))
                        {
                            ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                        };
                    }
                    // The header value must fit one byte, 0 to 255; the stored default of 0
                    // passes.
                    if (this.HeaderCharacter < 0 || this.HeaderCharacter > 255)
                    {
                        throw new DataServiceException("HeaderCharacterNotValid", typeof(BiDirectionalDevice))
                        {
                            ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                        };
                    }
                    // Same single-byte rule as the header; the stored default of 13 passes.
                    if (this.TrailerCharacter < 0 || this.TrailerCharacter > 255)
                    {
                        throw new DataServiceException("TrailerCharacterNotValid", typeof(BiDirectionalDevice))
                        {
                            ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                        };
                    }
                    // Only 0 to 3 is accepted; the stored default of 0 passes.
                    if (this.SendRetryTime < 0 || this.SendRetryTime > 3)
                    {
                        throw new DataServiceException("SendRetryTimeNotValid", typeof(BiDirectionalDevice))
                        {
                            ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                        };
                    }
                    // The accepted range is 100 to 10000 inclusive, narrower than the property's
                    // own range attribute, which starts at 0. A value such as 50 therefore gets
                    // past that attribute but is rejected here. The stored default of 2000 passes.
                    if (this.MessageBufferSize < 100 || this.MessageBufferSize > 10000)
                    {
                        throw new DataServiceException("MessageBufferSizeNotValid", typeof(BiDirectionalDevice))
                        {
                            ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                        };
                    }
                }
                catch (DataServiceException)
                {
                    // Rethrows the same exception unchanged, so the caller sees the original
                    // reason code and message key; other exception types pass through untouched.
                    throw;
                }
            }
            else if (State == ObjectState.Modified)
            {
                try
                {

                    // For a modified object, Vendor is range-checked again only when it was
                    // changed.
                    if (ChangedPropertyDictionary.ContainsKey("Vendor"))
                    {
                        if (Vendor < VendorType.General || Vendor > VendorType.Crossfire)
                        {
                            throw new DataServiceException("VendorNotValid", typeof(BiDirectionalDevice))
                            {
                                ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                            };
                        }
                    }
                    // A changed IPAddress or PortType is checked only for non-template network
                    // devices, and then duplicates are checked against the new address.
                    if ((ChangedPropertyDictionary.ContainsKey("IPAddress") || ChangedPropertyDictionary.ContainsKey("PortType")) && PortType == PortType.Network && !Template)
                    {
                        // ValidateIPAddress may rewrite IPAddress as its trimmed form before the
                        // duplicate check compares addresses.
                        ValidateIPAddress();
                        ValidatePort();
                    }

                    // Any change of PortType triggers the duplicate check, even when the new type
                    // is not network. For a non-template network device this means ValidatePort
                    // runs a second time after the call above. ValidatePort returns at once for
                    // templates.
                    if (ChangedPropertyDictionary.ContainsKey("PortType"))
                    {
                        ValidatePort();
                    }


                    if (ChangedPropertyDictionary.ContainsKey("PortNumber"))
                    {
                        // The range check comes before the duplicate check, so an out-of-range
                        // port is reported as invalid rather than as a duplicate.
                        if (PortNumber < 1 || PortNumber > 49151)
                        {
                            throw new DataServiceException("CommunicationPortNotValid", typeof(BiDirectionalDevice))
                            {
                                ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                            };
                        }

                        // A changed port number is checked against every stored non-template
                        // device of the same port type.
                        ValidatePort();
                    }

                    if (ChangedPropertyDictionary.ContainsKey("DevicePollPeriod"))
                    {
                        // Same 0 to 1000 rule as for a new object.
                        if (DevicePollPeriod < 0 || DevicePollPeriod > 1000)
                        {
                            throw new DataServiceException("DevicePollPeriodNumberNotValid", typeof(BiDirectionalDevice))
                            {
                                ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                            };
                        }
                    }

                    // A changed ReconnectionPeriod on a serial device is not checked.
                    if (ChangedPropertyDictionary.ContainsKey("ReconnectionPeriod") && PortType == PortType.Network)
                    {
                        if (ReconnectionPeriod < 1 || ReconnectionPeriod > 100)
                        {
                            throw new DataServiceException("ReconnectionPeriodNumberNotValid", typeof(BiDirectionalDevice))
                            {
                                ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                            };
                        }
                    }

                    if (ChangedPropertyDictionary.ContainsKey("TimeOutDelayTime"))
                    {
                        // Same 0 to 300 rule as for a new object.
                        if (TimeOutDelayTime < 0 || TimeOutDelayTime > 300)
                        {
                            throw new DataServiceException("TimeOutDelayNotValid", typeof(BiDirectionalDevice))
                            {
                                ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                            };
                        }

                    }


                    if (ChangedPropertyDictionary.ContainsKey("CommFailureDelayTime"))
                    {
                        // Same 0 to 9999 rule as for a new object.
                        if (CommFailureDelayTime < 0 || CommFailureDelayTime > 9999)
                        {
                            throw new DataServiceException("CommFailDelayNotValid", typeof(BiDirectionalDevice))
                            {
                                ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                            };
                        }
                    }

                    if (ChangedPropertyDictionary.ContainsKey("HeaderCharacter"))
                    {
                        // Same single-byte rule as for a new object.
                        if(HeaderCharacter < 0 || HeaderCharacter > 255)
                        {
                            throw new DataServiceException("HeaderCharacterNotValid", typeof(BiDirectionalDevice))
                            {
                                ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                            };
                        }
                    }
                    if (ChangedPropertyDictionary.ContainsKey("TrailerCharacter"))
                    {
                        // Same single-byte rule as for a new object.
                        if (TrailerCharacter < 0 || TrailerCharacter > 255)
                        {
                            throw new DataServiceException("TrailerCharacterNotValid", typeof(BiDirectionalDevice))
                            {
                                ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                            };
                        }
                    }
                    if (ChangedPropertyDictionary.ContainsKey("SendRetryTime"))
                    {
                        // Same 0 to 3 rule as for a new object.
                        if (SendRetryTime < 0 || SendRetryTime > 3)
                        {
                            throw new DataServiceException("SendRetryTimeNotValid", typeof(BiDirectionalDevice))
                            {
                                ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                            };
                        }
                    }

                    if (ChangedPropertyDictionary.ContainsKey("MessageBufferSize"))
                    {
                        // Same 100 to 10000 rule as for a new object.
                        if (MessageBufferSize < 100 || MessageBufferSize > 10000)
                        {
                            throw new DataServiceException("MessageBufferSizeNotValid", typeof(BiDirectionalDevice))
                            {
                                ReasonCode = DataServiceLayerExceptionCode.InvalidParameters
                            };
                        }
                    }

                    // Only a change to Enabled counts here, and only the disabling direction does
                    // any work; enabling a device leaves the monitoring point statuses as they
                    // are.
                    if (ChangedPropertyDictionary.ContainsKey("Enabled"))
                    {
                        // Only children already in Container are touched, so their statuses are
                        // reset only if Initialize with loadContainer or ValidateChangePartition
                        // has put them there.
                        if (!Enabled)
                        {
                            //reset all monitoring point status

                            foreach (IDataServiceObject obj in this.Container)
                            {
                                // Container may also hold action items, which the "as" cast turns
                                // into null and skips.
                                BiDirectionalMonitoringPoint child = obj as BiDirectionalMonitoringPoint;
                                if (child != null)
                                {

                                    // Children marked for deletion are left as they are, since
                                    // they are about to be removed.
                                    if (child.MarkForDeletion == false)
                                    {
                                        // All five activation statuses are set to Unknown, so a
                                        // disabled device shows no stale state on any of its
                                        // points.
                                        child.ActivatedStatus1 = ActivationStatus.Unknown;
                                        child.ActivatedStatus2 = ActivationStatus.Unknown;
                                        child.ActivatedStatus3 = ActivationStatus.Unknown;
                                        child.ActivatedStatus4 = ActivationStatus.Unknown;
                                        child.ActivatedStatus5 = ActivationStatus.Unknown;
                                    }
                                }
                            }

                        }
                    }

                    // A folder change can also move the device to another partition, because the
                    // partition is taken from the chosen folder.
                    if (ChangedPropertyDictionary.ContainsKey("FolderID"))
                    {
                        int partitionID = 0;
                        String expression = "ObjectID = ?";
                        object[] parameters = { this.FolderID };
                        IDataServiceObject folder = (IDataServiceObject)ClientServerConnection.Instance.FindObject(typeof(BiDirectionalFolder), expression, parameters, false);
                        // A FolderID that names no stored folder of this class stops validation
                        // with an object-not-found reason.
                        if (folder == null)
                        {
                            throw new DataServiceException("BiDirectionalFolderNotFound", typeof(BiDirectionalFolder))
                            {
                                ReasonCode = DataServiceLayerExceptionCode.ObjectNotFound
                            };
                        }
                        // The folder's partition is read through the HardwareFolder type, so the
                        // partition follows the folder.
                        partitionID = (folder as HardwareFolder).PartitionID;
                        // For example, if the new folder lies in partition 3 and the device is in
                        // partition 1, privileges are checked for moving from 1 to 3 and
                        // PartitionID becomes 3. If both are 1, nothing changes.
                        if (this.PartitionID != partitionID)
                        {
                            // The privilege check comes before the assignment, so a refused move
                            // leaves PartitionID unchanged and throws.
                            ValidateChangePartition(currentOperator, this.PartitionID, partitionID);
                            this.PartitionID = partitionID;
                        }
                    }
                    if (ChangedPropertyDictionary.ContainsKey("PartitionID"))
                    {
                        // The previous partition comes from the change record, and its OldValue is
                        // unboxed as an int.
                        int oldPartitionID = (int)ChangedPropertyDictionary["PartitionID"].OldValue;
                        // A direct PartitionID change, not driven by a folder change, needs the
                        // same privilege checks as a folder move.
                        ValidateChangePartition(currentOperator, oldPartitionID, this.PartitionID);
                    }
                }
                catch (DataServiceException)
                {
                    throw;
                }
            }

        }

        /// <summary>
        /// A FolderID of zero or less, including the Int32.MinValue read when none is stored,
        /// counts as unset and is replaced by a default folder. Any other value must name an
        /// existing folder of the matching class.
        /// </summary>
        private void ValidateFolder()
        {
            string expression;
            object[] parameters;
            IDataServiceCollection folders;
            HardwareFolder folder;

            if (FolderID <= 0)
            {
                // Default folders are looked up as hardware folders whose stored ClassType equals
                // the full name of the folder class.
                expression = "ClassType = ?";
                parameters = new object[] { typeof(BiDirectionalFolder).FullName };
                // This is a direct cast, so a result of another type throws InvalidCastException.
                // A null result passes the cast and leads to the not-found exception below.
                folders = (IDataServiceCollection)ClientServerConnection.Instance.FindCollection(typeof(HardwareFolder), expression, parameters);
                if (folders != null && folders.Count > 0)
                {
                    // The first folder in the collection's order becomes the default; no other
                    // rule decides between several matches.
                    folder = folders[0] as HardwareFolder;
                    // Writing FolderID here changes the object during validation, so a new device
                    // is saved with the folder chosen here.
                    this.FolderID = folder.ObjectID;
                }
                else
                {
                    throw new DataServiceException("BiDirectionalFolderNotFound", typeof(BiDirectionalFolder))
                    {
                        ReasonCode = DataServiceLayerExceptionCode.ObjectNotFound
                    };
                }
            }
            else
            {
                expression = "ObjectID = ?";
                parameters = new object[] { FolderID };
                // An explicit FolderID must name an existing folder, otherwise the same not-found
                // exception as the default path is thrown.
                if (ClientServerConnection.Instance.FindObject(typeof(BiDirectionalFolder), expression, parameters, false) == null)
                {
                    throw new DataServiceException("BiDirectionalFolderNotFound", typeof(BiDirectionalFolder))
                    {
                        ReasonCode = DataServiceLayerExceptionCode.ObjectNotFound
                    };
                }
            }

        }

        /// <summary>
        /// With no operator, no privilege checks run and children stays null, so the method does
        /// nothing. With an operator, it checks the right to edit monitoring points in the old
        /// partition, then checks the new partition only if the device has stored monitoring
        /// points. Finally it adds those points to Container.
        /// </summary>
        public void ValidateChangePartition(IDataServiceObject currentOperator, int oldPartitionID, int newPartitionID)
        {
            // The full type name of the edit executor is the action whose right is checked; the
            // monitoring point type name and a partition ID complete each check.
            string editExecutor = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor";
            bool hasPriviledge = false;
            DataServiceCollection children = null;
            // The trailing space in the expression is part of the query text; the parameter is
            // this device's ObjectID.
            string expression = "BiDirectionalDeviceID = ? ";
            object[] parameters = new object[] { this.ObjectID };

            if (currentOperator != null)
            {
                // The operator is treated as the Operator type, and CanDoType is asked about
                // editing monitoring points in the old partition.
                hasPriviledge = (currentOperator as LanneDex.CrossFire.Common.Objects.Operator).CanDoType(editExecutor, typeof(BiDirectionalMonitoringPoint).ToString(), oldPartitionID);

                if (!hasPriviledge)
                {
                    // The device ID array serves as the exception's message arguments here; the
                    // later exception uses the class name instead.
                    throw new DataServiceException("NoPrivToChangeFromPartition", ClassType, parameters)
                    {
                        ReasonCode = DataServiceLayerExceptionCode.ObjectNotFound
                    };
                }
                // The collection is cast with "as", so a non-collection result counts as no
                // children.
                children = ClientServerConnection.Instance.FindCollection(typeof(BiDirectionalMonitoringPoint), expression, parameters) as DataServiceCollection;
                if ((children != null) && (children.Count > 0))
                {
                    // With no children, the privilege from the old partition check stays true and
                    // no check on the new partition is made. For example, a device without
                    // monitoring points moves to partition 3 needing only old-partition rights.
                    hasPriviledge = (currentOperator as LanneDex.CrossFire.Common.Objects.Operator).CanDoType(editExecutor, typeof(BiDirectionalMonitoringPoint).ToString(), newPartitionID);
                }

                if (!hasPriviledge)
                {
                    // The parameters are replaced so the message for the target partition gets the
                    // class name rather than the device ID.
                    parameters = new object[] { ClassType.Name };
                    throw new DataServiceException("NoPrivToChangeToPartition", ClassType, parameters)
                    {
                        ReasonCode = DataServiceLayerExceptionCode.ObjectNotFound
                    };
                }

            }

            // Stored monitoring points are brought into Container, skipping any already present,
            // for example ones that Initialize loaded earlier.
            if (children != null)
            {
                foreach (IDataServiceObject child in children)
                {
                    if (!this.Container.Contains(child))
                    {
                        this.Container.Add(child);
                    }
                }

                // The children collection is disposed only after its items have been copied into
                // Container.
                children.Dispose();
            }
        }

        /// <summary>
        /// The check compares this device with every stored non-template device that has the same
        /// port type. For serial devices a match on PortNumber alone is a duplicate. For network
        /// devices both IPAddress and PortNumber must match. For example, two serial devices on
        /// port 3 conflict, but a serial device on port 3 and a network device on port 3 do not,
        /// since their port types differ.
        /// </summary>
        private void ValidatePort()
        {
            if (!this.Template)
            {
                // The query selects only devices whose stored Template flag is false, so templates
                // neither run this check nor count as conflicts.
                DataServiceCollection collcGPDs = ClientServerConnection.Instance.FindCollection(typeof(BiDirectionalDevice), "Template = ?", new object[] { false }) as DataServiceCollection;
                foreach (BiDirectionalDevice GPD in collcGPDs)
                {
                    // Devices of the other port type are skipped, since a serial port number and a
                    // network port number never clash.
                    if (GPD.PortType.CompareTo(this.PortType) == 0)
                    {
                        if (this.PortType == PortType.Serial)
                        {
                            // For serial devices only the port number identifies the port.
                            if (GPD.PortNumber.CompareTo(this.PortNumber) == 0)
                            {
                                throw new DataServiceException("DuplicatePort", ClassType)
                                {
                                    ReasonCode = DataServiceLayerExceptionCode.ObjectNotFound
                                };
                            }
                        }
                        else if (this.PortType == PortType.Network)
                        {
                            // The address is compared as text with String.CompareTo, so the same
                            // address written differently, for example with leading zeros, does
                            // not count as a duplicate.
                            if (GPD.IPAddress.CompareTo(this.IPAddress) == 0)
                            {
                                // A network conflict needs both the same address and the same
                                // port; the same port on a different address is allowed.
                                if (GPD.PortNumber.CompareTo(this.PortNumber) == 0)
                                {
                                    throw new DataServiceException("DuplicatePort", ClassType)
                                    {
                                        ReasonCode = DataServiceLayerExceptionCode.ObjectNotFound
                                    };
                                }
                            }
                        }
                    } 
                    
                }
                // Disposal happens only after the loop has found no duplicate.
                if (collcGPDs != null)
                {
                    collcGPDs.Dispose();
                }
            }
        }

        /// <summary>
        /// Only network devices are checked. The address is trimmed and written back, then rejected
        /// if empty or if IPValidation.VerifyIPAddress refuses it.
        /// </summary>
        private void ValidateIPAddress()
        {
            if (this.PortType == PortType.Network)
            {
                // IPAddress reads as an empty string when unset, so Trim never sees null. The
                // trimmed text is stored back, so the saved value has no surrounding whitespace.
                this.IPAddress = this.IPAddress.Trim();
                // An address of only spaces trims to length 0 and gets the empty-address message
                // rather than the invalid-address one.
                if (this.IPAddress.Length == 0)
                {
                    throw new DataServiceException("IPAddressCannotBeEmpty", ClassType)
                    {
                        ReasonCode = DataServiceLayerExceptionCode.ObjectNotFound
                    };
                }

                // The syntax rules applied are those of IPValidation.VerifyIPAddress.
                if (!IPValidation.VerifyIPAddress(this.IPAddress))
                {
                    throw new DataServiceException("InvalidIPAddress", ClassType)
                    {
                        ReasonCode = DataServiceLayerExceptionCode.ObjectNotFound
                    };
                }
            }
        }

        #endregion

        #region Deprecated Interpretable properties
        /// <summary>
        /// Gets or sets PartitionKey.
        /// </summary>
        [ToolTipText(typeof(BiDirectionalDevice), "PartitionToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Deprecated)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [UserSelectable(UserSelectableParams.New)]
        [Configurable((ConfigurableParams)6)]
        [PropertyCacheEnabled("PartitionID")]
        public ObjectKey PartitionKey
        {
            // A PartitionID below 1, including the Int32.MinValue read when none is stored, yields
            // a Partition key with value 0 instead of the raw sentinel.
            get
            {
                if (PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                return new ObjectKey(typeof(Partition), PartitionID);
            }
            set
            {
                // A null key, null Values or null first value sets PartitionID to 1, the same
                // value as the property's stored default.
                if ((value == null) || (value.Values == null) || (value.Values[0] == null))
                {
                    this.PartitionID = 1;
                }
                else
                {
                    // The first key value is unboxed as an int, so the key must hold an integer
                    // ID.
                    this.PartitionID = (int)value.Values[0];
                }
            }
        }
        /// <summary>
        /// Gets or sets HardwareFolderObjectKey.
        /// </summary>
        [ToolTipText(typeof(BiDirectionalDevice), "FolderToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Deprecated)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [UserSelectable(UserSelectableParams.New)]
        [PropertyCacheEnabled("FolderID")]
        public ObjectKey HardwareFolderObjectKey
        {
            get
            {
                // A FolderID of zero or less, including the unset sentinel, yields a
                // HardwareFolder key with value 0.
                if (FolderID <= 0)
                {
                    return new ObjectKey(typeof(HardwareFolder), 0);
                }
                else
                {
                    return new ObjectKey(typeof(HardwareFolder), FolderID);
                }    
            }
            set
            {
                // A null key or a key without values sets FolderID to 0, and ValidateFolder then
                // treats it as unset and picks a default folder for a new device.
                if (value != null)
                {
                    if (value.Values != null)
                    {
                        // The first key value is unboxed as an int and becomes the folder ID
                        // unchecked; ValidateFolder or the modified-state check tests it later.
                        this.FolderID = (int)value.Values[0];
                    }
                    else
                    {
                        this.FolderID = 0;
                    }
                }
                else
                {
                    this.FolderID = 0;
                }
            }
        }

        #endregion Deprecated Interpretable properties
        #region Deprecated Non-Interpretable Properties

        /// <summary>
        /// Gets the monitor state of the device. This property is deprecated, please use OnlineStatus instead.
        /// </summary>
        [PropertyCacheEnabled("OnlineStatus")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Deprecated)]
        [MonitorState()]
        public BiDirectionalDeviceMonitorState MonitorState
        {
            get
            {
                // The enum value is converted by its number, so each OnlineStatus maps to the
                // monitor state with the same underlying value.
                return (BiDirectionalDeviceMonitorState)OnlineStatus;
            }
        }

        /// <summary>
        /// Gets or sets the vendor; a negative value reads as General.
        /// </summary>
        public VendorType VendorEnum
        {
            get
            {
                // A negative stored vendor number reads as General; any other value, including
                // ones outside the accepted range, is returned unchanged.
                return (int)Vendor < 0 ? VendorType.General : Vendor;
            }
            set
            {
                // The value is written as an int under both the "Vendor" and "VendorEnum" names,
                // so Vendor reads back what this setter was given.
                this["Vendor"] = (int)value;
                this["VendorEnum"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets ParentObjectType. This property is deprecated, please use FolderID instead.
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.Deprecated)]
        [PropertyCacheEnabled("FolderID")]
        public Type ParentObjectType
        {
            get
            {
                // Only a FolderID of exactly -1 gives null. An unset FolderID reads as
                // Int32.MinValue, so it still reports the folder type.
                if (FolderID != -1)
                {
                    return (typeof(BiDirectionalFolder));
                }
                else
                {
                    return null;
                }
            }
            // The setter ignores its value, so the parent type cannot be changed through this
            // property.
            set
            {
            }
        }
        /// <summary>
        /// Gets or sets ParentObjectID. This property is deprecated, please use FolderID.
        /// </summary>
        [PropertyCacheEnabled("FolderID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Deprecated)]
        public int ParentObjectID
        {
            get
            {
                // This is a plain alias of FolderID in both directions, with the same unset value
                // of Int32.MinValue.
                return FolderID;
            }
            set
            {
                FolderID = value;
            }
        }

        /// <summary>
        /// The constructor takes no arguments and does nothing beyond the base constructor.
        /// </summary>
        public BiDirectionalDevice() { }

        #endregion

        #region Persistent Interpretable Properties
 
        /// <summary>
        /// Gets ObjectID.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, IsIndex = true, AutoGenerated = true, PrimaryKey = true)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceObjectIDToolTipText")]
        [UserSelectable(UserSelectableParams.Read)]
        [ControlIntegerRangeValidation(-2147483648, 2147483647)]
        public virtual int ObjectID
        {
            get
            {
                // ObjectID is read-only here, and an object with no stored ID yet reads as
                // Int32.MinValue. Delete and ValidateChangePartition pass this value straight into
                // their queries.
                object o = this["ObjectID"];
                if (o == null)
                {
                    return Int32.MinValue;
                }
                return (int)o;
            }
        }

        /// <summary>
        /// Gets or sets Name.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Size = 150, IsIndex = true)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceNameToolTipText")]
        [UserInterfaceProperty(QuickSearch = true, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        [UserSelectable(UserSelectableParams.False)]
        public virtual string Name
        {
            get
            {
                // Missing names read as empty strings, which ToString returns unchanged.
                object o = this["Name"];
                if (o == null)
                {
                    return "";
                }
                return (string)o;
            }
            set
            {
                this["Name"] = value;
            }
        }


        /// <summary>
        /// Gets or sets Description.
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceDescriptionToolTipText")]
        [UserInterfaceProperty(QuickSearch = true, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        [UserSelectable(UserSelectableParams.False)]
        public virtual string Description
        {
            get
            {
                // Missing descriptions read as empty strings, never null.
                object o = this["Description"];
                if (o == null)
                {
                    return "";
                }
                return (string)o;
            }
            set
            {
                this["Description"] = value;
            }
        }


        /// <summary>
        /// Gets or sets GUID.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, IsIndex = true, AutoGenerated = true)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceGUIDToolTipText")]
        [UserSelectable(UserSelectableParams.Read)]
        public virtual Guid GUID
        {
            get
            {
                // The GUID is read from the store and unboxed; a missing value gives the fixed
                // fallback below instead of null.
                object o = this["GUID"];
                if (o == null)
                {
                    return new Guid("00000000000000000000000000000000");
                }
                return (Guid)o;
            }
            set
            {
                this["GUID"] = value;
            }
        }


        /// <summary>
        /// Gets or sets PartitionID.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, IsIndex = true, DefaultValue = 1)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDevicePartitionIDToolTipText")]
        [ControlIntegerRangeValidation(-2147483648, 2147483647)]
        [Configurable(ConfigurableParams.ConfigTool)]
        public virtual int PartitionID
        {
            get
            {
                // A missing partition reads as Int32.MinValue, which PartitionKey reports as 0.
                object o = this["PartitionID"];
                if (o == null)
                {
                    return Int32.MinValue;
                }
                return (int)o;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }


        /// <summary>
        /// Gets or sets LastModifiedTime.
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceLastModifiedTimeToolTipText")]
        [UserSelectable(UserSelectableParams.Read)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                // A missing time reads as PlatformValues.MinDate rather than DateTime.MinValue.
                object o = this["LastModifiedTime"];
                if (o == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)o;
            }
            set
            {
                // The value is converted to UTC before storing. A value of unspecified kind is
                // treated as local time by ToUniversalTime, and a UTC value is stored unchanged.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }


        /// <summary>
        /// Gets or sets LastModifiedByID.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, IsIndex = false)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceLastModifiedByIDToolTipText")]
        [UserSelectable(UserSelectableParams.Read)]
        [ControlIntegerRangeValidation(1, 2147483647)]
        public virtual int LastModifiedByID
        {
            get
            {
                // A missing editor ID reads as Int32.MinValue, which lies outside the property's
                // range attribute of 1 and up.
                object o = this["LastModifiedByID"];
                if (o == null)
                {
                    return Int32.MinValue;
                }
                return (int)o;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }


        /// <summary>
        /// Gets or sets Template.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(QuickSearch = true, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        public virtual bool Template
        {
            get
            {
                // A missing flag reads as false, so an object without a stored value is validated
                // as a real device, not a template.
                object o = this["Template"];
                if (o == null)
                {
                    return false;
                }
                return (bool)o;
            }
            set
            {
                this["Template"] = value;
            }
        }


        /// <summary>
        /// Gets or sets Vendor.
        /// </summary>
        [PersistentProperty("Vendor", DbType.Int32, IsIndex = false, Nullable = true, DefaultValue = 1)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceVendorToolTipText")]
        [Configurable(ConfigurableParams.Central)]
        [Configurable(ConfigurableParams.User)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox")]
        [UserSelectable(UserSelectableParams.New)]
        public virtual VendorType Vendor
        {
            get
            {
                // The vendor is stored as an int and unboxed straight to the enum when read back;
                // a missing value reads as VendorType.Unknownn.
                object o = this["Vendor"];
                if (o == null)
                {
                    return VendorType.Unknownn;
                }
                return (VendorType)o;
            }
            set
            {
                // The vendor is stored as an int, the same form VendorEnum writes.
                this["Vendor"] = (int)value;
            }
        }


        /// <summary>
        /// Gets or sets Enabled.
        /// </summary>
        [PersistentProperty("Enabled", DbType.Boolean, IsIndex = false)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(QuickSearch = true, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        [Configurable(ConfigurableParams.User)]
        [Configurable(ConfigurableParams.Central)]
        public virtual bool Enabled
        {
            get
            {
                // A missing flag reads as false, the same value that makes Validate reset
                // monitoring point statuses when Enabled changes.
                object o = this["Enabled"];
                if (o == null)
                {
                    return false;
                }
                return (bool)o;
            }
            set
            {
                this["Enabled"] = value;
            }
        }


        /// <summary>
        /// Gets or sets PortNumber.
        /// </summary>
        [PersistentProperty("PortNumber", DbType.Int32, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDevicePortNumberToolTipText")]
        [UserSelectable(UserSelectableParams.New)]
        [Configurable(ConfigurableParams.User)]
        [Configurable(ConfigurableParams.Central)]
        [ControlIntegerRangeValidation(1, 2147483647)]
        public virtual int PortNumber
        {
            get
            {
                // A missing port reads as Int32.MinValue, which fails the 1 to 49151 check in
                // Validate.
                object o = this["PortNumber"];
                if (o == null)
                {
                    return Int32.MinValue;
                }
                return (int)o;
            }
            set
            {
                this["PortNumber"] = value;
            }
        }


        /// <summary>
        /// Gets or sets TimeOutDelayTime.
        /// </summary>
        [PersistentProperty("TimeOutDelayTime", DbType.Int32, IsIndex = false, DefaultValue = 20)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceTimeOutDelayTimeToolTipText")]
        [UserSelectable(UserSelectableParams.New)]
        [Configurable(ConfigurableParams.User)]
        [Configurable(ConfigurableParams.Central)]
        [ControlIntegerRangeValidation(0, 2147483647)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public virtual int TimeOutDelayTime
        {
            get
            {
                // A missing value reads as Int32.MinValue, which fails the 0 to 300 check in
                // Validate.
                object o = this["TimeOutDelayTime"];
                if (o == null)
                {
                    return Int32.MinValue;
                }
                return (int)o;
            }
            set
            {
                this["TimeOutDelayTime"] = value;
            }
        }


        /// <summary>
        /// Gets or sets CommFailureDelayTime.
        /// </summary>
        [PersistentProperty("CommFailureDelayTime", DbType.Int32, IsIndex = false, DefaultValue = 300)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceCommFailureDelayTimeToolTipText")]
        [UserSelectable(UserSelectableParams.New)]
        [Configurable(ConfigurableParams.User)]
        [Configurable(ConfigurableParams.Central)]
        [ControlIntegerRangeValidation(0, 2147483647)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public virtual int CommFailureDelayTime
        {
            get
            {
                // A missing value reads as Int32.MinValue, which fails the 0 to 9999 check in
                // Validate.
                object o = this["CommFailureDelayTime"];
                if (o == null)
                {
                    return Int32.MinValue;
                }
                return (int)o;
            }
            set
            {
                this["CommFailureDelayTime"] = value;
            }
        }



        /// <summary>
        /// Gets or sets HeaderCharacter.
        /// </summary>
        [PersistentProperty("HeaderCharacter", DbType.Int32, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceHeaderCharacterToolTipText")]
        [UserSelectable(UserSelectableParams.New)]
        [Configurable(ConfigurableParams.User)]
        [Configurable(ConfigurableParams.Central)]
        [ControlIntegerRangeValidation(0, 2147483647)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public virtual int HeaderCharacter
        {
            get
            {
                // A missing value reads as Int32.MinValue, which fails the single-byte check in
                // Validate.
                object o = this["HeaderCharacter"];
                if (o == null)
                {
                    return Int32.MinValue;
                }
                return (int)o;
            }
            set
            {
                this["HeaderCharacter"] = value;
            }
        }

        /// <summary>
        /// Gets or sets TrailerCharacter.
        /// </summary>
        [PersistentProperty("TrailerCharacter", DbType.Int32, IsIndex = false, DefaultValue = 13)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceTrailerCharacterToolTipText")]
        [UserSelectable(UserSelectableParams.New)]
        [Configurable(ConfigurableParams.User)]
        [Configurable(ConfigurableParams.Central)]
        [ControlIntegerRangeValidation(0, 2147483647)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public virtual int TrailerCharacter
        {
            get
            {
                // A missing value reads as Int32.MinValue; Validate accepts only 0 to 255.
                object o = this["TrailerCharacter"];
                if (o == null)
                {
                    return Int32.MinValue;
                }
                return (int)o;
            }
            set
            {
                this["TrailerCharacter"] = value;
            }
        }

		/// <summary>
        /// Gets or sets DevicePollPeriod.
        /// </summary>
        [PersistentProperty("DevicePollPeriod", DbType.Int32, IsIndex = false, DefaultValue = 10)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceDevicePollPeriodToolTipText")]
        [UserSelectable(UserSelectableParams.New)]
        [Configurable(ConfigurableParams.User)]
        [Configurable(ConfigurableParams.Central)]
        [ControlIntegerRangeValidation(0, 2147483647)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public virtual int DevicePollPeriod
        {
            get
            {
                // A missing value reads as Int32.MinValue, which fails the 0 to 1000 check in
                // Validate.
                object o = this["DevicePollPeriod"];
                if (o == null)
                {
                    return Int32.MinValue;
                }
                return (int)o;
            }
            set
            {
                this["DevicePollPeriod"] = value;
            }
        }


		/// <summary>
        /// Gets or sets PollCommand.
        /// </summary>
        [PersistentProperty("PollCommand", DbType.String, IsIndex = false, Size = 2000, Nullable = true)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDevicePollCommandToolTipText")]
        [UserSelectable(UserSelectableParams.New)]
        [Configurable(ConfigurableParams.User)]
        [Configurable(ConfigurableParams.Central)]
        public virtual string PollCommand
        {
            get
            {
                // A missing command reads as an empty string; CopyTo passes it on unchanged.
                object o = this["PollCommand"];
                if (o == null)
                {
                    return "";
                }
                return (string)o;
            }
            set
            {
                this["PollCommand"] = value;
            }
        }


		/// <summary>
        /// Gets or sets PollCommandAcknowledgement.
        /// </summary>
        [PersistentProperty("PollCommandAcknowledgement", DbType.String, IsIndex = false, Size = 2000, Nullable = true)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDevicePollCommandAcknowledgementToolTipText")]
        [UserSelectable(UserSelectableParams.New)]
        [Configurable(ConfigurableParams.User)]
        [Configurable(ConfigurableParams.Central)]
        public virtual string PollCommandAcknowledgement
        {
            get
            {
                // A missing acknowledgement reads as an empty string, never null.
                object o = this["PollCommandAcknowledgement"];
                if (o == null)
                {
                    return "";
                }
                return (string)o;
            }
            set
            {
                this["PollCommandAcknowledgement"] = value;
            }
        }

        /// <summary>
        /// Gets or sets SendRetryTime.
        /// </summary>
        [PersistentProperty("SendRetryTime", DbType.Int32, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceSendRetryTimeToolTipText")]
        [UserSelectable(UserSelectableParams.New)]
        [Configurable(ConfigurableParams.User)]
        [Configurable(ConfigurableParams.Central)]
        [ControlIntegerRangeValidation(0, 2147483647)]
        public virtual int SendRetryTime
        {
            get
            {
                // A missing value reads as Int32.MinValue; Validate accepts only 0 to 3.
                object o = this["SendRetryTime"];
                if (o == null)
                {
                    return Int32.MinValue;
                }
                return (int)o;
            }
            set
            {
                this["SendRetryTime"] = value;
            }
        }


		/// <summary>
        /// Gets or sets MessageBufferSize.
        /// </summary>
        [PersistentProperty("MessageBufferSize", DbType.Int32, IsIndex = false, DefaultValue = 2000)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceMessageBufferSizeToolTipText")]
        [UserSelectable(UserSelectableParams.New)]
        [Configurable(ConfigurableParams.User)]
        [Configurable(ConfigurableParams.Central)]
        [ControlIntegerRangeValidation(0, 2147483647)]
        public virtual int MessageBufferSize
        {
            get
            {
                // A missing value reads as Int32.MinValue; Validate accepts only 100 to 10000.
                object o = this["MessageBufferSize"];
                if (o == null)
                {
                    return Int32.MinValue;
                }
                return (int)o;
            }
            set
            {
                this["MessageBufferSize"] = value;
            }
        }

        /// <summary>
        /// Gets or sets OnlineStatus.
        /// </summary>
        [PersistentProperty("OnlineStatus", DbType.Int32, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceOnlineStatusToolTipText")]
        [UserSelectable(UserSelectableParams.New)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Deprecated)]
        [Configurable(ConfigurableParams.User)]
        [Configurable(ConfigurableParams.Central)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox",
            QuickSearch = false)]
        public virtual OnlineStatus OnlineStatus
        {
            get
            {
                // A missing status reads as Unknown, and MonitorState converts this same value.
                object o = this["OnlineStatus"];
                if (o == null)
                {
                    return OnlineStatus.Unknown;
                }
                return (OnlineStatus)o;
            }
            set
            {
                // The status is stored as an int and unboxed back to the enum when read.
                this["OnlineStatus"] = (int)value;
            }
        }


        /// <summary>
        /// Gets or sets FolderID.
        /// </summary>
        [PersistentProperty("FolderID", DbType.Int32, IsIndex = false, Nullable = true)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceFolderIDToolTipText")]
        [UserSelectable(UserSelectableParams.Read)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Deprecated)]
        [Configurable(ConfigurableParams.ConfigTool)]
        [ControlIntegerRangeValidation(1, 2147483647)]
        public virtual int FolderID
        {
            get
            {
                // A missing folder reads as Int32.MinValue. ValidateFolder treats that as unset,
                // and ParentObjectType still reports the folder type for it.
                object o = this["FolderID"];
                if (o == null)
                {
                    return Int32.MinValue;
                }
                return (int)o;
            }
            set
            {
                this["FolderID"] = value;
            }
        }


			/// <summary>
        /// Gets or sets JournalUnknownMessage.
        /// </summary>
        [PersistentProperty("JournalUnknownMessage", DbType.Boolean, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceJournalUnknownMessageToolTipText")]
        [UserSelectable(UserSelectableParams.New)]
        [Configurable(ConfigurableParams.Central)]
        [Configurable(ConfigurableParams.User)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
            QuickSearch = false)]
        public virtual bool JournalUnknownMessage
        {
            get
            {
                // A missing flag reads as false, the same as the stored default.
                object o = this["JournalUnknownMessage"];
                if (o == null)
                {
                    return false;
                }
                return (bool)o;
            }
            set
            {
                this["JournalUnknownMessage"] = value;
            }
        }


        /// <summary>
        /// Gets or sets PortType.
        /// </summary>
        [PersistentProperty("PortType", DbType.Int32, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDevicePortTypeToolTipText")]
        [UserSelectable(UserSelectableParams.New)]
        [Configurable(ConfigurableParams.User)]
        [Configurable(ConfigurableParams.Central)]
        public virtual PortType PortType
        {
            get
            {
                // A missing port type reads as Serial, so an unset device skips the network-only
                // address and reconnection checks.
                object o = this["PortType"];
                if (o == null)
                {
                    return PortType.Serial;
                }
                return (PortType)o;
            }
            set
            {
                // The port type is stored as an int and unboxed back to the enum when read.
                this["PortType"] = (int)value;
            }
        }


        /// <summary>
        /// Gets or sets IPAddress.
        /// </summary>
        [PersistentProperty("IPAddress", DbType.String, IsIndex = false, Size = 100, Nullable = true)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceIPAddressToolTipText")]
        [UserSelectable(UserSelectableParams.New)]
        [Configurable(ConfigurableParams.User)]
        [Configurable(ConfigurableParams.Central)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string IPAddress
        {
            get
            {
                // A missing address reads as an empty string. For a network device that fails
                // ValidateIPAddress with the empty-address message.
                object o = this["IPAddress"];
                if (o == null)
                {
                    return "";
                }
                return (string)o;
            }
            set
            {
                this["IPAddress"] = value;
            }
        }


		/// <summary>
        /// Gets or sets ReconnectionPeriod.
        /// </summary>
        [PersistentProperty("ReconnectionPeriod", DbType.Int32, IsIndex = false, DefaultValue = 3)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceReconnectionPeriodToolTipText")]
        [UserSelectable(UserSelectableParams.New)]
        [Configurable(ConfigurableParams.User)]
        [Configurable(ConfigurableParams.Central)]
        [ControlIntegerRangeValidation(1, 100)]
        public virtual int ReconnectionPeriod
        {
            get
            {
                // A missing value reads as Int32.MinValue, which fails the 1 to 100 check for
                // network devices only.
                object o = this["ReconnectionPeriod"];
                if (o == null)
                {
                    return Int32.MinValue;
                }
                return (int)o;
            }
            set
            {
                this["ReconnectionPeriod"] = value;
            }
        }

        /// <summary>
        /// Gets or sets CurrentActionID.
        /// </summary>
        [PersistentProperty("CurrentActionID", DbType.Int32, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BiDirectionalDevice), "BiDirectionalDeviceCurrentActionIDToolTipText")]
        [UserSelectable(UserSelectableParams.Read)]
        [Configurable(ConfigurableParams.User)]
        [Configurable(ConfigurableParams.Central)]
        public virtual int CurrentActionID
        {
            get
            {
                // A missing value reads as Int32.MinValue. This property is neither validated nor
                // copied by CopyTo.
                object o = this["CurrentActionID"];
                if (o == null)
                {
                    return Int32.MinValue;
                }
                return (int)o;
            }
            set
            {
                this["CurrentActionID"] = value;
            }
        }
        #endregion
    }
}
