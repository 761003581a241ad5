using System;
using System.Collections;
using System.Data;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Xml;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjects.Properties;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// This is the implementation of the VisitHostPair class.
    /// </summary>
    [CLSCompliant(false)]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.Server, ExistOnMAS = false, IsGroupable = false)]
    [PersistentClass("VisitHostPair", false)]
    [ClassDescription(typeof(VisitHostPair), "VisitHostPairDescription")]
    [UserSelectable(UserSelectableParams.Queryable)]

    // Hierarchical support. 
    // These definitions allow the calling of the Parent property to return the Parent Object i.e. Visit Object
    [LanneDex.CrossFire.Common.DataServiceLayer.ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Visit", "VisitID", "ObjectID", ChildCollectionAccess.Read, 28, ChildOrder = 1)]
    [LanneDex.CrossFire.Common.DataServiceLayer.ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Personnel", "PersonnelID", "ObjectID", ChildCollectionAccess.Read, 29, ChildOrder = 2)]

    // Data Contract for Silverlight
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]

    // Allow searching for Key using GUID
    [LookUpID(typeof(Personnel), "GUID", "PersonnelID", "ObjectID", "GUID", IsImportable = false)]

    [LookUpID(typeof(Personnel), "PersonnelKey", "PersonnelID", "ObjectID", "Name")]
    [LookUpID(typeof(Personnel), "EmailAddress", "PersonnelID", "ObjectID", "EmailAddress")]
    // CRS 4486 - allow import VisitHostPair using parent visit name
    [LookUpID(typeof(Visit), "VisitKey", "VisitID", "ObjectID", "Name")]
    [Guid("9F988357-97DE-4863-8035-5364F94FC624")]
    public class VisitHostPair : DataServiceObject, IVisitHostPair
    {
        #region Constructors

        /// <summary>
        /// Default constructor used by shared code.
        /// </summary>
        public VisitHostPair()
        { }

        #endregion

        #region Methods

        /// <summary>
        ///     Load the Personnel as the Host
        /// </summary>
        /// <param name="loadAggregateCollection">If true, load the aggregated collection when the state changes from New to Dirty.</param>
        protected override void Initialize(bool loadAggregateCollection)
        {
            // A new pair notifies its host by default, matching the column default of true.
            if (this.State == ObjectState.New)
            {
                this.Notify = true;
            }
            // The base initialisation runs after Notify is set.
            base.Initialize(loadAggregateCollection);
        }

        /// <summary>
        /// This function is called from SaveChanges before saving the object to the database.
        /// </summary>
        protected override void Validate()
        {
            // These checks apply only when the pair is saved as part of a Visit; a standalone pair
            // is not validated here.
            if (Aggregate != null) // The VisitHostPair is being added to a Visit
            {
                // Both 0 and Int32.MinValue (unset) are rejected here.
                if (this.PersonnelID <= 0)
                {
                    throw new DataServiceException(new CrossFireServiceFault(GetType(), "PersonnelIDNotZero"));
                }
                // CRS 2278 - The visothostpair can not exist until its visit is created.
                if (Aggregate is IVisit)
                {
                    // The VisitID is copied from the owning Visit at save time, since the Visit's
                    // ID exists only once the Visit is created.
                    VisitID = (Aggregate as IVisit).ObjectID;
                }
            }
        }

        /// <summary>
        /// Create Audit for VisitHostPair
        /// </summary>
        /// <param name="messageType">type of audit message to create.</param>
        /// <param name="args">extra argument</param>
        /// <param name="noAuditDetailList">hashtable containing properties with no detail auditing</param>
        /// <param name="auditProperties">hashtable containing the list of audit properties for the specific obejct</param>
        /// <param name="enableFieldAudit"> boolean value to enable field auditing</param>
        /// <param name="enableNoDetailAudit"> boolean to enable no detail audit</param>
        /// <param name="reserved">reserved for future</param>
        /// <returns>object[] containing the information upon the audit to create</returns>
        protected override object[] ObjectAuditInfo(string messageType,
                                                    PropertyChangedEventArgs[] args,
                                                    Hashtable noAuditDetailList,
                                                    Hashtable auditProperties,
                                                    bool enableFieldAudit,
                                                    bool enableNoDetailAudit,
                                                    object reserved)
        {
            // The base result is the audit record to fill in; the last argument is passed as false
            // here, while the fallback calls below pass reserved through.
            object[] arr = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false);
            bool enableFieldAuditing;

            // No base record means no audit is written for this pair either.
            if (arr == null) return null;

            if (Aggregate != null)
            {
                // When the owning Visit is itself being deleted, no separate host audit is written
                // for the pair.
                if (Aggregate.MarkForDeletion) return null;
            }

            try
            {
                // A missing system variable raises ArgumentException; field auditing is then
                // treated as on.
                enableFieldAuditing = CCureSystemVariables.GetSystemVariableBool("Audit", "EnableFieldAuditing", false);
            }
            catch (ArgumentException)
            {
                enableFieldAuditing = true;
            }

            try
            {
                string visitName = this.VisitName;
                string personnelName = this.HostPersonnelName;
                int visitPartition = 0;
                int personnelPartition = 0;
                Guid visitUID = Guid.Empty;
                Guid personnelUID = Guid.Empty;

                // The visit is resolved from Parent when there is no usable key or name; if it
                // still has no name or no Aggregate, the generic base audit is used.
                if ((VisitKey == null) || (visitName.Length == 0) || (VisitKey.Guid.Equals(Guid.Empty)))
                {
                    if (Parent != null)
                    {
                        VisitName = Parent.Name;
                        visitName = HostPersonnelName;
                        VisitKey = Parent.ObjectKey;
                        visitUID = Parent.ObjectKey.Guid;
                        visitPartition = Parent.PartitionID;
                    }

                    if ((Aggregate == null) || visitName.Length == 0)
                    {
                        return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAuditing, enableNoDetailAudit, reserved);
                    }
                }
                else
                {
                    if (VisitKey != null)
                    {
                        // The partition is read only when the key carries it in its Tag; otherwise
                        // it stays 0 and the partition slots are left unset.
                        if (VisitKey.Tag.ContainsKey("PartitionID"))
                        {
                            visitPartition = (int)VisitKey.Tag["PartitionID"];
                        }

                        // visitUID stays Guid.Empty unless it can be taken from Parent here or in
                        // the branch above.
                        if (VisitKey.Guid.Equals(Guid.Empty) && (Parent != null))
                        {
                            visitUID = Parent.ObjectKey.Guid;
                        }
                    }
                }

                // Slot 3 takes UTC time while the server date helper takes local time, so both
                // clocks are recorded.
                arr[3] = DateTime.UtcNow;
                AuditLogMessageHelp.SetServerDateTime(arr, DateTime.Now);
                arr[2] = CoreEnvironment.MachineName;
                arr[13] = VisitName;
                arr[11] = VisitKey.ClassType.FullName;
                arr[12] = visitUID;
                // A partition of 0 means none is known, so slots 19 and 18 keep the values from
                // the base record.
                if (visitPartition > 0)
                {
                    arr[19] = visitPartition;
                    arr[18] = visitPartition;
                }

                // Any message type other than "ObjectCreated", including updates, is logged as a
                // removed reference.
                string action = "ReferenceRemoved";
                if (messageType.Equals("ObjectCreated"))
                {
                    action = "ReferenceAdded";
                }

                arr[24] = action;

                // With no host key the host is taken from PersonnelObj; if that is also
                // unavailable, the generic base audit is used.
                if ((PersonnelKey == null) || (PersonnelKey.Guid.Equals(Guid.Empty)))
                {
                    if (PersonnelObj == null)
                        return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAuditing, enableNoDetailAudit, reserved);
                    personnelName = PersonnelObj.Name;
                    PersonnelKey = PersonnelObj.ObjectKey;
                    personnelPartition = PersonnelObj.PartitionID;
                    personnelUID = PersonnelObj.GUID;
                }
                else
                {
                    if (PersonnelKey != null)
                    {
                        if (PersonnelKey.Tag.ContainsKey("PartitionID"))
                        {
                            personnelPartition = (int)PersonnelKey.Tag["PartitionID"];
                        }
                    }
                }

                // Slot 15 stays Guid.Empty when the key came from PersonnelID, because
                // personnelUID is only set from PersonnelObj.
                arr[14] = PersonnelKey.ClassType.FullName;
                arr[15] = personnelUID;
                if (personnelPartition > 0)
                {
                    arr[20] = personnelPartition;
                }

                // The message format depends on whether a host name is known: 1000100 with a name,
                // 1000102 without.
                if (personnelName.Length > 0)
                {
                    arr[16] = personnelName;
                    arr[5] = JournalFormatObjects.FormatId(action, 1000100);
                }
                else
                {
                    arr[16] = "";
                    arr[5] = JournalFormatObjects.FormatId(action, 1000102);
                }
                // Slots 8 and 9 are cleared so the record names the visit and host, not this pair.
                arr[8] = "";
                arr[9] = Guid.Empty;
            }
            catch (DataServiceException)
            {
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch (XmlException)
            {
                return null;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
            return arr;
        }

        /// <summary>
        /// Copies the current values of the Visit Host Pair into the target Visit Host Pair.
        /// Used when adding a new IVisitHostPair for the calling Visit Host Pair.
        /// </summary>
        /// <param name="newObject">Visit Host Pair that will receive the current values.</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // Only the two key IDs are copied; Notify keeps the default the target was given.
            IVisitHostPair newVisitHostPair = newObject as IVisitHostPair;

            newVisitHostPair.PersonnelID = this.PersonnelID;
            newVisitHostPair.VisitID = this.VisitID;
        }

        /// <summary>
        /// Allows the object to support custom deletion
        /// </summary>
        /// <returns>status of the deletion if object was deleted</returns>
        /// <remarks>
        /// If an Object is deleted and it has aggregate objects deleted along with it, the function has to return 1
        /// so that the DelegateCommand is instantiated with the required SQL Operators
        /// Return -1 if the Object can be created like a normal Object
        /// </remarks>
        public override int PerformCustomDelete()
        {
            if (Aggregate != null)
            {
                // Returning 1 tells the delete command that the owning Visit deletes this pair; -1
                // means a normal delete.
                if (Aggregate.DeleteHandlesContainer)
                {
                    return 1;
                }
            }
            return -1;
        }

        /// <summary>
        /// True when the parent Visit handles the deletion of this Visit Host Pair.
        /// </summary>
        ///<exclude/>
        public override bool DeleteHandlesContainer
        {
            get
            {
                // False whenever the pair has no owning Visit attached.
                return Aggregate != null && Aggregate.DeleteHandlesContainer;
            }
        }

        #endregion

        private Personnel _hostPersonnel;

        /// <summary>
        /// Gets the name of the host Personnel that the VisitHostPair wraps.
        /// </summary>
        public string HostPersonnelName
        {
            get
            {
                string val = null;

                // The cached host is preferred so the name comes without a fresh lookup.
                if (_hostPersonnel != null)
                {
                    val = _hostPersonnel.Name;
                }
                else if (PersonnelObj != null)
                {
                    // The privilege doesn't exist, get the host personnel from database.
                    val = _hostPersonnel.Name;
                }

                // With no host found, the NoPrivilege resource text is returned, so this getter
                // never yields null.
                return val ?? Resources.NoPrivilege;
            }
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets the PersonnelKey used to find the person that the IVisitHostPair
        /// wraps in the Datastore.
        /// </summary>
        [UserSelectable(UserSelectableParams.Updateable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [ToolTipText(typeof(Personnel), "VisitHostPairPersonnelKeyToolTipText")]
        [PropertyCacheEnabled("PersonnelID")]
        [Configurable(ConfigurableParams.ConfigurableVisibleDerived)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllAudits)]
        public ObjectKey PersonnelKey
        {
            get
            {
                // Both 0 and Int32.MinValue mean no host, so a key with ID 0 is returned instead
                // of null.
                if (PersonnelID != 0 && PersonnelID != Int32.MinValue)
                {
                    // The hidden personnel ID maps to the HiddenPersonnel type so the key resolves
                    // to that class.
                    if (PersonnelID == HiddenPersonnel.HIDDEN_PERSONNEL_ID)
                        return new ObjectKey(typeof(HiddenPersonnel), PersonnelID);
                    return new ObjectKey(typeof(Personnel), PersonnelID);
                }
                return new ObjectKey(typeof(Personnel), 0);
            }

            set
            {
                // A null key is ignored and leaves PersonnelID unchanged, while a key with no
                // Values clears it to 0.
                if (value != null)
                {
                    if (value.Values == null)
                    {
                        // Unselected
                        PersonnelID = 0;
                    }
                    else
                    {
                        // Only the first key value is used, and it must be an int.
                        PersonnelID = (int)value.Values[0];
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the ListPersonnel email key through the VisitHostPair object that it wraps.
        /// </summary>
        [UserSelectable(UserSelectableParams.Updateable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [ToolTipText(typeof(Personnel), "VisitVisitorPairEmailAddressToolTipText")]
        [PropertyCacheEnabled("PersonnelID")]
        [Configurable(ConfigurableParams.ConfigurableVisibleDerived)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllAudits)]
        public ObjectKey EmailAddress
        {
            get
            {
                // This key mirrors PersonnelKey so the host can be looked up and imported by email
                // address.
                if (PersonnelID != 0 && PersonnelID != Int32.MinValue) 
                {
                        if (PersonnelID == HiddenPersonnel.HIDDEN_PERSONNEL_ID)
                                return new ObjectKey(typeof(HiddenPersonnel), PersonnelID);
                        return new ObjectKey(typeof(Personnel), PersonnelID);
                }
                return new ObjectKey(typeof(Personnel), 0);
            }

            set
            {
                if (value != null)
                {
                    if (value.Values == null)
                    {
                        // Unselected
                        PersonnelID = 0;
                    }
                    else
                    { 
                        PersonnelID = (int)value.Values[0]; 
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the VisitKey used for this instance.
        /// </summary>
        [UserSelectable(UserSelectableParams.Queryable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [ToolTipText(typeof(Visit), "VisitHostPairVisitKeyToolTipText")]
        [PropertyCacheEnabled("VisitID")]
        [Configurable(ConfigurableParams.ConfigurableCreatable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllAudits)]
        public ObjectKey VisitKey
        {
            get
            {
                // Both 0 and Int32.MinValue mean no visit, so a key with ID 0 is returned.
                if (VisitID != 0 && VisitID != Int32.MinValue)
                {
                    return new ObjectKey(typeof(Visit), VisitID);
                }
                return new ObjectKey(typeof(Visit), 0);
            }
            set
            {
                // Unlike PersonnelKey, a null key here is not ignored and fails on reading Values.
                if (value.Values == null)
                {
                    // Unselected
                    VisitID = 0;
                }
                else
                {
                    VisitID = (int)value.Values[0];
                }
            }
        }

        #endregion

        #region Parents and Aggregation

        /// <summary>
        /// Gets or sets the Personnel owning this VisitHostPair.
        /// </summary>
        [UserSelectable(UserSelectableParams.Queryable)]
        public Personnel PersonnelObj
        {
            get
            {
                // While the thread is flagged as deleting, no host is looked up, so audit code
                // reached during a delete sees no PersonnelObj and falls back to the base audit
                // record.
                if (ThreadData.GetValue("Deleting") != null && (bool)ThreadData.GetValue("Deleting"))
                {
                    return null;
                }
                if (_hostPersonnel != null)
                {
                    return _hostPersonnel;
                }
                else
                {
                    // Int32.MinValue means the PersonnelID column has no value; only then is the
                    // lookup skipped, so an ID of 0 is still looked up.
                    if (PersonnelID != Int32.MinValue)
                    {
                        ObjectKey key = new ObjectKey(typeof(Personnel), PersonnelID);
                        // The fetched host is cached in _hostPersonnel, so later reads reuse the
                        // same instance even if PersonnelID changes through its setter.
                        _hostPersonnel = ClientServerConnection.Instance.FindObject(key, false) as Personnel;
                        return _hostPersonnel;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // Set the host personnel ID.
                PersonnelID = value.ObjectID;
                _hostPersonnel = value;
            }
        }

        /// <summary>
        /// Gets or sets the VisitName for this VisitHostPair
        /// </summary>
        public virtual string VisitName
        {
            get
            {
                // An unset name reads as an empty string, so the length checks in the audit code
                // do not hit null.
                return _visitName ?? "";
            }

            set
            {
                _visitName = value;
            }
        }

        private string _visitName;

        /// <summary>
        /// Get the Parent Visit object
        /// </summary>
        ///<exclude/>
        public IVisit Parent
        {
            get
            {
                if (Aggregate == null)
                {
                    // Parent loads the Visit by VisitID only when no Aggregate is attached, and
                    // stores it as the Aggregate, so reading Parent can change the outcome of
                    // later Aggregate checks.
                    Aggregate = ClientServerConnection.Instance.FindObject(typeof(Visit), new object[] { VisitID }, false) as DataServiceObject;
                }

                return Aggregate as IVisit;
            }
        }

        #endregion

        /// <summary>
        /// Gets the ObjectID field in the datastore.
        /// Read only.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(VisitHostPair), "VisitHostPairObjectIDToolTipText")]
        [Configurable(ConfigurableParams.ConfigurableCreatable)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllAudits)]
        public virtual Int32 ObjectID
        {
            get
            {
                object val = this["ObjectID"];
                // Int32.MinValue stands for a missing column value in these ID getters.
                return val != null ? (Int32)val : Int32.MinValue;
            }
        }

        /// <summary>
        /// Gets or sets the VisitID field in the datastore.
        /// </summary>
        [PersistentProperty("VisitID", DbType.Int32, PrimaryKey = true, IsIndex = false)]
        [ToolTipText(typeof(VisitHostPair), "VisitHostPairVisitIDToolTipText")]
        [Configurable(ConfigurableParams.ConfigurableCreatable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual Int32 VisitID
        {
            get
            {
                object val = this["VisitID"];
                return val != null ? (Int32)val : Int32.MinValue;
            }
            set
            {
                this["VisitID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the HostPersonnelID field in the datastore.
        /// </summary>
        [PersistentProperty("PersonnelID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
        [ToolTipText(typeof(VisitHostPair), "VisitHostPairPersonnelIDToolTipText")]
        [Configurable(ConfigurableParams.ConfigurableCreatable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual Int32 PersonnelID
        {
            get
            {
                object val = this["PersonnelID"];
                return val != null ? (Int32)val : Int32.MinValue;
            }
            set
            {
                this["PersonnelID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Notify field in the datastore.
        /// </summary>
        [PersistentProperty("Notify", DbType.Boolean, DefaultValue = true, Nullable = false)]
        [ToolTipText(typeof(VisitHostPair), "VisitHostPairNotifyToolTipText")]
        [Configurable(ConfigurableParams.ConfigurableCreatable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool Notify
        {
            get
            {
                object val = this["Notify"];
                // A missing value reads as false, even though the column default is true.
                return val != null ? (bool)val : false;
            }
            set
            {
                this["Notify"] = value;
            }
        }
    }
}
