/*
 * Holds one persisted host phone entry: a phone number and order qualifier tied to a host modem
 * and a partition, read and written through the base class's string indexer. Each property getter
 * returns a sentinel when the stored value is null: int.MinValue, an empty string, Guid.Empty,
 * PlatformValues.MinDate or false. PartitionKey and HostModemKey wrap those integer IDs as
 * ObjectKey values and turn keys back into IDs. The lifecycle overrides work together: Initialize
 * resets the modem ID on new objects, Validate copies the modem and partition IDs from an
 * aggregating HostModem, and Delete marks the Dialup records that point at this phone for deletion
 * in the same container before the base delete runs. Two trace helpers print only when the shared
 * static TraceSwitch enables the requested level.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System;
    using System.Text;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System.Data;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using TORLEVO.Enterprise.Common.Services;
    using System.Diagnostics;
    using System.Collections;
    using System.Globalization;


    #region HostPhone

    /// <summary>
    /// A Host Phone object
    /// </summary>
    [Guid("0F86BABC-A2B6-490F-A562-36518B8250B3")]
    [ClassDescription(typeof(HostPhone), "HostPhoneDescription")]
    [PersistentClassAttribute("HostPhone", false)]
    [CLSCompliant(false)]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(HostModem), "HostModemKey", "HostModemID", "ObjectID", "Name")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [UserSelectable(UserSelectableParams.ShowAsUserEditable)]
    [DefaultSelectionColumnsAttribute("Name,HostModemPhoneNumber")]
    [ObjectKeyTagProperties(
        new string[] { 
            "HostModemPhoneNumber",
            "OrderQualifier"
    })]
    public class HostPhone : DataServiceObject, IHostPhone
    {
        #region Members

        /// <summary>
        /// Trace switch for the objectmodel
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("HostPhone", "HostPhone Trace Switch");

        #endregion

        #region Constructors

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public HostPhone()
            : base()
        {
            // no extra processing required.
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method to copy one object onto another object of the same type.
        /// </summary>
        /// <param name="newObject">Destination object.</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // The "as" cast gives null both for a null argument and for an object that does not
            // implement IHostPhone, so both cases reach the ArgumentException below.
            IHostPhone newHostPhone = newObject as IHostPhone;
            if (newHostPhone == null)
            {
                throw (new ArgumentException("CopyTo of HostPhone Object did not get an IHostPhone Object passed in."));
            }

            // Copy all properties that should be copied here
            newHostPhone.Description = this.Description;



        }

        /// <summary>
        /// Gets the <see cref="HostPhone"/> from the database using the information identified by the key passed in.
        /// </summary>
        /// <param name="loadContainer">Specifies whether to load the container or not.</param>
        protected override void Initialize(bool loadContainer)
        {
            // This calls the instance XFTrace helper defined further down, which writes only when
            // the switch's verbose level is on.
            XFTrace(TraceLevel.Verbose, "In HostPhone.Initialize");

            // Only new objects get HostModemID set to 0; loaded objects keep their stored value.
            // The HostModemKey getter maps both 0 and the unset sentinel int.MinValue to key value
            // 0, so a new object shows the same key either way.
            if (this.State == ObjectState.New)
            {
                this.HostModemID = 0;
            }
            base.Initialize(loadContainer);
        }


        /// <summary>
        /// Returns the name property of the object
        /// </summary>
        public override String ToString()
        {
            // Name returns "" when nothing is stored, so this method gives an empty string rather
            // than null for an unnamed phone.
            return this.Name;
        }


        #endregion
        /// <summary>
        /// Delete this Object from the database.
        /// </summary>
        protected override void Delete()
        {
            // The "?" is a positional placeholder filled from the parameters array in order, here
            // by this phone's single ObjectID.
            string whereClause = "HostPhoneId = ?";
            object[] parameters = { ObjectID };
            ClientServerConnection clientConnection = ClientServerConnection.Instance;
            // If the result is null or is not an IDataServiceCollection, the block is skipped and
            // only the base delete runs.
            IDataServiceCollection dialups = clientConnection.FindCollection(typeof(Dialup), whereClause, parameters) as IDataServiceCollection;
            if (dialups != null)
            {
                foreach (Dialup dialup in dialups)
                {
                    // Each dialup is marked and put in this object's Container, so its deletion
                    // travels with this phone's deletion; the Contains check stops the same dialup
                    // from being added twice.
                    dialup.MarkForDeletion = true;
                    if (!this.Container.Contains(dialup))
                        this.Container.Add(dialup);
                }
                // Only the collection is disposed after the loop; the Dialup objects it yielded
                // are still held by the container.
                dialups.Dispose();
            }

            // The base delete runs last, after every dependent dialup has been queued in the
            // container.
            base.Delete();
        }


        /// <summary>
        /// Validates the Host Phone object.
        /// </summary>
        protected override void Validate()
        {
            // Uses the static Utilities.XFTrace with this class's switch rather than the instance
            // helper used in Initialize.
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In HostPhone.Validate");

            // The local-only check runs for every object state, before the state switch below.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);
            string errorMessage = String.Empty;

            switch (this.State)
            {
                case ObjectState.New:
                    // For a new phone aggregated under a HostModem, both IDs come from the parent:
                    // a parent with ObjectID 12 and PartitionID 3 gives this phone HostModemID 12
                    // and PartitionID 3. The early return has the same effect as break, since
                    // nothing follows the switch.
                    if (this.Aggregate != null)
                    {

                        HostModem aggregate = this.Aggregate as HostModem;

                        if (aggregate != null)
                        {
                            this.HostModemID = aggregate.ObjectID;
                            this.PartitionID = aggregate.PartitionID;
                            return;
                        }
                    }
                    break;
                // Modified objects, and any state not listed, get no extra work here.
                case ObjectState.Modified:
                    break;
            }
        }

        /// <summary>
        /// Overriding base function to tweak audit messages
        /// </summary>
        /// <param name="messageType">Specifies the type of audit message.</param>
        /// <param name="args">If the audit message is an edit then this array will be filled with the property changes.</param>
        /// <param name="noAuditDetailList">Any properties in this list will have thier values ommitted from the audit.</param>
        /// <param name="auditProperties">Properties defined in AuditProperty attributes. If this list is empty all properties will be audited.</param>
        /// <param name="enableFieldAudit">Need to enable field level auditing explicitly</param>
        /// <param name="enableNoDetailAudit">Need to enable field level (no detail)auditing explicitly. If false just the message text will be returned.</param>
        /// <param name="reserved">Reserved for future enhancements. This should be null.</param>
        /// <returns> Change information for audit message </returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // check if field auditing is enabled by a system variable
            bool enableFieldAuditing;
            // Base audit information is built first; if the base returns null, there is nothing to
            // adjust and null is passed straight back.
            object[] returnValue = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false);
            if (returnValue == null)
            {
                // Drop out now if no returnvalue is given.
                return returnValue;
            }

            // While the parent aggregate is marked for deletion, this child's audit entry is
            // suppressed by returning null.
            if ((Aggregate != null) && (Aggregate.MarkForDeletion))
            {
                // Drop out now if aggregate is marked for deletion then aggregated objects can't be deleted independetly.
                return null;
            }

            // Reads the boolean system variable in section "Audit" under key
            // "EnableFieldAuditing", with false as the default; an ArgumentException from that
            // lookup sets the flag to true instead.
            try
            {
                enableFieldAuditing = CCureSystemVariables.GetSystemVariableBool("Audit", "EnableFieldAuditing", false);
            }
            catch (ArgumentException)
            {
                enableFieldAuditing = true; // best guess to be save...
            }

            // When neither early exit applies, the base result is returned unchanged.
            return returnValue;
        }

        #region Persistent Properties

        /// <summary>
        /// PartitionKey - Get
        /// PartitionKey - Set
        /// </summary>
        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof(HostPhone), "HostPhonePartitionToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DetailDoesNotIncludeValues | NoAuditDetailAttributeOptions.HideInCharms)]
        [UserSelectable(UserSelectableParams.ShowAsUserEditableNoDetailAudit)]
        [Configurable(ConfigurableParams.ShowAsUserEditableOnChild)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public ObjectKey PartitionKey
        {
            // Any PartitionID of 0 or less, including the unset sentinel int.MinValue, becomes key
            // value 0; PartitionID 5 gives ObjectKey(Partition, 5).
            get
            {
                if (this.PartitionID <= 0)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                return new ObjectKey(typeof(Partition), this.PartitionID);
            }

            set
            {
                // A null key, null Values or a null first value falls back to the application
                // server's default partition ID. Otherwise the first value is cast straight to
                // int, so a boxed long or a string throws InvalidCastException, and an empty
                // Values array throws IndexOutOfRangeException.
                if ((value == null) || (value.Values == null) || (value.Values[0] == null))
                {
                    this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    this.PartitionID = (int)value.Values[0];
                }
            }
        }

        /// <summary>
        /// HostModemKey - Get
        /// HostModemKey - Set
        /// </summary>
        [PropertyCacheEnabled("HostModemID")]
        [UserSelectable(UserSelectableParams.ShowAsUserEditable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [ToolTipText(typeof(HostPhone), "HostPhoneHostModemKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DetailDoesNotIncludeValues | NoAuditDetailAttributeOptions.HideInCharms)]
        [Configurable(ConfigurableParams.ShowAsUserEditableOnChild)]
        public ObjectKey HostModemKey
        {
            get
            {
                // Only the unset sentinel maps to 0 here; every other value, including 0 and
                // negatives, passes through as the key value.
                if (this.HostModemID == int.MinValue)
                {
                    return new ObjectKey(typeof(HostModem), 0);
                }

                ObjectKey objKey = new ObjectKey(typeof(HostModem), HostModemID);

                return objKey;
            }

            set
            {
                // A null key or null Values leaves HostModemID unchanged. Unlike the PartitionKey
                // setter, Convert.ToInt32 with the invariant culture accepts strings and other
                // numeric types, so "42" gives 42, and a null first element converts to 0.
                if (value != null)
                {
                    if (value.Values != null)
                    {
                        this.HostModemID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
                    }
                }
            }
        }

        /// <summary>
        /// ObjectID - Get
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(HostPhone), "HostPhoneObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                // ObjectID has no setter here; it reads int.MinValue until a value has been
                // stored, for example before the database has generated one.
                object value = this["ObjectID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)value;
                }
            }
        }

        /// <summary>
        /// Name - Gets/Sets 
        /// </summary>
        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 200, IsIndex = true)]
        [ToolTipText(typeof(HostPhone), "HostPhoneNameToolTipText")]
        [UserSelectable(UserSelectableParams.ShowAsUserEditableNoDetailAudit)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual String Name
        {
            get
            {
                // An unset Name reads as "", which ToString also relies on.
                object value = this["Name"];
                if (value == null)
                {
                    return "";
                }
                else
                {
                    return (String)value;
                }
            }
            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Description - Gets/Sets 
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(HostPhone), "HostPhoneDescriptionToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual String Description
        {
            get
            {
                // An unset Description reads as "", the same value CopyTo passes on to the
                // destination object.
                object value = this["Description"];
                if (value == null)
                {
                    return "";
                }
                else
                {
                    return (String)value;
                }
            }
            set
            {
                this["Description"] = value;
            }
        }

        /// <summary>
        /// GUID - Get
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(HostPhone), "HostPhoneGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                // An unset GUID reads as Guid.Empty.
                object value = this["GUID"];
                if (value == null)
                {
                    return System.Guid.Empty;
                }
                else
                {
                    return (Guid)value;
                }
            }
            set
            {
                this["GUID"] = value;
            }

        }

        /// <summary>
        /// LastModifiedByID - Gets/Sets 
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(HostPhone), "HostPhoneLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.ShowAsUserEditableOnChild)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DetailDoesNotIncludeValues | NoAuditDetailAttributeOptions.HideInCharms)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                // The unset sentinel int.MinValue lies outside the declared range of 1 to
                // int.MaxValue, so it cannot be confused with a real user ID.
                object value = this["LastModifiedByID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)value;
                }
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// LastModifiedTime - Gets/Sets 
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(HostPhone), "HostPhoneLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.ShowAsUserEditableOnChild)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DetailDoesNotIncludeValues | NoAuditDetailAttributeOptions.HideInCharms)]
        [DynamicView(typeof(HostModem), DynamicViewColumnType.IsOptional, DateTimeKind = System.DateTimeKind.Local)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                // An unset time reads as PlatformValues.MinDate rather than DateTime.MinValue.
                object value = this["LastModifiedTime"];
                if (value == null)
                {
                    return PlatformValues.MinDate;
                }
                else
                {
                    return (DateTime)value;
                }
            }
            set
            {
                // Values are stored in UTC. Kind Local is shifted by the machine's offset, Kind
                // Unspecified is treated as local, and Kind Utc is kept as it is, so 10:00 local
                // at UTC+2 is stored as 08:00. The getter returns the stored UTC value without
                // converting it back.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// Protected - Get
        /// </summary>
        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(HostPhone), "HostPhoneProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                // An unset flag reads as false, the same as the declared default.
                object value = this["Protected"];
                if (value == null)
                {
                    return false;
                }
                else
                {
                    return (bool)value;
                }
            }
            set
            {
                this["Protected"] = value;
            }
        }


        /// <summary>
        /// PartitionID - Gets/Sets 
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(HostPhone), "HostPhonePartitionIDToolTipText")]
        [Configurable(ConfigurableParams.ShowAsUserEditableOnChild)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                // The int.MinValue sentinel is why the PartitionKey getter tests for values of 0
                // or less rather than only for 0.
                object value = this["PartitionID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)value;
                }
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// HostModemID - Gets/Sets 
        /// </summary>
        [PersistentProperty("HostModemID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(HostPhone), "HostPhoneHostModemIDToolTipText")]
        [Configurable(ConfigurableParams.ShowAsUserEditableOnChild)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int HostModemID
        {
            get
            {
                // The HostModemKey getter tests for exactly this int.MinValue sentinel.
                object value = this["HostModemID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)value;
                }
            }
            set
            {
                this["HostModemID"] = value;
            }
        }

        /// <summary>
        /// HostModemPhoneNumber
        /// </summary>
        [PersistentProperty("HostModemPhoneNumber", DbType.String, Size = 40, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(HostPhone), "HostPhoneHostModemPhoneNumberToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.ShowAsUserEditableNoDetailAudit)]
        public virtual String HostModemPhoneNumber
        {
            get
            {
                // An unset number reads as "". Together with OrderQualifier, this property is
                // listed in the class's ObjectKeyTagProperties attribute.
                object value = this["HostModemPhoneNumber"];
                if (value == null)
                {
                    return "";
                }
                else
                {
                    return (String)value;
                }
            }
            set
            {
                this["HostModemPhoneNumber"] = value;
            }
        }

        /// <summary>
        /// OrderQualifier - Gets/Sets 
        /// </summary>
        [PersistentProperty("OrderQualifier", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(HostPhone), "HostPhoneOrderQualifierToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [UserSelectable(UserSelectableParams.ShowAsUserEditableNoDetailAudit)]
        public virtual int OrderQualifier
        {
            get
            {
                // int.MinValue marks an unset value, but the declared range also allows
                // int.MinValue, so a stored int.MinValue reads the same as an unset one.
                object value = this["OrderQualifier"];
                if (value == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)value;
                }
            }
            set
            {
                this["OrderQualifier"] = value;
            }
        }
   
        #endregion

		#region Debugging/Trace Methods
        /// <summary>
        /// Formatted console tracing utility, based on System.Trace. Trace log can be saved to file using existing utilities.
        /// Command line switch of format :  /traceswitches:"HostPhone"=3.
        /// </summary>
        /// <exclude />        
		public void XFFormattedTrace(TraceLevel level, string format, params object[] args)
		{
			// Each level maps to the matching TraceSwitch flag; TraceLevel.Off, or any level not
			// listed, leaves output false and nothing is written.
			bool output = false;
			switch (level)
			{
				case TraceLevel.Info:
					output = _traceSwitch.TraceInfo;
					break;
				case TraceLevel.Warning:
					output = _traceSwitch.TraceWarning;
					break;
				case TraceLevel.Error:
					output = _traceSwitch.TraceError;
					break;
				case TraceLevel.Verbose:
					output = _traceSwitch.TraceVerbose;
					break;
			}
			if (output == true)
			{
				// The message is formatted only when the level is enabled, so a disabled level
				// costs only the flag check; a format string that does not match args throws
				// FormatException.
				String message = String.Format(format, args);
				Trace.WriteLine(message);
			}
		}

        /// <summary>
        /// Console tracing utility, based on System.Trace. Trace log can be saved to file using existing utilities.
        /// Command line switch of format :  /traceswitches:"HostPhone"=3.
        /// </summary>
        /// <exclude />        
		public void XFTrace(TraceLevel level, params Object[] source)
		{
			// Uses the same level-to-flag gating as XFFormattedTrace.
			bool output = false;
			switch (level)
			{
				case TraceLevel.Info:
					output = _traceSwitch.TraceInfo;
					break;
				case TraceLevel.Warning:
					output = _traceSwitch.TraceWarning;
					break;
				case TraceLevel.Error:
					output = _traceSwitch.TraceError;
					break;
				case TraceLevel.Verbose:
					output = _traceSwitch.TraceVerbose;
					break;
			}
			if (output == true)
			{
				StringBuilder sb = new StringBuilder();
				// Each item's ToString is appended with no separator, so ("Count=", 5) gives
				// "Count=5"; a null item throws NullReferenceException.
				foreach (Object item in source)
				{
					sb.Append(item.ToString());
				}
				Trace.WriteLine(sb.ToString());
			}
		}
        #endregion

    }
    #endregion

}

#pragma warning restore 1591
