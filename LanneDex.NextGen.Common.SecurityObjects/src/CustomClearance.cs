/*
 * Represents a clearance tied to one Personnel record through PersonnelID, and enforces count
 * limits when a new one is saved. Validate may first move a new object to the local default
 * partition, then fills two dictionaries, keyed "local" or by server MachineName, with existing
 * counts from GetNumCustomClearances and GetNumPersonCustomClearances, rejects the save when a
 * limit is reached, and finally checks elevator and floor items. Delete removes linked pair
 * records and touches the owning Personnel. ObjectAuditInfo rewrites audit entries so they appear
 * under that Personnel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using TORLEVO.Enterprise.Common.Services;  // Call to get the CoreServiceOperator class
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects.Properties;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Represents a Custom Clearance.
    /// </summary>
    [System.Runtime.InteropServices.Guid("606DFFBE-5447-4C3A-967B-C3C2651BBE0C"),
    DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects"),
    UserSelectable(UserSelectableParams.SelectableValue), 
    ClassDescription(typeof(CustomClearance), "CustomClearanceDescription"),
    CLSCompliant(false)]
    public class CustomClearance : ClearanceBase, ICustomClearance
    {
        /// <summary>
        /// Defines the personnel ID of the clearance.
        /// </summary>
        [PersistentProperty("PersonnelID", System.Data.DbType.Int32, IsIndex = false)]
        [Configurable(ConfigurableParams.Required), ControlIntegerRangeValidation(1, Int32.MaxValue),
        ToolTipText(typeof(CustomClearance), "CustomClearancePersonnelIDToolTipText"), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual int PersonnelID
        {
            get {
                // An unset value reads as Int32.MinValue, which lies outside the 1 to
                // Int32.MaxValue range required by the validation attribute.
                return this["PersonnelID"] == null ? Int32.MinValue : (int)this["PersonnelID"]; }
            set { this["PersonnelID"] = value; }
        }

        /// <summary>
        /// Everything that must go with this clearance is added to Container before base.Delete
        /// runs, so the pair records and the Personnel update are handled together with it.
        /// </summary>
        protected override void Delete()
        {
            // Find and deal with all existing PersonnelCustomClearance records
            string strFilter = "ClearanceID = ? ";
            object[] objFilterValues = {
                this.ObjectID
            };

            // Finds every PersonnelCustomClearancePair whose ClearanceID is this object's
            // ObjectID.
            IDataServiceCollection AssociatedPersonClearances = ClientServerConnection.Instance.FindCollection(typeof(PersonnelCustomClearancePair), strFilter, objFilterValues) as IDataServiceCollection;
            // For each item in PersonnelCustomClearance mark for deletion.

            if (AssociatedPersonClearances != null)
            {
                foreach (IDataServiceObject personClearance in AssociatedPersonClearances)
                {
                    PersonnelCustomClearancePair pair = (PersonnelCustomClearancePair)personClearance;
                    // Each pair is pointed at this instance before being marked, then placed in
                    // this object's Container.
                    pair.Clearance = this;
                    personClearance.MarkForDeletion = true;
                    Container.Add(personClearance);
                }
                // The collection is disposed once its items have been moved into Container.
                AssociatedPersonClearances.Dispose();
                AssociatedPersonClearances = null;
            }

            if (Aggregate == null) //delete from Personnel page
            {
                //Only need to update the Personnel if this isn't the clone one. ie. Aggregate will be null if this
                //isn't the clone one. By that I mean that we can assume that we're on the Personnel page and not the
                //Wizard page if Aggregate is null.
                PersonnelCustomClearance CustClearance = ClientServerConnection.Instance.FindObject(typeof(PersonnelCustomClearance), ObjectID, false) as PersonnelCustomClearance;
                // When no PersonnelCustomClearance shares this ObjectID, the Personnel update is
                // skipped without error.
                if (CustClearance != null)
                {
                    // Need to find the Personnel this PersonnelCustomClearance belongs to so we can update its LMD.
                    Personnel person = ClientServerConnection.Instance.FindObject(typeof(Personnel), CustClearance.PersonnelID, false) as Personnel;
                    if (person != null)
                    {
                        // Update Personnel's LMD so it get passed back to host.
                        person.LastModifiedTime = DateTime.Now;
                        // Stamps the current time and operator on the Personnel so the change is
                        // seen as a Personnel modification.
                        person.LastModifiedByID = Operator.GetCurrentOperator().ObjectID;

                        Container.Add(person);
                    }
                    else
                    {
                        // A PersonnelCustomClearance whose PersonnelID matches no Personnel stops
                        // the delete with a validation error before base.Delete is reached.
                        DataServiceException exception = new DataServiceException("CustomClearanceInvalidParent", ClassType);
                        exception.ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError;
                        throw exception;
                    }
                }
            }

            base.Delete();
        }

        /// <summary>
        /// Copies contents of current object to the given instance.
        /// </summary>
        /// <param name="newObject">Blank instance of related object.</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // Accepts any ICustomClearance; any other object, or null, raises ArgumentException.
            ICustomClearance newClearance = newObject as ICustomClearance;

            if (null == newClearance)
            {
                throw new ArgumentException("CopyTo of Custom Clearance Object did not get an IClearance Object passed in.");
            }

            // Only these six properties are copied; PersonnelID and Name are left for the caller
            // to set.
            newClearance.Description = this.Description;
            newClearance.Protected = this.Protected;
            newClearance.ActivationDate = this.ActivationDate;
            newClearance.ExpirationDate = this.ExpirationDate;
            newClearance.UseActivationDate = this.UseActivationDate;
            newClearance.UseExpirationDate = this.UseExpirationDate;

            // now copy the clearance items
            foreach (ClearanceItem ci in this.Container)
            {
                // Each ClearanceItem gets a fresh object filled by its own CopyTo; an item whose
                // new object cannot be created is skipped and not copied.
                ClearanceItem copy = ClientServerConnection.Instance.CreateObject(typeof(ClearanceItem)) as ClearanceItem;
                if (null != copy)
                {
                    ci.CopyTo(copy);
                    newClearance.Container.Add(copy);
                }
            }
        }

        /// <summary>
        /// The method that will be invoked for each IDataServiceObject to get data about the item for formatting audit
        /// </summary>
        /// <param name="messageType">Action, e.g. Added, Changed etc.</param>
        /// <param name="args">The property changes</param>
        /// <param name="noAuditDetailList">Data security details important in record level logging</param>
        /// <param name="auditProperties">You can specify the properties to include in the audit that are Non Persistent</param>
        /// <param name="enableFieldAudit">True - Include Each Property Change, False - No Per Property condition</param>
        /// <param name="enableNoDetailAudit">True - Include records that are not to be included in detailed security audit</param>
        /// <param name="reserved">Internal Use</param>
        /// <returns>CCuAudit enabled single dimension array</returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Only audit when requested... Not for deletes or any other type
            if (messageType != "ObjectChanged")
            {
                // Any message type other than "ObjectChanged" yields null, so no audit entry is
                // produced for this object.
                return null;
            }

            // Clear out the field audit flag for no change args... As a result, we won't audit any specific field changes
            if (args == null)
            {
                // With no property changes there is nothing to audit per field, so field audit is
                // turned off before the base call.
                enableFieldAudit = false;
            }

            // Applicable for all CCure objects - Attempt to translate the given property arguments that are ids into it respective audit names
            // The Select: argCopy is an array of id / name pairs to build a new array that will replace the original one. Else return original arg
            if (enableFieldAudit && args != null && auditProperties != null)
            {
                // Rewrites args in place so that ID-valued properties are audited by name.
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            // The base array is filled first and then specific slots are overwritten below, so the
            // base call must stay ahead of them.
            object[] returnObjects = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

            // Refer to the Compatibility Document for Audit Journal Changes
            returnObjects[11] = typeof(Personnel).FullName; // The Class being audited Parent Class Name eg. ie Personnel
            // Utilized by Audit Browser to Mask Entries Personnel Based On the Class Name and each Security Objects Object ID
            Personnel bc = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Personnel), PersonnelID), false) as Personnel;

            // When the owning Personnel cannot be found, null is returned and no audit entry is
            // written.
            if (bc != null)
            {
                returnObjects[12] = bc.GUID;            // The 'Aggregate' GUID
                returnObjects[13] = bc.Name;            // The name (instead of id)
                returnObjects[19] = bc.PartitionID;     // For Multi Server Instance
            }
            else
            {
                return null;
            }
            returnObjects[14] = typeof(PersonnelCustomClearance).FullName;
            returnObjects[16] = string.Format("{0}", this.Name);
            // Slot 20 takes this object's PartitionID while slot 19 holds the Personnel's.
            returnObjects[20] = this.PartitionID;
            // Overloading Parent Class - For All Custom Fields
            if (returnObjects[15].ToString() == System.Guid.Empty.ToString())
            {
                // Slot 15 falls back to this object's GUID only when the base left it as the empty
                // GUID.
                returnObjects[15] = this.GUID;
            }

            // Slot 16 always holds a string here, so the format ID depends only on whether
            // this.Name is empty: a non-empty name selects 1000100, an empty one 1000101.
            if (returnObjects[16] != null && ((string)returnObjects[16]).Length > 0)
            {
                returnObjects[5] = JournalFormatObjects.FormatId(messageType, 1000100);
            }
            else
            {
                returnObjects[5] = JournalFormatObjects.FormatId(messageType, 1000101);
            }

            return returnObjects;
        }
        /// <summary> 
        /// Validate if clearance can be saved to database
        /// </summary>
        protected override void Validate()
        {
            // base.Validate runs before any partition change or count check.
            base.Validate();

            //Install Partition Default
            if (ApplicationServerClient.Instance.IsMultiServerEnvironment
                && (State == ObjectState.New)
                && !(ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer))
            {
                // On a non-master server in a multi-server setup, a new clearance whose partition
                // belongs to the master is moved to this server's default partition. The later
                // count checks then use the updated PartitionID.
                CoreApplicationServer appServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(PartitionID);
                if (appServer.IsMasterApplicationServer)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
            }

            // The count limits and elevator checks below apply only to new objects; edits to
            // existing clearances return here.
            if (State != ObjectState.New)
            {
                return;
            }

            // Both dictionaries are keyed "local" on a single or non-master server and by
            // MachineName on the master. The helpers use the same condition as the branch below,
            // so the keys read here always exist; changing one condition without the others would
            // cause missing-key errors.
            IDictionary<string, int> numCustomClearances = new Dictionary<string, int>();
            IDictionary<string, int> numPersonCustomClearances = new Dictionary<string, int>();

            GetNumCustomClearances(numCustomClearances);
            GetNumPersonCustomClearances(PersonnelID, numPersonCustomClearances);

            // isGlobal decides whether the master branch below runs; a master saving into a
            // non-global partition skips both count checks, leaving numCusClearances at 0.
            bool isGlobal = CoreAppServerPartitions.GlobalPartitions.Contains<Int32>(PartitionID) ;
            // Per-person limit from the system variable, 4 when unset.
            int numAllowPerPerson = CCureSystemVariables.GetSystemVariableInt("Personnel", "MaxCustomClearPerPerson", 4);
            int numCusClearances = 0;
            
            // Same server test as in the two helpers, so the "local" key is present here.
            if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                    || (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                    && !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer))
            {
                //check local limitation
                if (numPersonCustomClearances["local"] >= numAllowPerPerson)
                {
                    DataServiceException exception = new DataServiceException("TooManyCustomClearPerPerson", typeof(CustomClearance));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError;
                    throw exception;
                }

                // Existing total plus the one being saved, checked against the per-server cap
                // below.
                numCusClearances = numCustomClearances["local"] + 1;
            }
            else if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && isGlobal)
            {
                if (Container != null)
                {
                    #region validate 
                    CoreApplicationServer[] appServerObjectArray = ApplicationServerClient.Instance.ApplicationServerObjectArray;
                    int doorID = 0;
                    // Only the first ClearanceItem decides which server the clearance counts
                    // against: the loop always ends after one pass, and a first item that is not a
                    // ClearanceItem ends it before any check.
                    foreach (IDataServiceObject currentItem in Container)
                    {
                        ClearanceItem item = currentItem as ClearanceItem;
                        if (item == null)
                        {
                            break;
                        }

                        // Chooses the first positive ID in this order: door, door group, elevator,
                        // elevator group; when none is positive, doorID stays 0.
                        if (item.DoorID > 0)
                        {
                            doorID = item.DoorID;
                        }
                        else if (item.DoorGroupID > 0)
                        {
                            doorID = item.DoorGroupID;
                        }
                        else if (item.ElevatorID > 0)
                        {
                            doorID = item.ElevatorID;
                        }
                        else if (item.ElevatorGroupID > 0)
                        {
                            doorID = item.ElevatorGroupID;
                        }

                        // The first server whose RangeStart to RangeEnd contains doorID is used.
                        // For example, doorID 250 with a server covering 1 to 500 checks that
                        // server's counts. If no range matches, numCusClearances stays 0.
                        for (int k = 0; k < appServerObjectArray.Count(); k++)
                        {
                            CoreApplicationServer appServer = appServerObjectArray[k];

                            if (doorID >= appServer.RangeStart && doorID <= appServer.RangeEnd)
                            {
                                //check local limitation
                                if (numPersonCustomClearances[appServer.MachineName] >= numAllowPerPerson)
                                {
                                    // The server's MachineName is passed as a message parameter so
                                    // the error names the server that is full.
                                    object[] exParams = new object[] { appServer.MachineName };
                                    DataServiceException exception = new DataServiceException("TooManyCustomClearPerPerson1", typeof(CustomClearance), exParams);
                                    exception.ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError;
                                    throw exception;
                                }
                                else
                                {
                                    // Total for the matched server plus the clearance being saved.
                                    numCusClearances = numCustomClearances[appServer.MachineName] + 1;
                                    break;
                                }
                            }
                        }

                        break;
                    }

                    #endregion
                }
            }

            // Per-server cap of 100000, using the total computed in whichever branch ran.
            if (numCusClearances > MAX_NUM_CUSTOM_CLEARANCE_PER_SERVER)
            {
                DataServiceException exception = new DataServiceException("TooManyCustomClearances", typeof(CustomClearance));
                exception.ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError;
                throw exception;
            }

            // Elevator checks run only after every count limit has passed.
            ValidateEelevators();
        }

        /// <summary>
        /// Fills the dictionary with the number of custom clearances per server: one "local" entry
        /// on a single or non-master server, otherwise one entry per application server keyed by
        /// MachineName. Any previous contents are cleared first.
        /// </summary>
        private void GetNumCustomClearances(IDictionary<string, int> numCustomClearances)
        {
            int clearanceCount = 0;
            int globalClearanceCount = 0;
            numCustomClearances.Clear();

            if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                || (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                && !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer))
            {
                // With no filter, every CustomClearance visible to this server is counted; a null
                // result counts as 0.
                IDataServiceCollection dataServiceCollection = ClientServerConnection.Instance.FindCollection(typeof(CustomClearance), null, null, null, CollectionOptions.Reserved) as IDataServiceCollection;
                if (dataServiceCollection != null)
                {
                    clearanceCount = dataServiceCollection.Count;
                }

                numCustomClearances.Add("local", clearanceCount);
            }
            else
            {
                // Only the first global partition is queried here and skipped in the per-server
                // loop below.
                string filter = "PartitionID = ? AND Custom = 'true'";
                int partitionID = CoreAppServerPartitions.GlobalPartitions[0];

                IDataServiceCollection globalKeypadCol = ClientServerConnection.Instance.FindCollection(typeof(CustomClearance), filter, new object[] { partitionID },
                            null, CollectionOptions.Reserved) as IDataServiceCollection;
                if (globalKeypadCol != null)
                {
                    globalClearanceCount = globalKeypadCol.Count;
                }

                CoreApplicationServer[] appServerObjectArray = ApplicationServerClient.Instance.ApplicationServerObjectArray;
                // Each server's count is the sum over its non-global partitions plus the global
                // count. For example, with 10 global clearances and a server responsible for the
                // global partition plus partitions holding 4 and 6, that server's entry is 20.
                foreach (CoreApplicationServer item in appServerObjectArray)
                {
                    // Reset per server so that one server's partitions are not added into the next
                    // server's total.
                    clearanceCount = 0;
                    foreach (int local in item.PartitionResponsibilities)
                    {
                        //ignor global partitions
                        if (partitionID != local)
                        {
                             IDataServiceCollection col = ClientServerConnection.Instance.FindCollection(typeof(CustomClearance), filter, new object[] { local },
                            null, CollectionOptions.Reserved) as IDataServiceCollection;
                            if (col != null)
                            {
                                clearanceCount += col.Count;
                            }

                        }
                    }

                    clearanceCount += globalClearanceCount;

                    // Add throws if two servers share a MachineName.
                    numCustomClearances.Add(item.MachineName, clearanceCount);
                }
            }
        }

        /// <summary>
        /// Counts the person's custom clearances, either as one "local" total or split per
        /// application server by the ID ranges of each clearance's item. Any previous contents are
        /// cleared first.
        /// </summary>
        private void GetNumPersonCustomClearances(int personnelID, IDictionary<string, int> numPersonCustomClearances)
        {
            IDataServiceCollection persCustomClears = null;
            string filter = "PersonnelID = ? AND Custom = 'true'";
            object[] filterValues = { personnelID };

            numPersonCustomClearances.Clear();

            if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                || (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                && !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer))
            {
                int clearanceCount = 0;

                persCustomClears = ClientServerConnection.Instance.FindCollection(typeof(CustomClearance), filter, filterValues, null, CollectionOptions.Reserved) as IDataServiceCollection;
                // A null or empty collection leaves the count at 0.
                if (persCustomClears != null && persCustomClears.Count > 0)
                {
                    clearanceCount = persCustomClears.Count;
                }

                numPersonCustomClearances.Add("local", clearanceCount);
            }
            else
            {
                int doorID = 0;
                CoreApplicationServer[] appServerObjectArray = ApplicationServerClient.Instance.ApplicationServerObjectArray;
                // numberOfKeypad holds one counter per server, in the same order as
                // appServerObjectArray, so index k maps back to a MachineName below.
                int[] numberOfKeypad = new int[appServerObjectArray.Count()];

                // Unlike the local branch, this query passes no CollectionOptions.
                persCustomClears = ClientServerConnection.Instance.FindCollection(typeof(CustomClearance), filter,
                    new object[] {personnelID}) as IDataServiceCollection;
                if (persCustomClears != null && persCustomClears.Count > 0)
                {
                    foreach (CustomClearance customClear in persCustomClears)
                    {
                        filter = "ClearanceID = ? ";
                        // Only one ClearanceItem is fetched per clearance, so that item alone
                        // decides which server the clearance counts against; a clearance with no
                        // item is not counted.
                        ClearanceItem item = ClientServerConnection.Instance.FindObject(typeof(ClearanceItem), filter, new object[] { customClear.ObjectID }, false) as ClearanceItem;
                        if (item != null)
                        {
                            // Same ID precedence as in Validate, so a clearance is assigned to the
                            // same server in both places.
                            if (item.DoorID > 0)
                            {
                                doorID = item.DoorID;
                            }
                            else if (item.DoorGroupID > 0)
                            {
                                doorID = item.DoorGroupID;
                            }
                            else if (item.ElevatorID > 0)
                            {
                                doorID = item.ElevatorID;
                            }
                            else if (item.ElevatorGroupID > 0)
                            {
                                doorID = item.ElevatorGroupID;
                            }

                            for (int k = 0; k < appServerObjectArray.Count(); k++)
                            {
                                CoreApplicationServer appServer = appServerObjectArray[k];

                                // Only the first server whose range contains doorID gets the
                                // count.
                                if (doorID >= appServer.RangeStart && doorID <= appServer.RangeEnd)
                                {
                                    ++numberOfKeypad[k];
                                    break;
                                }
                            }
                        }
                    }
                }

                // Every server gets an entry, including zero, so Validate can look up any server's
                // MachineName.
                for (int i = 0; i < appServerObjectArray.Count(); i++)
                {
                    CoreApplicationServer appServer = appServerObjectArray[i];

                    numPersonCustomClearances.Add(appServer.MachineName, numberOfKeypad[i]);
                }
            }
        }        
        /// <summary>
        /// Validate the configuration of elevators scheduled for access
        /// </summary>
        private void ValidateEelevators()
        {
            // Checks every elevator item in Container, skipping entries that are not
            // ClearanceItems and those marked for deletion.
            foreach (IDataServiceObject item in this.Container)
            {
                if ((item is ClearanceItem) && (item.State != ObjectState.MarkedForDeletion))
                {
                    ClearanceItem clItem = item as ClearanceItem;
                    // if it is an elevator
                    if (clItem.ElevatorID > 0)
                    {
                        ValidateSingleElevator(clItem);
                    }
                }
            }
        }

        /// <summary>
        /// Validate if clearance can access the elevator on a specified Floor
        /// </summary>
        /// <param name="clearItem"></param>
        private void ValidateSingleElevator(ClearanceItem clearItem)
        {
            // The elevator is looked up by its ObjectID; an item whose elevator no longer exists
            // is not checked further.
            string filter = "ObjectID = ?";
            object[] filterValues = {
                clearItem.ElevatorID
            };

            // by convention, if a ClearanceItem has an ElevatorID instead of a DoorID, it needs to be validated.
            Elevator elv = ClientServerConnection.Instance.FindObject(typeof(Elevator), filter, filterValues) as Elevator;
            if (elv != null)
            {
                // Counts this person's PersonnelCustomClearance records on controllers of the same
                // class as the elevator's controller.
                string filterPCC = "PersonnelID = ? AND ControllerClassType = ?";
                object[] filterValuesPCC = {
                    PersonnelID,
                    elv.ControllerClassType.FullName
                };

                // The elevator limit is read from the ControllerOptionsAttribute on the controller
                // class, including inherited attributes.
                ControllerOptionsAttribute ctrlOptionsAttrib = elv.ControllerClassType.GetCustomAttributes(typeof(ControllerOptionsAttribute), true).FirstOrDefault() as ControllerOptionsAttribute;
                using (DataServiceCollection persCustomClearances = ClientServerConnection.Instance.FindCollection(typeof(PersonnelCustomClearance), filterPCC, filterValuesPCC, null, CollectionOptions.Reserved) as DataServiceCollection)
                {
                    // The check uses >: with MaxElevators set to 2, two matching records pass and
                    // three are rejected.
                    if (null != persCustomClearances && persCustomClearances.Count > ctrlOptionsAttrib.MaxElevators)
                    {
                        DataServiceException exception = new DataServiceException("TooManyElevators", typeof(Elevator), ctrlOptionsAttrib.MaxElevators);
                        exception.ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError;
                        throw exception;
                    }
                }

                // The floor check runs only after the elevator count check has passed.
                ValidateFloors(clearItem.ElevatorID, elv.Name, clearItem);
            }
        }

        /// <summary>
        /// Validate if clearance can access the elevator with a specified Floor
        /// </summary>
        /// <param name="elevatorID"></param>
        /// <param name="elvName"></param>
        /// <param name="clearItem"></param>
        private void ValidateFloors(int elevatorID, string elvName, ClearanceItem clearItem)
        {
            // Items with no positive FloorID skip the floor check.
            if (clearItem.FloorID > 0)
            {
                string filter = "ElevatorID = ? AND FloorID = ?";
                object[] filterValues =
				{
					elevatorID,clearItem.FloorID
				};

                // A floor counts as valid for the elevator only when a Button links this
                // ElevatorID to this FloorID.
                Button button = (Button)ClientServerConnection.Instance.FindObject(
                    typeof(Button), filter, filterValues);

                if (null == button)
                {
                    //get floor name
                    string floorName = "";
                    Floor floor;
                    // When the floor cannot be found, its name stays empty in the error message.
                    floor = (Floor)ClientServerConnection.Instance.FindObject(typeof(Floor), "ObjectID = ?", new object[] { clearItem.FloorID });

                    if (null != floor)
                    {
                        floorName = floor.Name;
                    }

                    //this combination is invalid
                    string exceptionMsg = string.Format(Properties.Resources.InvalidFloorElevatorCombo, floorName, elvName);
                    DataServiceException exception = new DataServiceException(exceptionMsg, typeof(Elevator));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError;
                    throw exception;
                }
            }
        }
        /// <summary>
        /// Per-server limit on custom clearances, compared in Validate against the existing total
        /// plus the one being saved.
        /// </summary>
        private const int MAX_NUM_CUSTOM_CLEARANCE_PER_SERVER = 100000;
    }
}
