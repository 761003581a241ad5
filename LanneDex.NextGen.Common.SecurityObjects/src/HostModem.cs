namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Text;

    using TORLEVO.Enterprise.Common.Services;

    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Server.DataServiceLayer;

    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.CrossFire.Common.LogMessageFormats;
    using LanneDex.NextGen.Common.SecurityObjects.Properties;

    /// <summary>
    /// A HostModem object - used to hold information about a host modem port.
    /// </summary>
    [ClassDescription(typeof(HostModem), "HostModemDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [PersistentClass("HostModem", false)]
    [ObjectKeyTagProperties("MaintenanceMode", "Direction")]
    [Guid("564149D7-7EB3-4DA3-B64F-A41BE32033DB")]
    [UserSelectable(UserSelectableParams.False)]
    [DefaultSelectionColumns("Name,Description,Enabled,Direction,PortKey,PartitionKey")]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.HostPhone", "ObjectID", "HostModemID", 46, ChildOrder = 1)]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(CommPortiSTAR), "PortKey", "PortID", "ObjectID", "Name")]
    [LookUpID(typeof(HardwareFolder), "HardwareFolderObjectKey", "FolderID", "ObjectID", "Name")]
    [CLSCompliant(false)]
    [ConfigurableClass(UseQNameInChildTables = true, ImportTopLevelAlways = true)]
    public class HostModem : DataServiceObject, IHardwareObject, IHostModem
    {
        /// <summary>
        /// Trace switch to enable HostModem server side logging.
        /// Use notepad to edit the Cfg.exe.config located at the Cfg.exe's path
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("HostModem", "HostModem Trace Switch");

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the HostModem class.
        /// </summary>
        public HostModem()
        {
        }

        #endregion

        #region implementation of IHostModem
        /// <summary>
        /// Copies this instance to NewObject.
        /// </summary>
        /// <param name="newObject">A HostModem instance..</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            IHostModem hostModem = newObject as IHostModem;
            if (hostModem == null)
            {
                throw new ArgumentException("CopyTo of HostModem Object did not get an IHostModem Object passed in.");
            }

            // Name, ports, partition and folder are not copied, so the copy keeps its own identity
            // and placement.
            hostModem.Description = Description;
            hostModem.MaintenanceMode = MaintenanceMode;
            hostModem.ControllerType = ControllerType;
            hostModem.Direction = Direction;
            hostModem.Enabled = Enabled;
        }

        /// <summary>
        /// Basic initialization for all objects, called by both constructor objects.
        /// </summary>
        /// <param name="loadContainer">Flag to indicate whether to include Container if it exists.</param>
        protected override void Initialize(bool loadContainer)
        {
            XFTrace(TraceLevel.Verbose, "In HostModem.Initialize");

            // Templates skip both the controller-type default and the child load, and also skip
            // base.Initialize.
            if (this.Template)
            {
                return;
            }

            // New modems default to AcuserverSe. Existing modems load their HostPhone children
            // only when a container load is requested.
            if (this.State == ObjectState.New)
            {
                this.ControllerType = ControllerTypes.AcuserverSe;
            }
            else if (loadContainer)
            {
                string whereClause = string.Format("HostModemID = {0}", this.ObjectID);
                CollectionCriteria criteria = new CollectionCriteria();
                criteria.TypeFullName = typeof(HostPhone).FullName;
                criteria.WhereClause = whereClause;
                // The OrderQualifier sort keeps the phones in the container in their configured
                // order.
                criteria.Sort = "OrderQualifier ASC";
                IDataServiceCollection coll =
                    ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;
                if (coll != null)
                {
                    foreach (IDataServiceObject dso in coll)
                    {
                        this.Container.Add(dso);
                    }

                    coll.Dispose();
                    coll = null;
                }
            }

            base.Initialize(loadContainer);
        }

        /// <summary>
        /// Used in a dropdown box to set the Name.
        /// </summary>
        /// <returns>The object Name property.</returns>
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Handles the application server's Delete response.
        /// </summary>
        protected override void Delete()
        {
            // When deleting a HostModem object, must also delete its children which consist of HostPhones. 
            // It's ok to delete HostPhone even if it is not in use (if RemotePhoneID is not 0 in the HostPhone or RemotePhone).

            if (HostModemClusterEnabled(this.ObjectID) == 1)
            {
                // The check runs before any children are gathered, so a refused delete leaves the
                // container unchanged.
                throw new DataServiceException(Resources.HOSTMODEMWITHENABLEDCLUSTERCANTDELETE);
            }

            // Delete Host Phones...
            string whereClause = "HostModemID = ?";
            object[] objs = new object[] { this.ObjectID };
            DataServiceCollection hostPhones = ClientServerConnection.Instance.FindCollection(typeof(HostPhone), whereClause, objs) as DataServiceCollection;
            if (hostPhones != null)
            {
                // The children are loaded on enumeration so that each phone added to the container
                // is a fully loaded object that can be marked and deleted with the modem.
                hostPhones.LoadContainerOnEnumeration = true;
                foreach (IDataServiceObject dso in hostPhones)
                {
                    ((HostPhone)dso).MarkForDeletion = true;
                    // Marked phones are added to this modem's container so they are removed when
                    // the modem's delete is persisted.
                    this.Container.Add(dso);
                }

                // Only the collection is disposed; the enumerated objects stay alive because the
                // container still references them.
                hostPhones.Dispose();
            }

            // Sets the Remote Phone objects that were created to help users move the Host Phone
            // over to the Alarm Monitoring module to be deleted as well.
            whereClause = "HostModemID = ?";
            objs = new object[] { this.ObjectID };

            // Remote phones are searched by the same HostModemID filter so they are removed
            // together with the modem rather than left pointing at a deleted modem.
            DataServiceCollection remotePhones = ClientServerConnection.Instance.FindCollection(typeof(RemotePhone), whereClause, objs) as DataServiceCollection;
            if (remotePhones != null)
            {
                remotePhones.LoadContainerOnEnumeration = true;
                foreach (IDataServiceObject dso in remotePhones)
                {
                    ((HostPhone)dso).MarkForDeletion = true; // Remote Phones and Host Phones are part of the same class, so this is ok.
                    this.Container.Add(dso);
                }

                remotePhones.Dispose();
            }
        }
        
        /// <summary>
        /// Validates an DataServiceObject to ensure the object is safe to persist to the Database.
        /// </summary>
        protected override void Validate()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In HostModem.Validate");

            // First make a call to see if this object can be modified at the current location...
            AppServerValidationHelper.ValidateLocalOnlyObject(this);

            // Brand-new templates and new disabled modems skip all checks. Port, direction and
            // phone numbers are validated only when the new modem is enabled.
            if (this.State == ObjectState.New) // New object
            {
                if (this.Template) // Template check, if is a template, just allow to save.
                {
                    return;
                }

                if (!this.Enabled) // If new one is NOT enabled then no need to do any of this other validation.
                {
                    return;
                }

                ValidateDirection();
                ValidateCommPort();
                ValidatePhoneNumbers();
            }
            else if (this.State == ObjectState.Modified) // Existing/Changed object
            {
                // Only validate the properties if they were changed.
                // This can happen, if they were changed by another admin while the properties are in cache and not displayed.
                if (this.ChangedPropertyDictionary.ContainsKey("PortID"))
                {
                    if (this.Enabled && !this.Template) // Changing Commport on an enabled Host Modem.
                    {
                        ValidateCommPort();    
                    }
                }

                if (this.ChangedPropertyDictionary.ContainsKey("Direction"))
                {
                    if (this.Enabled && !this.Template) // Changing Direction on an enabled Host Modem.
                    {
                        ValidateDirection();    
                        // Phone numbers are rechecked when Direction changes, because the allowed
                        // dial-in count depends on the direction.
                        ValidatePhoneNumbers();
                    }
                }

                // Re-enabling a modem is not checked here; only a change to disabled is tested
                // against enabled clusters.
                if (this.ChangedPropertyDictionary.ContainsKey("Enabled"))
                {
                    if (!this.Template)
                    {
                        PropertyChangedEventArgs e = this.ChangedPropertyDictionary["Enabled"];
                        // The unboxing cast assumes NewValue holds a bool; a null value would
                        // throw.
                        if ((bool)e.NewValue == false) // Changing from Enabled to Disabled.
                        {
                            if(HostModemClusterEnabled(this.ObjectID) == 1)
                            {
                                DataServiceException ex = new DataServiceException("HostModemCannotBeDisabledonInUseCluster", typeof(HostModem));
                                ex.ReasonCode = DataServiceLayerExceptionCode.CF_VALIDATION_ERROR;
                                throw ex;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks of this object's Port ID is valid.
        /// Throws an exception if it's not valid.
        /// </summary>
        private void ValidateCommPort()
        {
            // Zero, negative values and the int.MinValue sentinel for an unset port all fail this
            // check.
            if (this.PortID <= 0)
            {
                DataServiceException ex = new DataServiceException("CommPortCannotBeEmpty", typeof(HostModem));
                ex.ReasonCode = DataServiceLayerExceptionCode.CF_VALIDATION_ERROR;
                throw ex;
            }
        }

        /// <summary>
        /// Checks of this object's Direction is valid.
        /// Throws an exception if  it's not valid.
        /// </summary>
        private void ValidateDirection()
        {
            // Accepts only values from IncomingPhoneCalls through IncomingAndOutgoingPhoneCalls,
            // so this relies on those enum members being contiguous. Values outside that range,
            // such as None, are rejected.
            if ((int)this.Direction < (int)HostModemDirectionValue.In || (int)this.Direction > (int)HostModemDirectionValue.InOut)
            {
                DataServiceException ex = new DataServiceException("DirectionCannotBeEmpty", typeof(HostModem));
                ex.ReasonCode = DataServiceLayerExceptionCode.CF_VALIDATION_ERROR;
                throw ex;
            }
        }

        /// <summary>
        /// Check the PhoneNumbers to see if they are correct and valid
        /// given the Direction of the Modem(either DialIn, DialOut, Both).
        /// Throws an exception if data is not valid, otherwise returns silently.
        /// </summary>
        private void ValidatePhoneNumbers()
        {
            // dialOutCount is never incremented in this method, so the dial-out limit check
            // further down can never fail.
            int dialInCount = 0;
            int dialOutCount = 0;

            // Loop through the phone numbers, counting the non-deleted Host Phones as DialIns.
            foreach (DataServiceObject dso in this.Container)
            {
                // Every non-deleted HostPhone in the container counts as a dial-in number. Phones
                // already marked for deletion are excluded so that removing numbers in the same
                // save can bring the count back within limits.
                if (dso is HostPhone && !dso.MarkForDeletion)
                {
                    dialInCount++;
                }
            }

            // We now know how many phone numbers are DialIns.
            // Let's check to see if the data combined with the Direction passes basic tests...
            if (this.Direction == HostModemDirectionValue.In) // Must be "Dial In" only.
            {
                // A dial-in-only modem must end up with between 1 and 8 numbers inclusive; for
                // example, 9 fails and 0 fails.
                if (dialInCount > 8)
                {
                    DataServiceException ex = new DataServiceException("DialInModemTooManyPhoneNumbers", typeof(HostModem));
                    ex.ReasonCode = DataServiceLayerExceptionCode.CF_VALIDATION_ERROR;
                    throw ex;
                }

                if (dialInCount == 0)
                {
                    DataServiceException ex = new DataServiceException("DialInModemMustHave1DialInNumber", typeof(HostModem));
                    ex.ReasonCode = DataServiceLayerExceptionCode.CF_VALIDATION_ERROR;
                    throw ex;
                }
            }
            else if (this.Direction == HostModemDirectionValue.Out) // = "Dial Out" only.
            {
                // A dial-out-only modem may not have any HostPhone entries, because every
                // HostPhone is counted as dial-in.
                if (dialInCount > 0)
                {
                    DataServiceException ex = new DataServiceException("DialOutModemCannotHaveDialInNumbers", typeof(HostModem));
                    ex.ReasonCode = DataServiceLayerExceptionCode.CF_VALIDATION_ERROR;
                    throw ex;
                }

                if (dialOutCount > 24)
                {
                    DataServiceException ex = new DataServiceException("DialOutModemTooManyPhoneNumbers", typeof(HostModem));
                    ex.ReasonCode = DataServiceLayerExceptionCode.CF_VALIDATION_ERROR;
                    throw ex;
                }
            }
            else if (this.Direction == HostModemDirectionValue.InOut) // Must be "Dial In/Dial Out".
            {
                // For a modem that both dials in and dials out, only the upper limit of 8 applies,
                // so zero numbers is accepted.
                if (dialInCount > 8)
                {
                    DataServiceException ex = new DataServiceException("DialInOutModemTooManyDialInPhoneNumbers", typeof(HostModem));
                    ex.ReasonCode = DataServiceLayerExceptionCode.CF_VALIDATION_ERROR;
                    throw ex;
                }
            }
        }

        private void ValidateFolder()
        {
            // Since nobody knows, or cares which partition a HostModem is in, force partition to match the
            // folder.
            HardwareFolder folder = HardwareFolder.GetFolder<HardwareFolder>(FolderID);
            PartitionID = folder.PartitionID;
            FolderID = folder.ObjectID;
        }

        /// <summary>
        /// Returns an array of objects that describe an audit message.  This array is passed to the
        /// LogManager to automatically create an audit message for this audit-able object.  This function
        /// either takes in the ChangePropertyDictionary (indicating that the object is being Added or Changed),
        /// or it uses PropertyChangedEventArgs (indicating that the object is being Deleted).
        /// </summary>
        /// <param name="messageType">Type of the log message.</param>
        /// <param name="args">The Property changed event args.</param>
        /// <param name="noAuditDetailList">Lists the properties that should not be audited for.</param>
        /// <param name="auditProperties">Contains a hash of properties adorned with audit parameters.</param>
        /// <param name="enableFieldAudit">True [default] to enable per-field audit.</param>
        /// <param name="enableNoDetailAudit">True [default] to enable NoAuditDetailAttribute filter processing.  It has no effect if enableFieldAudit is false.</param>
        /// <param name="reserved">Not used - must set to null.</param>
        /// <returns>The audit params array.</returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Only ObjectChanged audits with field auditing enabled get their ID values converted
            // to names; all other message types go to the base class unchanged.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                // args is passed by ref, so the converted array replaces the caller's reference
                // before it reaches the base class.
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }
            
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        /// <summary>
        /// Does the Cleaning of the container for the Maintenance Mode view
        /// </summary>
        public void CleanContainerforMaintenanceModeView()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the ID of the parent folder.
        /// </summary>
        [PropertyCacheEnabled("FolderID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public int ParentObjectID
        {
            get
            {
                return FolderID;
            }

            set
            {
                FolderID = value;
            }
        }

        /// <summary>
        /// Gets the type of the parent folder, or null if there is no folder.
        /// </summary>
        [PropertyCacheEnabled("FolderID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public Type ParentObjectType
        {
            get
            {
                // Only the -1 value maps to "no folder". An unset FolderID reads as int.MinValue,
                // which still returns the HardwareFolder type.
                if (FolderID != -1)
                {
                    return typeof(HardwareFolder);
                }

                return null;
            }

            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the key of the hardware folder holding this object.
        /// </summary>
        [PropertyCacheEnabled("FolderID")]
        [UserSelectable(UserSelectableParams.Selectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(HostModem), "HardwareFolderObjectKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public ObjectKey HardwareFolderObjectKey
        {
            get
            {
                // Zero, negative values and the unset sentinel all become folder key 0.
                if (FolderID <= 0)
                {
                    return new ObjectKey(typeof(HardwareFolder), 0);
                }

                return new ObjectKey(typeof(HardwareFolder), FolderID);
            }

            set
            {
                if (value != null)
                {
                    // A key whose Values array is null clears FolderID to 0 just as a null key
                    // does. Values[0] must be a boxed int for the cast to succeed.
                    if (value.Values != null)
                    {
                        this["FolderID"] = (int)value.Values[0];
                        return;
                    }

                    this["FolderID"] = 0;
                    return;
                }

                this["FolderID"] = 0;
            }
        }

        /// <summary>
        /// Gets the database ID of this object.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(HostModem), "HostModemObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object value = this["ObjectID"];
                if (value == null)
                {
                    // int.MinValue marks an object that has not been saved yet, because the ID is
                    // generated when the object is persisted.
                    return int.MinValue;
                }

                return (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 200, IsIndex = true)]
        [ToolTipText(typeof(HostModem), "HostModemNameToolTipText")]
        [UserSelectable(UserSelectableParams.Selectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                object value = this["Name"];
                if (value == null)
                {
                    return string.Empty;
                }

                return (string)value;
            }

            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(HostModem), "HostModemDescriptionToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Description
        {
            get
            {
                object value = this["Description"];
                if (value == null)
                {
                    return string.Empty;
                }

                return (string)value;
            }

            set
            {
                this["Description"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the unique identifier.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(HostModem), "HostModemGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object value = this["GUID"];
                if (value == null)
                {
                    return Guid.Empty;
                }

                return (Guid)value;
            }

            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID of the operator who last modified this object.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(HostModem), "HostModemLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        [ControlIntegerRangeValidation(1L, int.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object value = this["LastModifiedByID"];
                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }

            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the time of the last modification, stored as UTC.
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(HostModem), "HostModemLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        [DynamicView(typeof(HostModem), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object value = this["LastModifiedTime"];
                if (value == null)
                {
                    return PlatformValues.MinDate;
                }

                return (DateTime)value;
            }

            set
            {
                // Converting here keeps the stored value in UTC. A value whose Kind is Unspecified
                // is treated as local time by ToUniversalTime.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this object is protected.
        /// </summary>
        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(HostModem), "HostModemProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                object value = this["Protected"];
                if (value == null)
                {
                    return false;
                }

                return (bool)value;
            }

            set
            {
                this["Protected"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this object is a template.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(HostModem), "HostModemTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.Selectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Template
        {
            get
            {
                object value = this["Template"];
                if (value == null)
                {
                    return false;
                }

                return (bool)value;
            }

            set
            {
                this["Template"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the partition ID.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(HostModem), "HostModemPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [ControlIntegerRangeValidation(1L, int.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object value = this["PartitionID"];
                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }

            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this object is in maintenance mode.
        /// </summary>
        [PersistentProperty("MaintenanceMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(HostModem), "HostModemMaintenanceModeToolTipText")]
        [UserSelectable(UserSelectableParams.Selectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool MaintenanceMode
        {
            get
            {
                object value = this["MaintenanceMode"];
                if (value == null)
                {
                    return false;
                }

                return (bool)value;
            }

            set
            {
                this["MaintenanceMode"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this host modem is enabled.
        /// </summary>
        [PersistentProperty("Enabled", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(HostModem), "HostModemEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool Enabled
        {
            get
            {
                object value = this["Enabled"];
                if (value == null)
                {
                    return false;
                }

                return (bool)value;
            }

            set
            {
                this["Enabled"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the folder ID.
        /// </summary>
        [PersistentProperty("FolderID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(HostModem), "HostModemFolderIDToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [ControlIntegerRangeValidation(1L, int.MaxValue)]
        public virtual int FolderID
        {
            get
            {
                object value = this["FolderID"];
                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }

            set
            {
                this["FolderID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID of the communication port.
        /// </summary>
        [PersistentProperty("PortID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(ApcController), "HostModemPortIDToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int PortID
        {
            get
            {
                object value = this["PortID"];
                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }

            set
            {
                this["PortID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the key of the partition. An empty key selects the default partition.
        /// </summary>
        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof(ApcBoard), "PartitionToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        [UserSelectable(UserSelectableParams.Selectable)]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public ObjectKey PartitionKey
        {
            get
            {
                // Any PartitionID below 1, including the unset int.MinValue, is exposed as
                // partition key 0.
                if (PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }

                return new ObjectKey(typeof(Partition), PartitionID);
            }

            set
            {
                // A null key, null Values or a null first value falls back to the application
                // server's default partition, which needs a live server connection.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                    return;
                }

                PartitionID = (int)value.Values[0];
            }
        }

        /// <summary>
        /// Gets or sets the key of the communication port.
        /// </summary>
        [PropertyCacheEnabled("PortID")]
        [UserSelectable(UserSelectableParams.Selectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [ToolTipText(typeof(HostModem), "HostModemPortKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public ObjectKey PortKey
        {
            get
            {
                // Only the int.MinValue sentinel maps to key 0; other non-positive IDs are
                // returned as they are.
                if (PortID == int.MinValue)
                {
                    return new ObjectKey(typeof(CommPortiSTAR), 0);
                }

                return new ObjectKey(typeof(CommPortiSTAR), PortID);
            }

            set
            {
                // A null key or null Values leaves PortID unchanged, so this setter cannot clear
                // the port. Convert.ToInt32 accepts a boxed number or a numeric string.
                if (value != null && value.Values != null)
                {
                    PortID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
                }
            }
        }

        /// <summary>
        /// Gets or sets the direction of the phone calls handled by this modem.
        /// </summary>
        [PersistentProperty("Directions", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = HostModemDirectionValue.InOut)]
        [ToolTipText(typeof(HostModem), "HostModemDirectionToolTipText")]
        [UserSelectable(UserSelectableParams.Selectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual HostModemDirectionValue Direction
        {
            get
            {
                object value = this["Direction"];
                if (value == null)
                {
                    return HostModemDirectionValue.None;
                }

                return (HostModemDirectionValue)value;
            }

            set
            {
                // Stored as an int; the getter casts it back to the enum, so an unset value reads
                // as None.
                this["Direction"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the controller type.
        /// </summary>
        [PersistentProperty("ControllerType", DbType.Int32, Nullable = false, IsIndex = false)]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual ControllerTypes ControllerType
        {
            get
            {
                object value = this["ControllerType"];
                if (value == null)
                {
                    return ControllerTypes.AcuserverSe;
                }

                return (ControllerTypes)value;
            }

            set
            {
                // Stored as an int; an unset value reads back as AcuserverSe.
                this["ControllerType"] = (int)value;
            }
        }

        #endregion

        #region Tracing

        /// <summary>
        /// Writes a formatted trace message if the trace switch allows the given level.
        /// </summary>
        /// <param name="level">The trace level of the message.</param>
        /// <param name="format">The format string.</param>
        /// <param name="args">The format arguments.</param>
        public void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool traceEnabled = false;
            // Levels not listed here, such as Off, leave tracing disabled.
            switch (level)
            {
                case TraceLevel.Info:
                    traceEnabled = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    traceEnabled = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    traceEnabled = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    traceEnabled = _traceSwitch.TraceVerbose;
                    break;
            }

            if (traceEnabled)
            {
                // Formatting happens only when the level is enabled, so disabled traces cost no
                // string work.
                string message = string.Format(format, args);
                Trace.WriteLine(message);
            }
        }

        /// <summary>
        /// Writes the concatenated values as a trace message if the trace switch allows the given level.
        /// </summary>
        /// <param name="level">The trace level of the message.</param>
        /// <param name="source">The values to write.</param>
        public void XFTrace(TraceLevel level, params object[] source)
        {
            bool traceEnabled = false;
            switch (level)
            {
                case TraceLevel.Info:
                    traceEnabled = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    traceEnabled = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    traceEnabled = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    traceEnabled = _traceSwitch.TraceVerbose;
                    break;
            }

            if (traceEnabled)
            {
                StringBuilder message = new StringBuilder();
                foreach (object item in source)
                {
                    // A null item throws NullReferenceException here, but only while tracing is
                    // on.
                    message.Append(item.ToString());
                }

                Trace.WriteLine(message.ToString());
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Returns the single integer from the HostModemClusterEnabled stored procedure for this
        /// modem ID, or -1 if the call faulted. Callers only treat a result of exactly 1 as "in use
        /// by an enabled cluster".
        /// </summary>
        private static int HostModemClusterEnabled(int ObjectID)
        {
            HostModemUsedByEnabledClusterSP StoredProc = new HostModemUsedByEnabledClusterSP(ObjectID);

            // -99 is only a loop sentinel: each pass sets returnResult to the stored procedure's
            // result or to -1, so the loop body runs exactly once unless the procedure itself
            // returns -99, in which case the call is repeated.
            int returnResult = -99;

            while (returnResult == -99)
            {
                ServerResult results = DataServiceEngine.Instance.ExecuteStoredProcedure(StoredProc);
                // A fault or exception is traced and mapped to -1. Callers compare the result with
                // 1, so a failed check counts as "not used by an enabled cluster" and does not
                // block a delete or disable.
                if (results.Fault != null || results.Exception != null)
                {
                    // The exception text is used when present; otherwise the fault message is
                    // used, so this branch needs at least one of the two to be non-null, which the
                    // enclosing condition guarantees.
                    Trace.WriteLine(string.Format(Resources.ErrorCheckingHostModemEnabledCluster, results.Exception != null ? results.Exception.ToString() : results.Fault.Message));
                    returnResult = -1;
                }
                else
                {
                    // The cast assumes the procedure returns a non-null integer; a null or non-int
                    // result would throw here instead of being treated as a failure.
                    returnResult = (int)StoredProc.Result;
                }
            }

            return returnResult;
        }

        #endregion

        #region private class

        private class HostModemUsedByEnabledClusterSP : CFStoredProcedureSingleResult
        {
            internal HostModemUsedByEnabledClusterSP(int hostModemObjectID)
            {
                List<DbParameter> parameterList = new List<DbParameter>();
                parameterList.Add(new SqlParameter() { ParameterName = "@HostModemID", Direction = ParameterDirection.Input, SqlDbType = SqlDbType.Int, Value = hostModemObjectID });

                this.StoredProcParameters = parameterList.ToArray(); 
            }

            public override string StoredProcedureName
            {
                get { return "HostModemClusterEnabled"; }
            }

            public override Type GrammarType
            {
                get { return typeof(HostModem); }
            }
        }
        #endregion
    }
}
