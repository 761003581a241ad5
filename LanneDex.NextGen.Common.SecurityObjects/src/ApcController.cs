/*
 * Holds one APC controller record whose typed properties read and write a keyed store through the
 * base indexer, mapping unset values to fixed defaults such as int.MinValue, empty string or a
 * named enum member. For a stored controller, Initialize gathers its main board, add-on board,
 * action items and holiday-list links into Container and takes the firmware file list from a cache
 * shared by all instances. Validate does work only for new or modified non-template objects. It
 * makes folder and partition agree, enforces the port, address and partition-privilege rules, and
 * queues cleanup objects in Container. Delete marks dependent doors, elevators, holiday links and
 * sequences for deletion, detaches events, and calls the base Delete last. Objects placed in
 * Container are how these overrides hand related records to the save, and the inline comment in
 * Delete notes that events outside Container are not saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Extensions;
using System.Configuration;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Runtime.Serialization;


namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// APC class, is child of the Controller class
	/// NOTE: All actions are executed on the Read server unless indicated otherwise.
	/// </summary>
    [System.Runtime.InteropServices.GuidAttribute("33E898B8-D5CC-4fb5-9391-FDB5E0E69B66"), 
    PersistentClass("APCController", false),
    ClassDescription(typeof(ApcController), "ApcControllerDescription"),
    UserSelectable(UserSelectableParams.UpdateAndRead),
    DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects"),
    LookUpIDAttribute(typeof(HardwareFolder), "HardwareFolderObjectKey", "FolderID", "ObjectID", "Name"),
    LookUpID(typeof(CommPortApc), "CommPortApcObjectKey", "PortID", "ObjectID", "Name"),
    LookUpID(typeof(RMReaderLCDMessageSet), "RMLCDMessageSetObjectKey", "RMLCDMessageSetID", "ObjectID", "Name"),
    LookUpID(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), "TimeZoneKey", "TimeZone", "ObjectID", "Name"),
    ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcMainBoard", "ObjectID", "ControllerID", 47, ChildOrder = 1),
    ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcAddOnBoard", "ObjectID", "ControllerID", 48, ChildOrder = 2),
    ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcDoor", "ObjectID", "ControllerID", ChildCollectionAccess.All, 49, ChildOrder = 3),
    ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Elevator", "ObjectID", "ControllerID", ChildCollectionAccess.All, 50, ChildOrder = 4),
    ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ControllerHolidayList", "ObjectID", "ControllerID", 51, ChildOrder = 5),
    OwnerActionBehavior(OwnerActionBehaviorAttribute.CauseListBehavior.Clear),
    CLSCompliant(false),
    ObjectKeyTagProperties("CertificateSigningStatus", "OnlineStatus", "MaintenanceMode"),
    LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name"),
    ControllerOptions(MaxCardFormats = 8, MaxFacilityCodes = 55, MaxElevators = 16,
        SupportsMultipleOutputActivation = true, IncludeReaderCardFormatsWithOffsets = true, DisableAssignedButtonOutputs = true),
    ]
    public class ApcController : Controller, IApcController
    {
        //APC firmware files list, in form path&filename
        static private FileInfo[] firmwareFileList = null;

        /// <summary>
        /// initialize the trace switch
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ApcController", "ApcController Trace Switch");

        // Per-instance reference to the firmware file list, exposed read-only through
        // FirmwareFiles and marked DataMember so it travels with the serialized object. Initialize
        // assigns it only for objects that are not New, so a freshly created controller reports
        // null here.
        [DataMember]
        private FileInfo[] _firmwareFiles;

        /// <summary>
        /// Clone
        /// </summary>
        /// <param name="newObject"></param>
        /// <returns></returns>
        /// <Version>2.70.154.0</Version>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // The target is treated as an IApcController and receives each APC configuration value
            // named below. Anything not named here reaches the copy only if base.CopyTo copies it.
            IApcController apcController = newObject as IApcController;

            apcController.Address = this.Address;
            apcController.APCType = this.APCType;
            apcController.CommFailDelay = this.CommFailDelay;
            apcController.CommFailPollPeriod = this.CommFailPollPeriod;
            apcController.ConnectType = this.ConnectType;
            apcController.Enabled = this.Enabled;
            apcController.HostCommFailDelay = this.HostCommFailDelay;
            apcController.PercentFull = this.PercentFull;
            apcController.PortID = this.PortID;
            apcController.PollPeriod = this.PollPeriod;
            apcController.TimeZone = this.TimeZone;
            apcController.WaitTime = this.WaitTime;
            apcController.RMLCDMessageSetID = this.RMLCDMessageSetID;

            // MaintenanceMode is copied next to the configuration values. It is also one of the
            // ObjectKeyTagProperties declared on the class, so a copy carries the same tag value.
            apcController.MaintenanceMode = this.MaintenanceMode;

            // base.CopyTo runs after the APC-specific assignments, so if the base writes any of
            // the same properties, the base value is the one left on the copy. State images are
            // copied last from this object to newObject.
            base.CopyTo(apcController);
            ObjectUtils.CopyStateImages(this, newObject);
        }
        /// <summary>
        /// GetControllerName
        /// </summary>
        public override string ControllerName { get { return Properties.Resources.ApcController; } }
        /// <summary>
        /// BoardType Override. This one returns ApcBoard type.
        /// </summary>
        public override Type BoardType { get { return typeof(ApcBoard); } }
        /// <summary>
        /// Input Override. This one returns ApcInput type.
        /// </summary>
        public override Type InputType { get { return typeof(ApcInput); } }
        /// <summary>
        /// Reader Override. This one returns ApcReader type.
        /// </summary>
        public override Type ReaderType { get { return typeof(ApcReader); } }
        /// <summary>
        /// BoardTypesThatDisallowOutputTriggersFromCommFail_TamperInputs Override. This one returns a list of types to bar.
        /// </summary>
        public override Type[] BoardTypesThatDisallowOutputTriggersFromCommFail_TamperInputs { get { return new Type[] { typeof(ApcR8OutputBoard) }; } }

        /// <summary>
        /// ApcController.FirmwareFiles.Get
        /// </summary>
        [UserSelectable(UserSelectableParams.ReadOnly)]
        public FileInfo[] FirmwareFiles
        {
            // Returns the array handed out by GetFirmwareFileList, which is the same array object
            // for every controller instance. Changing its elements therefore affects all
            // controllers in the process.
            get { return _firmwareFiles; }
        }

        /// <summary>
        /// ApcController.Initialize
        /// Will be called after the active object has been constructed.
        /// This is where static constructs should be added to get the object correct for for example an object containment scenario.
        /// </summary>
        #region Initialize-PreRulebase-PostRulebase-PreSave-PostSave methods
        protected override void Initialize(bool loadContainer)
        {
            // New objects may have no ObjectKey yet, so the trace logs 0 as the id instead of
            // dereferencing a null key.
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In apCController.Initialize; Id: {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);

            // A New object gets status defaults and, if asked, an empty main board. A stored
            // object instead loads its existing children and the firmware list.
            if (State == ObjectState.New)
            {
                //Add default values
                //Set the new status variables to default values.
                OnlineStatus = OnlineStatus.Unknown;
                // New controllers start with an empty firmware version string and normal
                // communication state. MonitorState therefore reports Online or CommFail for them,
                // depending on OnlineStatus, once Enabled is set.
                FirmwareVersionStatus = "";
                CommunicationStatus = ApcCommState.ApcCommNormal;
                // Certificate signing starts as not applicable. This is the same value the getter
                // and InitializeFromDataRow use when the stored value is missing.
                CertificateSigningStatus = CertificateSigningRequest.CertificateSigningNotApplicable;

                // The fixed default is built with DateTimeKind.Unspecified. The HostCommFailDelay
                // setter calls ToUniversalTime, which treats an unspecified time as local, so the
                // stored value is shifted by the local UTC offset of the machine that runs this.
                HostCommFailDelay = new DateTime(1970, 1, 1, 0, 1, 0);
                // With loadContainer set, a newly created main board is put into Container so that
                // it is processed together with the new controller. Without it, the controller
                // starts with no board object in Container.
                if (loadContainer)
                {
                    var apcMainBoard = (ApcMainBoard)ClientServerConnection.Instance.CreateObject(typeof(ApcMainBoard));
                    Container.Add(apcMainBoard);
                }
            }
            else
            {
                if (loadContainer)
                {
                    //Load main board
                    string searchCriteria = "ControllerId = ?";
                    // Both board lookups below reuse this criteria string and this key array,
                    // which is the controller's ObjectID matched against the board's ControllerId.
                    object[] keys = new object[] { this.ObjectID };
                    // FindObject returns a single board or null. A controller without a stored
                    // main board simply has none added to Container.
                    var componentBoard = (ApcMainBoard)ClientServerConnection.Instance.FindObject(typeof(ApcMainBoard), searchCriteria, keys);
                    if (componentBoard != null)
                    {
                        Container.Add(componentBoard);
                        componentBoard.Dispose();
                    }

                    //Load add-on board
                    var addOnBoard = (ApcAddOnBoard)ClientServerConnection.Instance.FindObject(typeof(ApcAddOnBoard), searchCriteria, keys);
                    // The add-on board is optional. When no add-on board row exists for this
                    // controller, nothing is added for it.
                    if (addOnBoard != null)
                    {
                        Container.Add(addOnBoard);
                        addOnBoard.Dispose();
                    }

                    //load actions
                    searchCriteria = "SourceID = ? and SourceType = ?";
                    // Action items are matched on the integer first value of the ObjectKey plus
                    // the key's full class type name. For example, an ApcController with key value
                    // 42 finds only items whose SourceID is 42 and whose SourceType is that class
                    // name, so items of other classes with the same id are excluded.
                    keys = new object[] { (int)ObjectKey.Values[0], ObjectKey.ClassType.FullName };

                    // Every action item returned is added to Container and the collection is
                    // disposed after the loop.
                    var et = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), searchCriteria, keys) as IDataServiceCollection;
                    foreach (IDataServiceObject dso in et)
                        Container.Add(dso);
                    et.Dispose();

                    searchCriteria = "ControllerID = ? and ControllerClassType = ?";
                    // Unlike the action lookup above, the holiday-list query uses the
                    // ApcController type name, not ObjectKey.ClassType. An instance of a derived
                    // type therefore still finds associations stored under ApcController.
                    keys = new object[] { this.ObjectID, typeof(ApcController).FullName };

                    var controllerHolidayListAssocations = ClientServerConnection.Instance.FindCollection(typeof(ControllerHolidayList), searchCriteria, keys) as IDataServiceCollection;
                    foreach (IDataServiceObject dso in controllerHolidayListAssocations)
                        Container.Add(dso);
                    controllerHolidayListAssocations.Dispose();
                }

                // The firmware list is taken for every stored controller, whether or not
                // loadContainer was requested. Only New objects skip it.
                _firmwareFiles = GetFirmwareFileList();
            }
        }

        /// <summary>
        /// Get firmware files available.
        /// </summary>
        /// <returns></returns>
        ///<Version>7.01.1.0</Version>
        private static FileInfo[] GetFirmwareFileList()
        {
            // The list is cached in a static field shared by all controllers. Once a directory has
            // been read the cached array is returned on every later call, because nothing in this
            // class resets it. If neither directory exists or an exception is caught, the field
            // stays null and the next call searches again.
            if (firmwareFileList == null)
            {
                // find firmware file list directory
                try
                {
                    // retrieve the appropriate path strings
                    string firmwareDirPath = Application.StartupPath + "\\ServerComponents\\apC\\Firmware";
                    // The first choice is the ServerComponents\apC\Firmware folder under the
                    // executable's startup directory.
                    DirectoryInfo firmwareDi = new DirectoryInfo(firmwareDirPath);
                    // When the server-side folder is absent, the apC\Firmware folder directly
                    // under the startup directory is tried instead.
                    if (!firmwareDi.Exists)
                    {
                        // fall back to the client app dir
                        firmwareDi = new DirectoryInfo(Application.StartupPath + "\\apC\\Firmware");
                    }
                    // If neither folder exists, no files are listed and the method returns null,
                    // so FirmwareFiles is null for the controller that asked.
                    if (firmwareDi.Exists)
                    {
                        // GetFiles without a pattern lists only the files directly in the folder,
                        // not those in subfolders.
                        firmwareFileList = firmwareDi.GetFiles();
                    }
                }
                catch (ArgumentException)
                {
                    // Each caught exception is only written to the trace when the ApcController
                    // switch enables error output. In every case the method still returns
                    // normally, with a null result.
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine("Missing the \\ServerComponents\\apC\\Firmware folder");
                    }
                }
                catch (PathTooLongException ptle)
                {
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine(ptle.Message);
                    }
                }
                catch (System.Security.SecurityException se)
                {
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine(se.Message);
                    }
                }
                catch (DirectoryNotFoundException)
                {
                    //At this moment, this exception should not be thrown, since before using this path, we check 
                    //whether the folder with this path exist, or not
                    //catch this exception in case of unexpected firmware path found issue
                    if (_traceSwitch.TraceError)
                    {
                        Trace.WriteLine("Missing the \\ServerComponents\\APC\\Firmware folder");
                    }
                }
            }
            // The static array itself is returned, not a copy, so every caller shares one array
            // object.
            return firmwareFileList;
        }

        /// <summary>
        /// ApcController.Validate
        /// This method should be overridden in the derived class
        /// to provide any validation of the fields after they have been set.
        /// </summary>
        protected override void Validate(IDataServiceObject currentOperator)
        {
            // The trace prints 0 when there is no ObjectKey yet, as in Initialize.
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In ApcController.Validate; ID: {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);

            // Templates skip everything below, including the port, address and partition rules and
            // the base validation.
            if (Template) //no validation for templates
                return;

            // Objects that are neither New nor Modified are accepted without any checks.
            if (State == ObjectState.New || State == ObjectState.Modified)
            {
                // Validate folders.  New hardware objects must have a folder.
                ValidateFolder();

                // ValidateFolder has just taken PartitionID from the folder. Every board in
                // Container now receives that partition and a back-reference to this controller,
                // while other contained objects such as action items are left as they are.
                foreach (IDataServiceObject dso in Container)
                {
                    if (dso is IApcBoard)
                    {
                        var board = (IApcBoard)dso;
                        board.PartitionID = this.PartitionID;
                        board.Controller = this;
                    }
                }

                // This call runs first. It throws when an enabled controller has no port, and it
                // can quietly set Enabled to false when the chosen port is disabled.
                ValidateEnabledPort(currentOperator);

                // This rejects a second controller on the same port and address. It compares port
                // and address only and does not look at this controller's Enabled value.
                ValidateSameEnabledPortAddress();

                // When the folder changed, PartitionID is re-read from the HardwareFolder found by
                // the new FolderID. The operator's rights are then checked for moving from
                // whatever PartitionID held just before that lookup.
                if (ChangedPropertyDictionary.ContainsKey("FolderID"))
                {
                    PropertyChangedEventArgs changedProperty = ChangedPropertyDictionary["FolderID"];
                    int oldFolderID = (int)changedProperty.OldValue;
                    int oldPartitionID = this.PartitionID;

                    // If no folder is found for the new FolderID, PartitionID keeps its current
                    // value and the privilege check compares a partition with itself.
                    var hardwareFolder = ClientServerConnection.Instance.FindObject(typeof(HardwareFolder), "ObjectID = ?", new Object[] { this.FolderID }, false) as HardwareFolder;
                    if (hardwareFolder != null)
                    {
                        this.PartitionID = hardwareFolder.PartitionID;
                    }

                    //check if user is own the permission to change partition                   
                    ValidateChangePartition(currentOperator, oldPartitionID, this.PartitionID);
                }
                // This block is independent of the folder block above. When both FolderID and
                // PartitionID changed, ValidateChangePartition runs twice and its container
                // loading is repeated.
                if (ChangedPropertyDictionary.ContainsKey("PartitionID"))
                {
                    PropertyChangedEventArgs changedProperty = ChangedPropertyDictionary["PartitionID"];
                    // The recorded old value is unboxed directly to int, so the change record must
                    // hold a boxed int for this line to succeed.
                    int oldPartitionID = (int)changedProperty.OldValue;

                    //check if user is own the permission to change partition                   
                    ValidateChangePartition(currentOperator, oldPartitionID, this.PartitionID);
                }

                // The local-only check runs for every new or modified controller before the
                // property-specific branches below.
                AppServerValidationHelper.ValidateLocalOnlyObject(this);
                // At most one of the two branches runs. When TimeZone changed, the Enabled cleanup
                // below is skipped for this save, and base.Validate is reached only from this
                // branch.
                if (ChangedPropertyDictionary.ContainsKey("TimeZone"))
                {
                    // For local only objects validation cannot depend on an update to the object's unique keys
                    base.Validate(currentOperator);
                }
                else if (ChangedPropertyDictionary.ContainsKey("Enabled"))
                {
                    PropertyChangedEventArgs changedProperty = ChangedPropertyDictionary["Enabled"];
                    bool oldValue = (bool)changedProperty.OldValue;
                    // Both values of the change record are unboxed as bool. Only a change from
                    // true to false starts the cleanup: enabling a controller, or a false-to-false
                    // record, does nothing here.
                    bool newValue = (bool)changedProperty.NewValue;

                    if (newValue == false && oldValue == true)
                    {
                        #region Delete card panel data
                        // The card panel file is deleted only when the ApcDriver
                        // SupportPersonalDataStorage system variable is true; false is the default
                        // when it is not set. For ObjectID 12 the file is CardPanel_12.sdf in the
                        // configured folder. Any exception is traced and swallowed, so a missing
                        // or locked file never stops validation.
                        try
                        {
                            bool isLocalPersonalCache = InternalSystemVariables.GetInternalSystemVariableBool("ApcDriver", "SupportPersonalDataStorage", false);
                            if (isLocalPersonalCache)
                            {
                                string filePath = InternalSystemVariables.GetInternalSystemVariableString("ApcDriver", "PersonalDataStorageFilePath");
                                string fileName = string.Format(CultureInfo.CurrentCulture, "CardPanel_{0}.sdf", this.ObjectID);
                                if (File.Exists(filePath + "\\" + fileName))
                                {
                                    File.Delete(filePath + "\\" + fileName);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(" Delete SQL compact file got exception as " + ex.Message);
                        }
                        #endregion

                        #region Deleting all Access Sequences in DB. Firmware 5.0 or lower does not support Access Sequences so remove them from the DB.
                        // Every ApcSequence row of this controller is marked for deletion and
                        // added to Container, so the sequences are removed together with the save
                        // that disables the controller.
                        string searchCriteria = "controllerID = ?";
                        object[] keys = new object[] { this.ObjectID };
                        IDataServiceCollection apcSequenceList = ClientServerConnection.Instance.FindCollection(typeof(ApcSequence), searchCriteria, keys) as IDataServiceCollection;
                        if(apcSequenceList != null)
                        {
                            foreach(IDataServiceObject dso in apcSequenceList)
                            {
                                var apcSequenct = dso as ApcSequence;
                                if (apcSequenct != null)
                                {
                                    apcSequenct.MarkForDeletion = true;
                                    Container.Add(apcSequenct);
                                }
                            }
                            if (null != apcSequenceList)
                            {
                                apcSequenceList.Dispose();
                            }
                        }
                        #endregion
                    }
                }

            }
        }
        #endregion

        /// <summary>
        /// Validate the folder assigned to the controller exists in the database, then sets the partition id based on the folder partition
        /// </summary>
        /// <Version>2.70.0.0</Version>
        private void ValidateFolder()
        {

            // Both PartitionID and FolderID are overwritten from the folder that GetFolder
            // returns. Whatever folder it resolves becomes authoritative for the controller, and
            // the partition of that folder wins over any partition set directly on the controller.
            var folder = HardwareFolder.GetFolder<HardwareFolder>(FolderID);

            //Assign the hardware partition id
            this.PartitionID = folder.PartitionID;

            //The validation logic above moves the hardware object to the default folder for the partition if the partition has changed
            //but it doesn't update the folder id so correct that here.
            this.FolderID = folder.ObjectID;


        }


        /*! \fn ValidateEnabledPort(IDataServiceObject currentOperator)
	   */
        /// <summary>
        /// Check to see if the selected comm port is valid for an enabled APC.
        /// disables the APC if the comm port is disabled.
        /// </summary>
        /// <param name="currentOperator">current operator</param>
        /// <Version>2.70.0.0</Version>        
        private void ValidateEnabledPort(IDataServiceObject currentOperator)
        {
            // A disabled controller skips both port checks, so it can be saved without a port.
            if (this.Enabled)
            {
                // PortKey turns an unset PortID (int.MinValue) into key value 0. Both an unset
                // port and a port id of 0 therefore fail here, and only while the controller is
                // enabled.
                if ((int)this.PortKey.Values[0] == 0)
                {
                    // InvalidEnabledApcNoPort is a resource key for the message. The reason code
                    // marks the error as an invalid property value.
                    var ex = new DataServiceException("InvalidEnabledApcNoPort", typeof(ApcController));
                    ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPersistentObjectPropertyValue;
                    throw ex;
                }

                //SDI 61229. Default to not being able to change the enable setting. the following if statement will throw if the user is not allowed
                // to modify this or not. It is only checked if the states is new/changed and Enabled or PortID are modified.
                bool operatorIsSuper = false;
                Operator op = currentOperator as Operator;
                // Only an operator object whose ObjectID is exactly 1 bypasses the disabled-port
                // rule. Any other operator, or a null or non-Operator value, goes through it.
                if (op != null && op.ObjectID == 1)
                {
                    operatorIsSuper = true;
                }

                // The port row is only read when the controller is new or its PortID or Enabled
                // value changed. An unchanged, already enabled controller is not re-checked
                // against its port.
                if (operatorIsSuper == false && (this.State == ObjectState.New || this.ChangedPropertyDictionary.ContainsKey("PortID") || this.ChangedPropertyDictionary.ContainsKey("Enabled")))
                {
                    string criteria = "ObjectID=?";
                    object[] values = new object[] { this.PortID };
                    var port = ClientServerConnection.Instance.FindObject(typeof(CommPortApc), criteria, values) as ICommPortApc;

                    // A disabled port switches the controller off instead of throwing, and the
                    // save then continues. If the port row cannot be found, Enabled is left as it
                    // is.
                    if (port != null && port.Enabled == false)
                    {
                        this.Enabled = false;
                    }

                }
            }
        }

        /*! \fn ValidateSameEnabledPortAddress()
	   */
        /// <summary>
        /// this validator makes sure that we're not trying to enable a APC with the same port
        /// and address as another enabled APC
        /// </summary>
        /// <Version>2.70.0.0</Version>        
        private void ValidateSameEnabledPortAddress()
        {
            // A missing port means there is nothing to compare, so no duplicate check is made.
            if ((int)this.PortKey.Values[0] == 0)
                return;

            string criteria = "";
            object[] values;
            
            // For a new controller, only other enabled controllers count as conflicts. The
            // parameter true is bound to Template!=?, so template rows are excluded. Template IS
            // NULL is listed separately because in SQL a NULL column never satisfies a !=
            // comparison.
            if (this.State == ObjectState.New)
            {
                criteria = "PortID=? AND Address=? AND Enabled=1 AND (Template!=? OR Template IS NULL)";
                values = new object[] { this.PortID, this.Address, true };
            }
            else
            {
                // disabled controllers should have compatibility checks performed as well don't
                criteria = "PortID=? AND Address=? AND ObjectID!=? AND (Template!=? OR Template IS NULL)";
                // For a stored controller the query leaves out its own row but has no Enabled
                // filter. Any other non-template controller on the same port and address blocks
                // the save, even a disabled one, as the comment above says.
                values = new object[] { this.PortID, this.Address, this.ObjectID, true };
            }

            // The query runs only for new controllers or when PortID or Address changed. Editing
            // other fields of an existing controller never triggers it.
            if (this.State == ObjectState.New || this.ChangedPropertyDictionary.ContainsKey("PortID") || this.ChangedPropertyDictionary.ContainsKey("Address"))
            {
                // The two collection flags are combined as integers and cast back, so the search
                // includes local-only objects in both the criteria and the load.
                int options = (int)(CollectionOptions.AllowCriteriaToQueryAgainstLocalOnlyObjects | CollectionOptions.AllowLocalOnlyObjectLoad);
                var apcs = ClientServerConnection.Instance.FindCollection(typeof(ApcController), criteria, values, null, (CollectionOptions)options) as IDataServiceCollection;

                // A single match is enough to reject the save. The controller's Name is passed as
                // the message argument of InvalidSameEnabledPortAndAddress.
                if (apcs != null && apcs.Count > 0)
                {
                    object[] args = new Object[] { this.Name };
                    var ex = new DataServiceException("InvalidSameEnabledPortAndAddress", typeof(ApcController), args);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPersistentObjectPropertyValue;
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Validate Change Partition
        /// </summary>
        /// <param name="currentOperator"></param>
        /// <param name="oldPartitionID"></param>
        /// <param name="newPartitionID"></param>
        /// <Version>4.60.0.0</Version>
        protected void ValidateChangePartition(IDataServiceObject currentOperator, int oldPartitionID, int newPartitionID)
        {
            // This executor name is the action identity asked of CanDoType for every component
            // type below.
            string executorName = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor";

            DataServiceCollection liveDoors = null;
            DataServiceCollection liveElevators = null;
            DataServiceCollection boards = null;
            object[] keys = new object[] { this.ClassType.Name };

            bool havePrivilege = false;
            // With no operator, all privilege checks are skipped. The door, elevator and board
            // collections then stay null, so the container update at the end adds nothing.
            if (currentOperator != null)
            {
                //Check old partition permission.
                havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(ApcMainBoard).ToString(), oldPartitionID);
                if (havePrivilege)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(ApcI32InputBoard).ToString(), oldPartitionID);
                if (havePrivilege)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(ApcI8InputBoard).ToString(), oldPartitionID);
                if (havePrivilege)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(ApcR48OutputBoard).ToString(), oldPartitionID);
                if (havePrivilege)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(ApcR8OutputBoard).ToString(), oldPartitionID);
                if (havePrivilege)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(ApcReader).ToString(), oldPartitionID);
                if (havePrivilege)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(ApcInput).ToString(), oldPartitionID);
                if (havePrivilege)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(Output).ToString(), oldPartitionID);
                if (havePrivilege)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(ApcDoor).ToString(), oldPartitionID);
                if (havePrivilege)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(Elevator).ToString(), oldPartitionID);

                // Lacking edit rights for any component type in the old partition rejects the move
                // with NoPrivToChangeFromPartition. The message argument is the class name.
                if (!havePrivilege)
                {
                    keys = new object[] { this.ClassType.Name };
                    var ex = new DataServiceException("NoPrivToChangeFromPartition", this.ClassType, keys);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPersistentObjectPropertyValue;
                    throw ex;
                }

                //get all doors beyond this apc, check permission of new partition
                string searchCriteria = "ControllerID = ? AND ControllerClassType = ?";
                // Doors and elevators are matched by this ObjectID and the ApcController type
                // name. Type.ToString returns the full type name, so this is the same string
                // FullName gives.
                keys = new Object[] { this.ObjectID, typeof(ApcController).ToString() };
                liveDoors = ClientServerConnection.Instance.FindCollection(typeof(Door), searchCriteria, keys) as DataServiceCollection;
                liveElevators = ClientServerConnection.Instance.FindCollection(typeof(Elevator), searchCriteria, keys) as DataServiceCollection;
                keys = new Object[] { this.ObjectID };
                searchCriteria = "ControllerID = ? ";
                // Boards are matched by ControllerID alone, without a class type column.
                boards = ClientServerConnection.Instance.FindCollection(typeof(ApcBoard), searchCriteria, keys) as DataServiceCollection;

                // For the new partition the eight board, reader, input and output types are always
                // checked. ApcDoor and Elevator are checked only when this controller actually has
                // doors or elevators. For example, a controller with no elevators passes even if
                // the operator may not edit elevators in the target partition.
                havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(ApcMainBoard).ToString(), newPartitionID);
                if (havePrivilege)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(ApcI32InputBoard).ToString(), newPartitionID);
                if (havePrivilege)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(ApcI8InputBoard).ToString(), newPartitionID);
                if (havePrivilege)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(ApcR48OutputBoard).ToString(), newPartitionID);
                if (havePrivilege)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(ApcR8OutputBoard).ToString(), newPartitionID);
                if (havePrivilege)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(ApcReader).ToString(), newPartitionID);
                if (havePrivilege)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(ApcInput).ToString(), newPartitionID);
                if (havePrivilege)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(Output).ToString(), newPartitionID);
                if (havePrivilege && liveDoors != null && liveDoors.Count > 0)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(ApcDoor).ToString(), newPartitionID);
                if (havePrivilege && liveElevators != null && liveElevators.Count > 0)
                    havePrivilege = ((Operator)currentOperator).CanDoType(executorName, typeof(Elevator).ToString(), newPartitionID);

                // A failure on the new partition uses the separate NoPrivToChangeToPartition
                // message, so the user can tell which side of the move was refused.
                if (!havePrivilege)
                {
                    keys = new object[] { this.ClassType.Name };
                    var ex = new DataServiceException("NoPrivToChangeToPartition", this.ClassType, keys);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPersistentObjectPropertyValue;
                    throw ex;
                }
            }
            //Update the containers.
            if (boards != null)
            {
                // Boards already in Container, such as a main board added by Initialize, are not
                // added a second time.
                foreach (IDataServiceObject iDSO in boards)
                {
                    if (!Container.Contains(iDSO))
                    {
                        Container.Add(iDSO);
                    }
                }
                boards.Dispose();
            }
            if (liveDoors != null)
            {
                // Doors and elevators get this controller set as their Controller before being
                // added. They are added without a Contains check, unlike the boards.
                foreach (Door d in liveDoors)
                {
                    d.Controller = this;
                    Container.Add(d);
                }
                liveDoors.Dispose();
            }
            if (liveElevators != null)
            {
                foreach (Elevator d in liveElevators)
                {
                    d.Controller = this;
                    Container.Add(d);
                }
                liveElevators.Dispose();
            }
        }

        #region overrides
        /// <summary>
        /// DataServiceObject.Delete
        /// Deletes this controller and any data objects dependent on it.
        /// </summary>
        /// <Version>2.70.0.0</Version>
        ///<Version>7.50.150.304</Version>Remove actions from events too
        protected override void Delete()
        {
            // mark all child doors and children for deletion
            string searchCriteria = "ControllerID = ? AND ControllerClassType = ?";
            // Doors are found by this ObjectID and the ApcController type name, marked for
            // deletion and added to Container so they are deleted with the controller.
            object[] keys = new object[] { this.ObjectID, typeof(ApcController).ToString() };
            var cachedData = ClientServerConnection.Instance.FindCollection(typeof(Door), searchCriteria, keys) as DataServiceCollection;
            if (cachedData != null)
            {
                // LoadContainerOnEnumeration is set before the loop for doors and elevators, but
                // not for the events, holiday lists or sequences handled below.
                cachedData.LoadContainerOnEnumeration = true;
                foreach (IDataServiceObject dso in cachedData)
                {
                    ((LanneDex.NextGen.Common.SecurityObjects.Door)dso).MarkForDeletion = true;
                    Container.Add(dso);
                }
                cachedData.Dispose();
            }

            searchCriteria = "ControllerID = ? AND ControllerClassType = ?";
            keys = new object[] { this.ObjectID, typeof(ApcController).ToString() };
            // Elevators are handled the same way as doors.
            var eData = ClientServerConnection.Instance.FindCollection(typeof(Elevator), searchCriteria, keys) as DataServiceCollection;
            if (eData != null)
            {
                eData.LoadContainerOnEnumeration = true;
                foreach (IDataServiceObject ieData in eData)
                {
                    ((LanneDex.NextGen.Common.SecurityObjects.Elevator)ieData).MarkForDeletion = true;
                    Container.Add(ieData);
                }
                eData.Dispose();
            }

            // The event query reuses the criteria and keys of the elevator query, so events are
            // matched on ControllerID together with the ApcController type name.
            var events = ClientServerConnection.Instance.FindCollection(typeof(XFEvent), searchCriteria, keys) as DataServiceCollection;

            if (null != events)
            {
                foreach (IDataServiceObject dso in events)
                {
                    XFEvent ev = dso as XFEvent;
                    ev.ControllerID = 0;

                    //When the controller is being deleted we need to ensure all events reference controller ID 0 so that
                    //the events are still valid.

                    // force events to be added to container.  Otherwise, they are not saved
                    // because events are read only.
                    Container.Add(ev);
                }
                events.Dispose();
            }

            //delete Controller Holiday List
            searchCriteria = "ControllerID = ? and ControllerClassType = ?";
            // Holiday links use the full type name, matching the query in Initialize.
            keys = new object[] { this.ObjectID, typeof(ApcController).FullName };

            var controllerHolidayListAssociation = ClientServerConnection.Instance.FindCollection(typeof(ControllerHolidayList), searchCriteria, keys) as IDataServiceCollection;
            if (controllerHolidayListAssociation != null)
            {
                foreach (IDataServiceObject dso in controllerHolidayListAssociation)
                {
                    // Each association is marked for deletion while the collection is enumerated.
                    dso.MarkForDeletion = true;
                }
                controllerHolidayListAssociation.Dispose();
            }

            #region Delete card panel data
            try
            {
                // This is the same card panel file cleanup as in Validate, keyed by this
                // controller's ObjectID. Any failure is traced and ignored, so Delete continues.
                bool isLocalPersonalCache = InternalSystemVariables.GetInternalSystemVariableBool("ApcDriver", "SupportPersonalDataStorage", false);
                if (isLocalPersonalCache)
                {
                    string filePath = InternalSystemVariables.GetInternalSystemVariableString("ApcDriver", "PersonalDataStorageFilePath");
                    string fileName = string.Format(System.Globalization.CultureInfo.CurrentCulture, "CardPanel_{0}.sdf", this.ObjectID);
                    if (File.Exists(filePath + "\\" + fileName))
                    {
                        File.Delete(filePath + "\\" + fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(" Delete SQL compact file got exception as " + ex.Message);
            }
            #endregion

            #region Deleting all Access Sequences in DB.
            searchCriteria = "controllerID = ?";
            keys = new object[] { this.ObjectID };
            // All access sequences of this controller are marked for deletion and added to
            // Container.
            IDataServiceCollection apcSequenceList = ClientServerConnection.Instance.FindCollection(typeof(ApcSequence), searchCriteria, keys) as IDataServiceCollection;
            if (apcSequenceList != null)
            {
                foreach (IDataServiceObject dso in apcSequenceList)
                {
                    var apcSequenct = dso as ApcSequence;
                    if (apcSequenct != null)
                    {
                        apcSequenct.MarkForDeletion = true;
                        Container.Add(apcSequenct);
                    }
                }
                if (null != apcSequenceList)
                {
                    apcSequenceList.Dispose();
                }
            }
            #endregion

            // The base Delete runs only after every dependent object has been marked or changed,
            // so it sees the filled Container.
            base.Delete();
        }

        /// <Version>1.19.0</Version>
        public override string ToString()
        {
            // Lists and combo boxes show the Name, which is an empty string when no name is set.
            return this.Name;
        }
        #region Initialize-PreRulebase-PostRulebase-PreSave-PostSave methods
        /// <summary>
        /// DataServiceObject.PostSave
        /// This method should be overridden in the derived class
        /// to provide post save functionality.
        /// </summary>
        protected override void PostSave()
        {

        }
        #endregion Initialize-PreRulebase-PostSave methods

        #region Auditing methods
        /// <summary>
        /// ObjectAuditInfo code to capture readable data
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="args"></param>
        /// <param name="noAuditDetailList"></param>
        /// <param name="auditProperties"></param>
        /// <param name="enableFieldAudit"></param>
        /// <param name="enableNoDetailAudit"></param>
        /// <param name="reserved"></param>
        /// <returns></returns>
        /// <Version>2.30.0.0 Remove workspace information from audit events.</Version>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args,
                                               Hashtable noAuditDetailList, Hashtable auditProperties,
                                               bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {

            //Set up a Lookup map for IDs that have Name properties
            if (!LookupNameWithID.LookupMapExists(ObjectKey.ClassType.FullName))
            {
                //Create a simple array with the property and the object to lookup from.
                AuditLookupIdToNameInfo[] lookupMap = new AuditLookupIdToNameInfo[1];

                // A single lookup entry tells the audit code that the TimeZone property holds an
                // ObjectID of a TimeZone row, and that the row's Name is shown instead.
                // LookupMapExists keys on the class full name, so the map is appended once per
                // class rather than once per call.
                lookupMap[0].referencedType = typeof(LanneDex.CrossFire.Common.Objects.TimeZone);
                lookupMap[0].referenceProperty = "TimeZone";
                lookupMap[0].lookupProperty = "ObjectID";
                lookupMap[0].nameProperty = "Name";

                LookupNameWithID.AppendLookupMap(ObjectKey.ClassType, lookupMap);
            }

            //The property list in the audit records is converted from default property ids to text.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                // Ids are turned into names only for ObjectChanged messages with field auditing on
                // and non-null args and audit properties. Because args is passed by ref, the
                // converted array is the one handed to the base class.
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            //And call the base class.
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit,
                                        enableNoDetailAudit, reserved);

        }
        #endregion Auditing methods

        #endregion SDO Utilities
        /// <summary>
        /// AllowChangeApcChuid property.
        /// Read application settings to determine whether the CHUID may be changed on the APC.
        /// If "Custom" selected in application string setting then the change is allowed.
        /// </summary>
        /// <Version>5.65.15.0</Version>
        public static bool GetAllowChangeApcChuid()
        {
            // A missing setting becomes an empty string and yields false. The match ignores case,
            // so "custom" also allows the change, while a value such as "Custom1" does not.
            string appSetting = ConfigurationManager.AppSettings["AllowCHUIDChangeOnAPC"] ?? "";
            return appSetting.Equals("Custom", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// SupportedCardFormatExtraFeatures.Get
        /// Feature to support extra functionality to the Format setup for APC card format controller.
        /// </summary>
        public override ControllerCardFormatSupport SupportedCardFormatExtraFeatures
        {
            get
            {
                // The base feature flags are kept, and SubstitutionCode is OR'd in only when the
                // setting allows it. The configuration is read again on every get, so a changed
                // app setting shows up here as soon as ConfigurationManager returns the new value.
                ControllerCardFormatSupport suppFeature = base.SupportedCardFormatExtraFeatures;
                suppFeature |= GetAllowChangeApcChuid() ? ControllerCardFormatSupport.SubstitutionCode : ControllerCardFormatSupport.None;

                return suppFeature;
            }
        }

        /// <summary>
        /// DownloadStatusUintToInt property.
        /// </summary>
        /// <param name="downloadStatus">DownloadStatus uint input parameter.</param>
        /// <returns></returns>
        public static int DownloadStatusUintToInt(uint downloadStatus)
        {
            // Values up to Int32.MaxValue pass unchanged; larger ones have UInt32.MaxValue
            // subtracted. For example, 3000000000 becomes 3000000000 - 4294967295 = -1294967295,
            // which fits the signed DownloadStatus column.
            Int64 resultNum = downloadStatus;

            if (downloadStatus > Int32.MaxValue)
            {
                resultNum -= UInt32.MaxValue;
            }
            return (int)resultNum;
        }

        /// <summary>
        /// GetDownloadStatusString property.
        /// </summary>
        /// <returns></returns>
        public uint DownloadStatusGetAsUint()
        {
            // This is the reverse mapping for the stored signed DownloadStatus. For example,
            // -1294967295 + 4294967295 = 3000000000, which restores the value given in the example
            // of DownloadStatusUintToInt.
            Int64 resultNum = DownloadStatus;

            if (resultNum < 0)
            {
                resultNum += UInt32.MaxValue;
            }
            return (uint)resultNum;
        }

        #region PropertyAccessors

        /// <summary>
        /// TimeZoneID property.
        /// /// Implements interface.
        /// </summary>
        /// <Remarks>The Time Zone database type cannot read the maximum value of an int,
        /// so do not return it (DE5768)</Remarks>
        [PropertyCacheEnabled("TimeZone"), Configurable(ConfigurableParams.IsNonUserConfigurable), NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public override int TimeZoneID
        {
            get
            {
                // An unset TimeZone reads as int.MinValue, and this getter reports it as 0, as the
                // remark above explains.
                if (TimeZone == int.MinValue)
                {
                    return 0;
                }
                return TimeZone;
            }
        }


        /// <summary>
        /// TimeZoneKey property.
        /// /// Note: Handles edge cases with database where values are out of range.
        /// </summary>
        /// <value>The time zone key.</value>
        /// <Remarks>The Time Zone database type cannot read the maximum value of an int,
        /// so do not return it (DE5768)</Remarks>
        [UserSelectable(UserSelectableParams.EditOnlyAndRead), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false),
        ToolTipText(typeof(ApcController), "ApcControllerTimeZoneKeyToolTipText"),
        PropertyCacheEnabled("TimeZone"), NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public ObjectKey TimeZoneKey
        {
            get
            {
                // The key always names the TimeZone type. An unset TimeZone gives key value 0
                // instead of int.MinValue.
                if (TimeZone == int.MinValue)
                {
                    return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), 0);
                }
                return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), TimeZone);
            }
            set
            {
                // A null key, or one with null Values, leaves TimeZone unchanged. Otherwise the
                // first key value goes through Convert.ToInt32 with invariant formatting, so a
                // boxed long 5 or the string "5" both store 5.
                if (value != null && value.Values != null)
                {
                    TimeZone = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
                }
            }
        }
        /// <summary>
        /// PortKey property.
        /// </summary>
        [UserSelectable(UserSelectableParams.ReadOnly), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false),
        ToolTipText(typeof(ApcController), "APCControllerPortKeyToolTipText"),
        PropertyCacheEnabled("PortKey"), NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public ObjectKey PortKey
        {
            get
            {
                // An unset PortID becomes key value 0. ValidateEnabledPort and
                // ValidateSameEnabledPortAddress read this key and treat 0 as having no port.
                if (PortID == Int32.MinValue)
                {
                    return new ObjectKey(typeof(CommPortApc), 0);
                }

                return new ObjectKey(typeof(CommPortApc), PortID);
            }
            set
            {
                // As with TimeZoneKey, a null key or null Values is ignored, and any convertible
                // first value is stored through Convert.ToInt32.
                if (value != null && value.Values != null)
                {
                    PortID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
                }
            }
        }

        /// <summary>
        /// RMLCDMessageSetObjectKey property.
        /// </summary>
        [UserSelectable(UserSelectableParams.ReadOnly),
        ToolTipText(typeof(ApcController), "RMLCDMessageSetToolTipText"),
        PropertyCacheEnabled("RMLCDMessageSetID"), NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public ObjectKey RMLCDMessageSetObjectKey
        {
            get
            {
                // An unset message set id is presented as key value 0 of RMReaderLCDMessageSet.
                if (RMLCDMessageSetID == Int32.MinValue)
                {
                    return new ObjectKey(typeof(RMReaderLCDMessageSet), 0);
                }

                return new ObjectKey(typeof(RMReaderLCDMessageSet), RMLCDMessageSetID);
            }
            set
            {
                // Null keys are ignored; otherwise the first key value becomes the message set id.
                if (value != null && value.Values != null)
                {
                    RMLCDMessageSetID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
                }
            }
        }

        /// <summary>
        /// ApcController.MonitorState.Get
        /// 
        /// Used to determine the state of the APC panel.
        /// </summary>
        /// <Version>2.70.162.0</Version>        
        [UserSelectable(UserSelectableParams.ReadOnly), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false),
        PropertyCacheEnabled("Enabled, CommunicationStateStatus,OnlineStatus"),
        ToolTipText(typeof(ApcController), "ApcMonitorStateToolTipText"),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        MonitorState()]
        public ApcMonitorState MonitorState
        {
            get
            {
                // The checks run in a fixed priority order and the first match wins. A disabled
                // controller is always Disabled, whatever its communication state.
                if (Enabled == false)
                {
                    return ApcMonitorState.Disabled;
                }

                if (CommunicationStatus == ApcCommState.Unknown)
                {
                    return ApcMonitorState.Unknown;
                }

                if (CommunicationStatus == ApcCommState.Unsigned)
                {
                    return ApcMonitorState.Unsigned;
                }

                // Running offline in communication status, or LocalStandAlone in OnlineStatus,
                // both give LocalStandAlone. This is checked before the firmware mismatch, so a
                // controller with Mismatch that is also LocalStandAlone shows LocalStandAlone.
                if (CommunicationStatus == ApcCommState.RanOffline || OnlineStatus == OnlineStatus.LocalStandAlone)
                {
                    return ApcMonitorState.LocalStandAlone;
                }

                if (CommunicationStatus == ApcCommState.Mismatch)
                {
                    return ApcMonitorState.FirmwareVersionMismatch;
                }

                if (OnlineStatus == OnlineStatus.Online)
                {
                    return ApcMonitorState.Online;
                }

                // All remaining cases become CommFail. For example, an enabled controller with
                // CommunicationStatus ApcCommNormal and OnlineStatus Unknown matches none of the
                // checks above and lands here.
                return ApcMonitorState.CommFail;

            }
        }

        /// <summary>
        /// HardwareFolderObjectKey property.
        /// </summary>
        [UserSelectable(UserSelectableParams.EditOnlyAndRead), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"),
        ToolTipText(typeof(ApcController), "iStarControllerHardwareFolderObjectKeyToolTipText"),
        PropertyCacheEnabled("FolderID"), NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public ObjectKey HardwareFolderObjectKey
        {
            // FolderID values of 0 or below, including the unset int.MinValue, are shown as folder
            // key 0.
            get { return this.FolderID <= 0 ? new ObjectKey(typeof(HardwareFolder), 0) : new ObjectKey(typeof(HardwareFolder), this.FolderID); }
            set
            {
                // A null key or null Values sets FolderID to 0. Otherwise the first key value is
                // unboxed with a direct cast, so it must be a boxed int, unlike the
                // Convert.ToInt32 used by the other key setters.
                if (value != null)
                {
                    if (value.Values != null)
                        this.FolderID = (int)value.Values[0];
                    else
                        this.FolderID = 0;
                }
                else
                {
                    this.FolderID = 0;
                }
            }
        }

        #region New for DataServiceObjectToRemove Elimination
        /// <summary>
        /// Loads all Controller dependent objects into the containment collection.  Should always be called when opening
        /// or deleting controllers.  Otherwise name changes of controller will not be known to its contained objects...
        /// </summary>
        /// <param name="loadInputOutputBoards">load board objects</param>
        /// <param name="loadInputsOutputsReaders">load i/o/r objects</param>
        /// <param name="loadDoorsAndElevators">load d/e objects</param>
        public void LoadContainerWithChildren(bool loadInputOutputBoards, bool loadInputsOutputsReaders, bool loadDoorsAndElevators)
        {
            // Container is emptied first, so anything Initialize or Validate added earlier is
            // dropped before the requested children are loaded.
            Container.Clear();


            // in edit mode or must delete mode, load children boards
            string searchCriteria = "ControllerId = ?";
            object[] keys = null;
            keys = new object[] { this.ObjectID };

            // The board query runs even when boards are not wanted. Its results are added only
            // when loadInputOutputBoards is true.
            IDataServiceCollection childCol = ClientServerConnection.Instance.FindCollection(typeof(ApcBoard), searchCriteria, keys) as IDataServiceCollection;

            if (childCol != null)
                foreach (IDataServiceObject child in childCol)
                {
                    if (loadInputOutputBoards == true)
                        Container.Add(child);
                }

            // in edit mode or must delete mode, load others 
            if (loadInputsOutputsReaders || loadDoorsAndElevators)
            {
                // Readers and inputs are matched on ControllerId alone, while outputs are matched
                // on ControllerID plus the ApcController type name.
                keys = new object[] { ObjectID };

                // in edit mode or must delete mode, load children input/output/readers
                if (loadInputsOutputsReaders == true)
                {
                    searchCriteria = "ControllerId = ? ";
                    keys = new object[] { this.ObjectID };
                    // Each collection is disposed after all of its objects have been added to
                    // Container.
                    IDataServiceCollection col = ClientServerConnection.Instance.FindCollection(typeof(ApcReader), searchCriteria, keys) as IDataServiceCollection;
                    if (col != null)
                    {
                        foreach (IDataServiceObject child in col)
                        {
                            Container.Add(child);
                        }
                        col.Dispose();
                    }

                    searchCriteria = "ControllerId = ? ";
                    IDataServiceCollection col1 = ClientServerConnection.Instance.FindCollection(typeof(ApcInput), searchCriteria, keys) as IDataServiceCollection;
                    if (col1 != null)
                    {
                        foreach (IDataServiceObject child in col1)
                        {
                            Container.Add(child);
                        }
                        col1.Dispose();
                    }

                    searchCriteria = "ControllerID = ? AND ControllerClassType = ?";
                    keys = new Object[] { this.ObjectID, typeof(ApcController).ToString() };
                    IDataServiceCollection col2 = ClientServerConnection.Instance.FindCollection(typeof(Output), searchCriteria, keys) as IDataServiceCollection;
                    if (col2 != null)
                    {
                        foreach (IDataServiceObject child in col2)
                        {
                            Container.Add(child);
                        }
                        col2.Dispose();
                    }
                }

                // in edit mode or must delete mode, load children doors and elevators
                if (loadDoorsAndElevators == true)
                {
                    // Doors and elevators use the controller id and type name pair, as in Delete
                    // and ValidateChangePartition.
                    searchCriteria = "ControllerID = ? AND ControllerClassType = ?";
                    keys = new Object[] { this.ObjectID, typeof(ApcController).ToString() };
                    DataServiceCollection dataCol = ClientServerConnection.Instance.FindCollection(typeof(Door), searchCriteria, keys) as DataServiceCollection;

                    if (dataCol != null)
                    {
                        foreach (Door dso in dataCol)
                        {
                            Container.Add(dso);
                        }
                        dataCol.Dispose();
                    }

                    searchCriteria = "ControllerID = ? AND ControllerClassType = ?";
                    keys = new Object[] { this.ObjectID, typeof(ApcController).ToString() };

                    DataServiceCollection elevatorCol = ClientServerConnection.Instance.FindCollection(typeof(Elevator), searchCriteria, keys) as DataServiceCollection;
                    if (elevatorCol != null)
                    {
                        foreach (Elevator dso in elevatorCol)
                        {
                            Container.Add(dso);
                        }
                        elevatorCol.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// This is the parent object id of its hardware folder
        /// </summary>
        [PropertyCacheEnabled("FolderID"), NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public int ParentObjectID
        {
            // This property is another name for FolderID. Reading and writing it go straight
            // through FolderID and its change tracking.
            get
            {
                return FolderID;
            }
            set
            {
                FolderID = value;
            }
        }

        #endregion

        /// <summary>
        /// Returns the AddressHexValue to the client
        /// </summary>
        /// <Version>2.70.154.0</Version>
        [PropertyCacheEnabled("Address"), UserSelectable(UserSelectableParams.EditOnlyAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false),
        ToolTipText(typeof(ApcController), "ApcControllerAddressToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public string AddressHexValue
        {
            get
            {
                // The address is formatted as uppercase hexadecimal and padded to at least two
                // digits. For example, 10 gives "A", padded to "0A"; 255 gives "FF"; 4096 gives
                // "1000". An unset Address reads as int.MinValue and formats as "80000000".
                string addressHexValue = string.Format("{0:X}", this.Address);
                if (addressHexValue.Length < 2)
                {
                    addressHexValue = addressHexValue.PadLeft(2, '0');
                }
                return addressHexValue;
            }

        }

        /// <summary>
        /// Used for a folder cell type
        /// </summary>
        [PropertyCacheEnabled("FolderID"), NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public Type ParentObjectType
        {
            get
            {
                // Only a FolderID of exactly -1 yields null. An unset FolderID reads as
                // int.MinValue, which is not -1, so it still reports HardwareFolder.
                if (FolderID != -1)
                {
                    return typeof(HardwareFolder);
                }
                return null;
            }
            // The setter ignores any assigned value, so the type is always derived from FolderID.
            set
            {
            }
        }


        /// <summary>
        /// Moved from the controller base class.
        /// INTERFACE OVERRIDE section 
        /// DataServiceLayer.DataServiceObject.ClassType 
        /// </summary>
        /// <value>A generic System.Object which is the actual runtime object which inherits the
        ///          interface</value>
        /// <seealso cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject"> </seealso>
        /// <seealso cref="LanneDex.CrossFire.Common.Core.ClassTypeKey"> </seealso>
        /// <seealso cref="LanneDex.CrossFire.Common.Core.ObjectKey"> </seealso>
        /// <seealso cref="LanneDex.CrossFire.Common.Objects.DatabaseObject"/>
        [PersistentProperty("ClassType", DbType.String, Size = 300, PrimaryKey = false, Nullable = false), NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public override Type ClassType { get { return this.GetType(); } }
        #endregion PropertyAccessors

        #region AddInControllers

        /// <summary>
        /// ApcController.InitializeFromDataRow.Sets APC values from dataAdapter call.
        /// check null for optional properties, we already have info from the controller
        ///  that checks that this itself exists
        /// </summary>
        /// <param name="row"></param>
        /// <Version>2.70.0.0</Version>
        public void InitializeFromDataRow(DataRow row)
        {

            // a row will only be null if the row does not exist in the table so that apc
            //  is certainly not a template...
            if (row == null)
            {
                // A null row is rejected before any property is touched.
                throw new ArgumentNullException("null row in ApcController.InitializeFromDataRow");
            }
            // map the Template property BEFORE checking whether or not this is a template
            this.Template = row["Template"] != DBNull.Value && (bool)row["Template"];

            // if a template, throw
            if (this.Template)
            {
                // Template is assigned before this check, so when a template row is rejected the
                // object has already been left with Template set to true.
                throw new ArgumentOutOfRangeException("Not applicable to Template case");
            }

            // ApcController & base controller props

            this.Name = row["Name"] == DBNull.Value ? "" : (string)row["Name"]; // CNSTR: db non-null
            this.Description = row["Description"] == DBNull.Value ? "" : (string)row["Description"]; // CNSTR: db non-null
            Guid id = row["GUID"] == DBNull.Value ? new Guid("00000000000000000000000000000000") : (Guid)row["GUID"]; // CNSTR: db non-null
            // The GUID and ClassType columns are only read into locals. ObjectID, GUID,
            // MaintenanceMode and NewFirmwareVersion are not assigned by this method and keep the
            // values the object already had.
            string classType = row["ClassType"] == DBNull.Value ? "" : (string)row["ClassType"];
            // Integer columns map DBNull to int.MinValue, the same value their getters report when
            // unset. The key properties then show 0 for such a FolderID, PortID, TimeZone or
            // message set.
            this.FolderID = row["FolderID"] == DBNull.Value ? Int32.MinValue : (int)row["FolderID"];
            this.PartitionID = row["PartitionID"] == DBNull.Value ? Int32.MinValue : (int)row["PartitionID"];
            this.Protected = row["Protected"] != DBNull.Value && (bool)row["Protected"];
            // A DBNull time becomes PlatformValues.MinDate. The setter calls ToUniversalTime, so a
            // row value of DateTimeKind.Unspecified is treated as local time and shifted.
            this.LastModifiedTime = row["LastModifiedTime"] == DBNull.Value ? PlatformValues.MinDate : (DateTime)row["LastModifiedTime"];
            this.LastModifiedByID = row["LastModifiedByID"] == DBNull.Value ? Int32.MinValue : (int)row["LastModifiedByID"];
            this.Enabled = row["Enabled"] != DBNull.Value && (bool)row["Enabled"];
            // Enum columns are unboxed straight from the row, so the column must hold a value
            // whose boxed type can be unboxed to the enum, typically an int.
            this.CertificateSigningStatus = row["CertificateSigningStatus"] == DBNull.Value ? CertificateSigningRequest.CertificateSigningNotApplicable : (CertificateSigningRequest)row["CertificateSigningStatus"];

            //APC props

            this.PortID = row["PortID"] == DBNull.Value ? Int32.MinValue : (int)row["PortID"];
            this.Address = row["Address"] == DBNull.Value ? Int32.MinValue : (int)row["Address"];
            this.APCType = row["APCType"] == DBNull.Value ? APCTypes.APC_Unknown : (APCTypes)row["APCType"];
            this.ConnectType = row["ConnectType"] == DBNull.Value ? ConnectTypes.DirectConnect : (ConnectTypes)row["ConnectType"];
            this.TimeZone = row["TimeZone"] == DBNull.Value ? Int32.MinValue : (int)row["TimeZone"];
            this.RMLCDMessageSetID = row["RMLCDMessageSetID"] == DBNull.Value ? Int32.MinValue : (int)row["RMLCDMessageSetID"];
            this.PollPeriod = row["PollPeriod"] == DBNull.Value ? Int32.MinValue : (int)row["PollPeriod"];
            this.WaitTime = row["WaitTime"] == DBNull.Value ? Int32.MinValue : (int)row["WaitTime"];
            this.CommFailDelay = row["CommFailDelay"] == DBNull.Value ? Int32.MinValue : (int)row["CommFailDelay"];
            this.CommFailPollPeriod = row["CommFailPollPeriod"] == DBNull.Value ? Int32.MinValue : (int)row["CommFailPollPeriod"];
            // HostCommFailDelay goes through the same UTC-converting setter as LastModifiedTime.
            this.HostCommFailDelay = row["HostCommFailDelay"] == DBNull.Value ? PlatformValues.MinDate : (DateTime)row["HostCommFailDelay"];
            this.PercentFull = row["PercentFull"] == DBNull.Value ? Int32.MinValue : (int)row["PercentFull"];
            this.CommunicationStatus = row["CommunicationStatus"] == DBNull.Value ? ApcCommState.ApcCommNormal : (ApcCommState)row["CommunicationStatus"];
            this.ConnectionTypeStatus = row["ConnectionTypeStatus"] == DBNull.Value ? apCConnectionTypeStatus.Online : (apCConnectionTypeStatus)row["ConnectionTypeStatus"];
            this.BoardsStateStatus = row["BoardsStateStatus"] == DBNull.Value ? "" : (string)row["BoardsStateStatus"];
            this.FirmwareVersionStatus = row["FirmwareVersionStatus"] == DBNull.Value ? "" : (string)row["FirmwareVersionStatus"];
            this.CurrentPersonalRecordsStatus = row["CurrentPersonalRecordsStatus"] == DBNull.Value ? Int32.MinValue : (int)row["CurrentPersonalRecordsStatus"];
            this.OnlineStatus = row["OnlineStatus"] == DBNull.Value ? OnlineStatus.Unknown : (OnlineStatus)row["OnlineStatus"];
            // Missing panel status columns read as Full and NearlyFull, the same values the
            // getters return when nothing is stored.
            this.PanelFullStatus = row["PanelFullStatus"] == DBNull.Value ? ApcPanelFullStatus.Full : (ApcPanelFullStatus)row["PanelFullStatus"];
            this.PanelNearlyFullStatus = row["PanelNearlyFullStatus"] == DBNull.Value ? ApcPanelNearlyFullStatus.NearlyFull : (ApcPanelNearlyFullStatus)row["PanelNearlyFullStatus"];
            this.DownloadFirmware = row["DownloadFirmware"] == DBNull.Value ? DownloadFirmwareRequest.Unknown : (DownloadFirmwareRequest)row["DownloadFirmware"];

            this.AlwaysUseShuntExpireOutput = row["AlwaysUseShuntExpireOutput"] != DBNull.Value && (bool)row["AlwaysUseShuntExpireOutput"];
            this.TotalRAM = row["TotalRAM"] == DBNull.Value ? Int32.MinValue : (int)row["TotalRAM"];
            this.MaxPersonnelRecords = row["MaxPersonnelRecords"] == DBNull.Value ? Int32.MinValue : (int)row["MaxPersonnelRecords"];
            this.ControllerRunningStatus = row["ControllerRunningStatus"] == DBNull.Value ? Int32.MinValue : (int)row["ControllerRunningStatus"];
            this.ControllerDefaultPriority = row["ControllerDefaultPriority"] == DBNull.Value ? Int32.MinValue : (int)row["ControllerDefaultPriority"];
            this.DuressCodeUsed = row["DuressCodeUsed"] != DBNull.Value && (bool)row["DuressCodeUsed"];
            this.CardNumsViaKP = row["CardNumsViaKP"] != DBNull.Value && (bool)row["CardNumsViaKP"];
            // DownloadStatus is kept signed here. DownloadStatusGetAsUint gives the unsigned view.
            this.DownloadStatus = row["DownloadStatus"] == DBNull.Value ? Int32.MinValue : (int)row["DownloadStatus"];
        }

        /// <summary>
        /// will be used to view the current information in Toolbar view
        /// </summary>
        /// <Version>4.50.329.0</Version>
        /// <Remarks>Will help to expand toolbars in maintenance mode</Remarks>
        public void CleanContainerforMaintenanceModeView()
        {
            // Only the first ApcMainBoard in Container is flattened; any further main boards are
            // left as they are.
            var boardContainer = this.Container.FirstOrDefault(c => c is ApcMainBoard);
            if (boardContainer != null)
            {
                foreach (var readerContainer in boardContainer.Container)
                {
                    // Each child is inserted at index 0, so the children end up at the front in
                    // reverse order. For example, board children A, B, C give Container C, B, A,
                    // followed by the previous entries.
                    this.Container.Insert(0, readerContainer);
                }
                // Once its children have been lifted, the board object itself is removed, so the
                // view shows the children directly under the controller.
                this.Container.Remove(boardContainer);
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new APC controller.
        /// </summary>
        public ApcController()
        {
        }

        /// <summary>
        /// Creates an APC controller for the given object id.
        /// </summary>
        /// <param name="objectId">object id</param>
        public ApcController(int objectId)
            : this()
        {
            // The id is written straight into the property store, because ObjectID has no setter
            // of its own.
            this["ObjectID"] = objectId;
        }

        #endregion Constructors

        #region Persistent properties

        /// <summary>
        /// ObjectID property.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true),
        ToolTipText(typeof(ApcController), "ApcControllerObjectIDToolTipText"),
        ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                // ObjectID is read-only on the type and is filled from the store. Until it is set
                // it reads as int.MinValue.
                object propertyValue = this["ObjectID"];
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
        }

        /// <summary>
        /// Name property.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = true),
        ToolTipText(typeof(ApcController), "ApcControllerNameToolTipText"),
        UserSelectable(UserSelectableParams.UpdateAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                object propertyValue = this["Name"];
                // An unset Name reads as an empty string, never null, which is what ToString and
                // the duplicate-address message receive.
                return propertyValue == null ? "" : (string)propertyValue;
            }
            set { this["Name"] = value; }
        }

        /// <summary>
        /// Description property.
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false, DefaultValue = ""),
        ToolTipText(typeof(ApcController), "ApcControllerDescriptionToolTipText"),
        UserSelectable(UserSelectableParams.UpdateAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Description
        {
            get
            {
                object propertyValue = this["Description"];
                return propertyValue == null ? "" : (string)propertyValue;
            }
            set { this["Description"] = value; }
        }

        /// <summary>
        /// CertificateSigningStatus property.
        /// </summary>
        [PersistentProperty("CertificateSigningStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(ApcController), "ApcControllerCertificateSigningStatusToolTipText"),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        UserSelectable(UserSelectableParams.ReadOnly)]
        public virtual CertificateSigningRequest CertificateSigningStatus
        {
            get
            {
                object propertyValue = this["CertificateSigningStatus"];
                // The enum is stored as an int and cast back on read. Unset reads as
                // CertificateSigningNotApplicable.
                return propertyValue == null ? CertificateSigningRequest.CertificateSigningNotApplicable : (CertificateSigningRequest)propertyValue;
            }
            set { this["CertificateSigningStatus"] = (int)value; }
        }

        /// <summary>
        /// GUID property.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true),
        ToolTipText(typeof(ApcController), "ApcControllerGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object propertyValue = this["GUID"];
                // An unset GUID reads as Guid.Empty.
                return propertyValue == null ? Guid.Empty : (Guid)propertyValue;
            }
            set { this["GUID"] = value; }
        }

        /// <summary>
        /// Protected property.
        /// </summary>
        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(ApcController), "ApcControllerProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                object propertyValue = this["Protected"];
                // Boolean properties in this class read false when nothing is stored.
                return propertyValue != null && (bool)propertyValue;
            }
            set { this["Protected"] = value; }
        }

        /// <summary>
        /// PartitionID property.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = true, DefaultValue = 1),
        ToolTipText(typeof(ApcController), "ApcControllerPartitionIDToolTipText"),
        Configurable(ConfigurableParams.IsConfigurable),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false),
        ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object propertyValue = this["PartitionID"];
                // An unset partition reads as int.MinValue. ValidateFolder and
                // ValidateChangePartition overwrite it from the hardware folder.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["PartitionID"] = value; }
        }

        /// <summary>
        /// LastModifiedTime property, stored in UTC.
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc),
        ToolTipText(typeof(ApcController), "ApcControllerLastModifiedTimeToolTipText"),
        NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object propertyValue = this["LastModifiedTime"];
                return propertyValue == null ? PlatformValues.MinDate : (DateTime)propertyValue;
            }
            // Every assignment is converted to UTC. A local or unspecified DateTime is shifted by
            // the local offset, while a UTC value is kept.
            set { this["LastModifiedTime"] = value.ToUniversalTime(); }
        }

        /// <summary>
        /// LastModifiedByID property.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ApcController), "ApcControllerLastModifiedByIDToolTipText"),
        Configurable(ConfigurableParams.IsConfigurable),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object propertyValue = this["LastModifiedByID"];
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["LastModifiedByID"] = value; }
        }

        /// <summary>
        /// Enabled property.
        /// </summary>
        [PersistentProperty("Enabled", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false),
        ToolTipText(typeof(ApcController), "ApcControllerEnabledToolTipText"),
        UserSelectable(UserSelectableParams.UpdateAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool Enabled
        {
            get
            {
                object propertyValue = this["Enabled"];
                // The value written here is what ValidateEnabledPort may reset to false when the
                // selected port is disabled.
                return propertyValue != null && (bool)propertyValue;
            }
            set { this["Enabled"] = value; }
        }

        /// <summary>
        /// FolderID property.
        /// </summary>
        [PersistentProperty("FolderID", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ApcController), "ApcControllerFolderIDToolTipText"),
        Configurable(ConfigurableParams.IsConfigurable),
        ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int FolderID
        {
            get
            {
                object propertyValue = this["FolderID"];
                // The declared validation range starts at 1, while an unset value reads as
                // int.MinValue. HardwareFolderObjectKey shows that unset value as 0.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["FolderID"] = value; }
        }

        /// <summary>
        /// Template property.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false),
        ToolTipText(typeof(ApcController), "ApcControllerTemplateToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Template
        {
            get
            {
                object propertyValue = this["Template"];
                // Template rows are skipped by Validate, excluded from the port and address
                // duplicate search, and rejected by InitializeFromDataRow.
                return propertyValue != null && (bool)propertyValue;
            }
            set { this["Template"] = value; }
        }

        /// <summary>
        /// PortID property.
        /// </summary>
        [PersistentProperty("PortID", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ApcController), "ApcControllerPortIDToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        Configurable(ConfigurableParams.IsConfigurable),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false),
        ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int PortID
        {
            get
            {
                object propertyValue = this["PortID"];
                // Unset reads as int.MinValue, which PortKey reports as 0.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["PortID"] = value; }
        }

        /// <summary>
        /// Address property.
        /// </summary>
        [PersistentProperty("Address", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(ApcController), "ApcControllerAddressToolTipText"),
        ControlIntegerRangeValidation(0, int.MaxValue)]
        public virtual int Address
        {
            get
            {
                object propertyValue = this["Address"];
                // The declared range starts at 0, but an unset value reads as int.MinValue. This
                // value, together with PortID, is what the duplicate check compares.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["Address"] = value; }
        }

        /// <summary>
        /// APCType property.
        /// </summary>
        [PersistentProperty("APCType", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 3),
        ToolTipText(typeof(ApcController), "ApcControllerAPCTypeToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual APCTypes APCType
        {
            get
            {
                object propertyValue = this["APCType"];
                // The enum is stored as an int. Unset reads as APC_Unknown, while the persistent
                // default value is 3.
                return propertyValue == null ? APCTypes.APC_Unknown : (APCTypes)propertyValue;
            }
            set { this["APCType"] = (int)value; }
        }

        /// <summary>
        /// ConnectType property.
        /// </summary>
        [PersistentProperty("ConnectType", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 1),
        ToolTipText(typeof(ApcController), "ApcControllerConnectTypeToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual ConnectTypes ConnectType
        {
            get
            {
                object propertyValue = this["ConnectType"];
                // Unset reads as DirectConnect. The stored form is the int value of the enum.
                return propertyValue == null ? ConnectTypes.DirectConnect : (ConnectTypes)propertyValue;
            }
            set { this["ConnectType"] = (int)value; }
        }

        /// <summary>
        /// TimeZone property.
        /// </summary>
        [PersistentProperty("TimeZone", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ApcController), "ApcControllerTimeZoneToolTipText"),
        Configurable(ConfigurableParams.IsNonUserConfigurable),
        UserSelectable(UserSelectableParams.ReadOnly),
        ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int TimeZone
        {
            get
            {
                object propertyValue = this["TimeZone"];
                // This holds the ObjectID of a TimeZone row, as the audit lookup map declares.
                // Unset reads as int.MinValue, which TimeZoneID and TimeZoneKey report as 0.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["TimeZone"] = value; }
        }

        /// <summary>
        /// RMLCDMessageSetID property.
        /// </summary>
        [PersistentProperty("RMLCDMessageSetID", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ApcController), "ApcControllerRMLCDMessageToolTipText"),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        Configurable(ConfigurableParams.IsConfigurable),
        ControlIntegerRangeValidation(0, int.MaxValue)]
        public virtual int RMLCDMessageSetID
        {
            get
            {
                object propertyValue = this["RMLCDMessageSetID"];
                // The declared range starts at 0. Unset reads as int.MinValue, which
                // RMLCDMessageSetObjectKey reports as 0.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["RMLCDMessageSetID"] = value; }
        }

        /// <summary>
        /// PollPeriod property.
        /// </summary>
        [PersistentProperty("PollPeriod", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 20),
        ToolTipText(typeof(ApcController), "ApcControllerPollPeriodToolTipText"),
        UserSelectable(UserSelectableParams.UpdateAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false),
        ControlIntegerRangeValidation(0, 850)]
        public virtual int PollPeriod
        {
            get
            {
                object propertyValue = this["PollPeriod"];
                // The declared range is 0 to 850 with a default of 20, while an unset value reads
                // as int.MinValue.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["PollPeriod"] = value; }
        }

        /// <summary>
        /// WaitTime property.
        /// </summary>
        [PersistentProperty("WaitTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 80),
        ToolTipText(typeof(ApcController), "ApcControllerWaitTimeToolTipText"),
        UserSelectable(UserSelectableParams.UpdateAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false),
        ControlIntegerRangeValidation(0, 999)]
        public virtual int WaitTime
        {
            get
            {
                object propertyValue = this["WaitTime"];
                // The declared range is 0 to 999 with a default of 80.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["WaitTime"] = value; }
        }

        /// <summary>
        /// CommFailDelay property.
        /// </summary>
        [PersistentProperty("CommFailDelay", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 200),
        ToolTipText(typeof(ApcController), "ApcControllerCommFailDelayToolTipText"),
        UserSelectable(UserSelectableParams.UpdateAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false),
        ControlIntegerRangeValidation(0, 850)]
        public virtual int CommFailDelay
        {
            get
            {
                object propertyValue = this["CommFailDelay"];
                // The declared range is 0 to 850 with a default of 200.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["CommFailDelay"] = value; }
        }

        /// <summary>
        /// CommFailPollPeriod property.
        /// </summary>
        [PersistentProperty("CommFailPollPeriod", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 200),
        ToolTipText(typeof(ApcController), "ApcControllerCommFailPollPeriodToolTipText"),
        UserSelectable(UserSelectableParams.UpdateAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false),
        ControlIntegerRangeValidation(0, 999)]
        public virtual int CommFailPollPeriod
        {
            get
            {
                object propertyValue = this["CommFailPollPeriod"];
                // The declared range is 0 to 999 with a default of 200.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["CommFailPollPeriod"] = value; }
        }

        /// <summary>
        /// HostCommFailDelay property, stored in UTC.
        /// </summary>
        [PersistentProperty("HostCommFailDelay", DbType.DateTime, Nullable = true, IsIndex = false, DefaultValue = "01/01/1970 00:00:10", DateTimeKind = DateTimeKind.Utc),
        ToolTipText(typeof(ApcController), "ApcControllerHostCommFailDelayToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        DynamicView(typeof(ApcController), DynamicViewColumnType.DateTime, "HostCommFailDelayDisplayFormat", DateTimeKind = DateTimeKind.Local),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime HostCommFailDelay
        {
            get
            {
                object propertyValue = this["HostCommFailDelay"];
                return propertyValue == null ? PlatformValues.MinDate : (DateTime)propertyValue;
            }
            // As with LastModifiedTime, each assignment is converted to UTC. This includes the
            // unspecified-kind default that Initialize sets for new controllers.
            set { this["HostCommFailDelay"] = value.ToUniversalTime(); }
        }

        /// <summary>
        /// PercentFull property.
        /// </summary>
        [PersistentProperty("PercentFull", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 90),
        ToolTipText(typeof(ApcController), "ApcControllerPercentFullToolTipText"),
        UserSelectable(UserSelectableParams.UpdateAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false),
        ControlIntegerRangeValidation(0, 99)]
        public virtual int PercentFull
        {
            get
            {
                object propertyValue = this["PercentFull"];
                // The declared range is 0 to 99 with a default of 90.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["PercentFull"] = value; }
        }

        /// <summary>
        /// BoardsStateStatus property.
        /// </summary>
        [PersistentProperty("BoardsStateStatus", DbType.String, Size = 50, Nullable = true, IsIndex = false, DefaultValue = ""),
        ToolTipText(typeof(ApcController), "ApcControllerBoardsStateStatusToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual string BoardsStateStatus
        {
            get
            {
                object propertyValue = this["BoardsStateStatus"];
                // This status string reads as empty when unset, and it is excluded from audit
                // details.
                return propertyValue == null ? "" : (string)propertyValue;
            }
            set { this["BoardsStateStatus"] = value; }
        }

        /// <summary>
        /// FirmwareVersionStatus property.
        /// </summary>
        [PersistentProperty("FirmwareVersionStatus", DbType.String, Size = 50, Nullable = true, IsIndex = false, DefaultValue = ""),
        ToolTipText(typeof(ApcController), "ApcControllerFirmwareVersionStatusToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string FirmwareVersionStatus
        {
            get
            {
                object propertyValue = this["FirmwareVersionStatus"];
                // This status string is set to empty for new controllers by Initialize.
                return propertyValue == null ? "" : (string)propertyValue;
            }
            set { this["FirmwareVersionStatus"] = value; }
        }

        /// <summary>
        /// CurrentPersonalRecordsStatus property.
        /// </summary>
        [PersistentProperty("CurrentPersonalRecordsStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(ApcController), "ApcControllerCurrentPersonalRecordsStatusToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false),
        ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int CurrentPersonalRecordsStatus
        {
            get
            {
                object propertyValue = this["CurrentPersonalRecordsStatus"];
                // Unset reads as int.MinValue.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["CurrentPersonalRecordsStatus"] = value; }
        }

        /// <summary>
        /// OnlineStatus property.
        /// </summary>
        [PersistentProperty("OnlineStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(ApcController), "ApcControllerOnlineStatusToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual OnlineStatus OnlineStatus
        {
            get
            {
                object propertyValue = this["OnlineStatus"];
                // This value feeds MonitorState, where Online and LocalStandAlone are the cases
                // that matter.
                return propertyValue == null ? OnlineStatus.Unknown : (OnlineStatus)propertyValue;
            }
            set { this["OnlineStatus"] = (int)value; }
        }

        /// <summary>
        /// ConnectionTypeStatus property.
        /// </summary>
        [PersistentProperty("ConnectionTypeStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(ApcController), "ApcControllerConnectionTypeStatusToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual apCConnectionTypeStatus ConnectionTypeStatus
        {
            get
            {
                object propertyValue = this["ConnectionTypeStatus"];
                // Unset reads as Online, the same value InitializeFromDataRow uses for DBNull.
                return propertyValue == null ? apCConnectionTypeStatus.Online : (apCConnectionTypeStatus)propertyValue;
            }
            set { this["ConnectionTypeStatus"] = (int)value; }
        }

        /// <summary>
        /// CommunicationStatus property.
        /// </summary>
        [PersistentProperty("CommunicationStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(ApcController), "ApcControllerCommunicationStatusToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual ApcCommState CommunicationStatus
        {
            get
            {
                object propertyValue = this["CommunicationStatus"];
                // Unset reads as ApcCommNormal. MonitorState then falls through to OnlineStatus to
                // choose between Online, LocalStandAlone and CommFail.
                return propertyValue == null ? ApcCommState.ApcCommNormal : (ApcCommState)propertyValue;
            }
            set { this["CommunicationStatus"] = (int)value; }
        }

        /// <summary>
        /// PanelFullStatus property.
        /// </summary>
        [PersistentProperty("PanelFullStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(ApcController), "ApcControllerPanelFullStatusToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual ApcPanelFullStatus PanelFullStatus
        {
            get
            {
                object propertyValue = this["PanelFullStatus"];
                // Unset reads as Full, the value InitializeFromDataRow also uses for DBNull.
                return propertyValue == null ? ApcPanelFullStatus.Full : (ApcPanelFullStatus)propertyValue;
            }
            set { this["PanelFullStatus"] = (int)value; }
        }

        /// <summary>
        /// PanelNearlyFullStatus property.
        /// </summary>
        [PersistentProperty("PanelNearlyFullStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(ApcController), "ApcControllerPanelNearlyFullStatusToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual ApcPanelNearlyFullStatus PanelNearlyFullStatus
        {
            get
            {
                object propertyValue = this["PanelNearlyFullStatus"];
                // Unset reads as NearlyFull.
                return propertyValue == null ? ApcPanelNearlyFullStatus.NearlyFull : (ApcPanelNearlyFullStatus)propertyValue;
            }
            set { this["PanelNearlyFullStatus"] = (int)value; }
        }

        /// <summary>
        /// DownloadFirmware property.
        /// </summary>
        [PersistentProperty("DownloadFirmware", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ApcController), "ApcControllerDownloadFirmwareToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false),
        NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public virtual DownloadFirmwareRequest DownloadFirmware
        {
            get
            {
                object propertyValue = this["DownloadFirmware"];
                // Unset reads as DownloadFirmwareRequest.Unknown.
                return propertyValue == null ? DownloadFirmwareRequest.Unknown : (DownloadFirmwareRequest)propertyValue;
            }
            set { this["DownloadFirmware"] = (int)value; }
        }

        /// <summary>
        /// NewFirmwareVersion property.
        /// </summary>
        [PersistentProperty("NewFirmwareVersion", DbType.String, Size = 50, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ApcController), "ApcControllerNewFirmwareVersionToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead)]
        public virtual string NewFirmwareVersion
        {
            get
            {
                object propertyValue = this["NewFirmwareVersion"];
                // Unset reads as an empty string.
                return propertyValue == null ? "" : (string)propertyValue;
            }
            set { this["NewFirmwareVersion"] = value; }
        }

        /// <summary>
        /// AlwaysUseShuntExpireOutput property.
        /// </summary>
        [PersistentProperty("AlwaysUseShuntExpireOutput", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false),
        ToolTipText(typeof(ApcController), "ApcControllerAlwaysUseShuntExpireOutputToolTipText"),
        UserSelectable(UserSelectableParams.UpdateAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool AlwaysUseShuntExpireOutput
        {
            get
            {
                object propertyValue = this["AlwaysUseShuntExpireOutput"];
                // Unset reads as false, and DBNull in InitializeFromDataRow also maps to false.
                return propertyValue != null && (bool)propertyValue;
            }
            set { this["AlwaysUseShuntExpireOutput"] = value; }
        }

        /// <summary>
        /// CardNumsViaKP property.
        /// </summary>
        [PersistentProperty("CardNumsViaKP", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false),
        ToolTipText(typeof(ApcController), "ApcControllerCardNumsViaKPToolTipText"),
        UserSelectable(UserSelectableParams.UpdateAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool CardNumsViaKP
        {
            get
            {
                object propertyValue = this["CardNumsViaKP"];
                // Unset reads as false.
                return propertyValue != null && (bool)propertyValue;
            }
            set { this["CardNumsViaKP"] = value; }
        }

        /// <summary>
        /// DuressCodeUsed property.
        /// </summary>
        [PersistentProperty("DuressCodeUsed", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false),
        ToolTipText(typeof(ApcController), "ApcControllerDuressCodeUsedToolTipText"),
        UserSelectable(UserSelectableParams.UpdateAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool DuressCodeUsed
        {
            get
            {
                object propertyValue = this["DuressCodeUsed"];
                // Unset reads as false.
                return propertyValue != null && (bool)propertyValue;
            }
            set { this["DuressCodeUsed"] = value; }
        }

        /// <summary>
        /// MaxPersonnelRecords property.
        /// </summary>
        [PersistentProperty("MaxPersonnelRecords", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(ApcController), "ApcControllerMaxPersonnelRecordsToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false),
        ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int MaxPersonnelRecords
        {
            get
            {
                object propertyValue = this["MaxPersonnelRecords"];
                // Unset reads as int.MinValue.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["MaxPersonnelRecords"] = value; }
        }

        /// <summary>
        /// TotalRAM property.
        /// </summary>
        [PersistentProperty("TotalRAM", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(ApcController), "ApcControllerTotalRAMToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false),
        ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int TotalRAM
        {
            get
            {
                object propertyValue = this["TotalRAM"];
                // Unset reads as int.MinValue.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["TotalRAM"] = value; }
        }

        /// <summary>
        /// ControllerDefaultPriority property.
        /// </summary>
        [PersistentProperty("ControllerDefaultPriority", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 75),
        ToolTipText(typeof(ApcController), "ApcControllerControllerDefaultPriorityToolTipText"),
        UserSelectable(UserSelectableParams.UpdateAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false),
        ControlIntegerRangeValidation(0, 255)]
        public virtual int ControllerDefaultPriority
        {
            get
            {
                object propertyValue = this["ControllerDefaultPriority"];
                // The declared range is 0 to 255 with a default of 75, while an unset value reads
                // as int.MinValue.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["ControllerDefaultPriority"] = value; }
        }

        /// <summary>
        /// ControllerRunningStatus property.
        /// </summary>
        [PersistentProperty("ControllerRunningStatus", DbType.Int32, Nullable = true, IsIndex = false),
        ToolTipText(typeof(ApcController), "ApcControllerControllerRunningStatusToolTipText"),
        UserSelectable(UserSelectableParams.ReadOnly),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ControllerRunningStatus
        {
            get
            {
                object propertyValue = this["ControllerRunningStatus"];
                // Unset reads as int.MinValue.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["ControllerRunningStatus"] = value; }
        }

        /// <summary>
        /// DownloadStatus property.
        /// </summary>
        [PersistentProperty("DownloadStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(ApcController), "ApcControllerDownloadStatusToolTipText"),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int DownloadStatus
        {
            get
            {
                object propertyValue = this["DownloadStatus"];
                // Stored signed. Values above Int32.MaxValue arrive through
                // DownloadStatusUintToInt and are read back with DownloadStatusGetAsUint.
                return propertyValue == null ? int.MinValue : (int)propertyValue;
            }
            set { this["DownloadStatus"] = value; }
        }

        /// <summary>
        /// MaintenanceMode property.
        /// </summary>
        [PersistentProperty("MaintenanceMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false),
        ToolTipText(typeof(ApcController), "ApcControllerMaintenanceModeToolTipText"),
        UserSelectable(UserSelectableParams.EditOnlyAndRead),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool MaintenanceMode
        {
            get
            {
                object propertyValue = this["MaintenanceMode"];
                // This flag is copied by CopyTo and listed among the object key tag properties.
                // Unset reads as false.
                return propertyValue != null && (bool)propertyValue;
            }
            set { this["MaintenanceMode"] = value; }
        }

        #endregion Persistent properties
    }
}
