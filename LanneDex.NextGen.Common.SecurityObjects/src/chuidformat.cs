namespace LanneDex.NextGen.Common.SecurityObjects
{
    //Standard Includes
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Data;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Globalization;
    using System.Linq;

    //Application-Specific Includes
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.LogMessageFormats;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using TORLEVO.Enterprise.Common.Services;

    /// <remarks>
    /// This is a generated file. Do not alter. 
    /// </remarks>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [PersistentClass("CHUIDFormat")]
    [Guid("c86be3b5-b428-47d1-81ee-d968e9b56f95")]
    [ClassDescription(typeof(CHUIDFormat), "CHUIDFormatDescription")]
    [ConfigurableClass(IsGroupable = false, LocalityType = ConfigurableClassLocalityType.None)]
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [DefaultSelectionColumns("Name, Description, CHUIDLength")]
    [UserSelectable(UserSelectableParams.False)]
    public class CHUIDFormat : DataServiceObject, ICHUIDFormat
    {
        /// <summary>
        /// _trace is the trace switch used to show trace output when debugging the CHUIDFormat Object.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("CHUIDFormat", "CHUIDFormat Trace Switch");
        public static int CHUID_MAX_LENGTH = 80;
        #region Internal - private only Methods

        /// <summary>
        /// This method is called when a sql failure occurs when trying to replicate an CHUIDFormat
        /// to the NextGen SQL Server database.  The sync framework will call this event to sync custom
        /// exceptions back to the client.
        /// </summary>
        /// <param name="sender"> The sending object.</param>
        /// <param name="args">Any SecurityObject specific error information that may help the client better understand
        /// what happen on the server.</param>
        internal static void SyncApplyChangeFailed(
            object sender,
            EventArgs args)
        {
            // args is expected to be an ApplyChangeFailedEnhancedEventArgs; CustomSyncError is
            // cleared first so the checks below can tell whether a specific message was chosen.
            var enhancedEventArgs = args as ApplyChangeFailedEnhancedEventArgs;
            enhancedEventArgs.CustomSyncError = String.Empty;
            var sqlex = enhancedEventArgs.SyncEvent.Error as System.Data.SqlClient.SqlException;

            // SQL Server reports constraint violations, including foreign key ones, as error 547;
            // the constraint name in the message tells which referencing table blocked the change.
            const long foreignKeyConstraint = 547;

            var dso = SyncConflictUtilities.returnConflictDso(enhancedEventArgs);

            // Without the conflicting object there is no name to report, so only the raw SQL
            // message is passed on.
            if (dso == null)
            {
                enhancedEventArgs.CustomSyncError = String.Format(
                    CultureInfo.CurrentCulture,
                    Properties.Resources.SqlErrorWithNoDSO,
                    enhancedEventArgs.SyncEvent.Error != null ? enhancedEventArgs.SyncEvent.Error.Message : String.Empty);
                return;
            }

            if (sqlex != null)
            {
                if (sqlex.Number == foreignKeyConstraint
                    && sqlex.Message.IndexOf("FK_Credential_CHUIDFormatID", StringComparison.OrdinalIgnoreCase)
                    >= 0)
                {
                    enhancedEventArgs.CustomSyncError = String.Format(
                        CultureInfo.CurrentCulture,
                        Properties.Resources.CHUIDFormatNotReplicate,
                        dso["Name"]);
                }

                if (sqlex.Number == foreignKeyConstraint
                    && sqlex.Message.IndexOf("FK_CardFormat_ChuidFormatID", StringComparison.OrdinalIgnoreCase)
                    >= 0)
                {
                    enhancedEventArgs.CustomSyncError = String.Format(
                        CultureInfo.CurrentCulture,
                        Properties.Resources.CHUIDFormatNotReplicateCardFormat,
                        dso["Name"]);
                }

                // Any SQL error not matched by a known constraint still gets a message, so the
                // client never receives an empty error.
                if (enhancedEventArgs.CustomSyncError.Equals(String.Empty))
                {
                    enhancedEventArgs.CustomSyncError = String.Format(
                        CultureInfo.CurrentCulture,
                        Properties.Resources.UnknownSqlError,
                        sqlex.Message);
                }
            }
        }

        private static void TraceOperator()
        {
            if (_trace.TraceInfo)
            {
                string message = String.Format(
                    CultureInfo.InvariantCulture,
                    "Operator used for the CHUIDFormat cache : {0}",
                    (Operator.GetCurrentOperator()).Name);
                Trace.WriteLine(message);
            }
        }

        #endregion Internal - private only Methods
        #region Public Static Methods

        /// <summary>
        /// ClearCache sets the the cache to null (freeing memeory)
        /// </summary>
        public static void ClearCache()
        {
            TraceOperator();

            if (_CHUIDcache != null)
            {
                _CHUIDcache.Dispose();
            }

            _CHUIDcache = null;
            _maxCHUIDLength = 0;
        }

        /// <summary>
        /// UpdateCache will set the cache to reflect the current CHUIDFormat table
        /// </summary>
        public static void UpdateCache()
        {
            TraceOperator();
            _CHUIDcache =
                ClientServerConnection.Instance.FindCollection(typeof(CHUIDFormat), "Template = 0") as
                IDataServiceCollection;
            // The handler is attached to this collection; the handler replaces _CHUIDcache with a
            // freshly found collection without attaching itself again.
            _CHUIDcache.CollectionModified += _CHUIDcache_CollectionModified;
            // LiveData lets the collection raise CollectionModified when the underlying table
            // changes.
            _CHUIDcache.LiveData = true;
            // The one-entry shortcuts are reset so they cannot return objects from the previous
            // collection.
            _lastEnabledChuidFormat = null;
            _lastChuidFormat = null;
        }

        /// <summary>
        /// _CHUIDcache_CollectionModified will be called whenever an item has has been added or removed from the cache.
        /// </summary>
        /// <param name="sender">The cache collection is sending the event (not used, same as the _CHUIDcache)</param>
        /// <param name="e">Event probably not used.</param>
        private static void _CHUIDcache_CollectionModified(object sender, EventArgs e)
        {
            TraceOperator();
            _CHUIDcache =
                ClientServerConnection.Instance.FindCollection(typeof(CHUIDFormat), "Template = 0") as
                IDataServiceCollection;
            // Zero marks the maximum length as not computed, so GetSystemChuidLength recomputes it
            // from the new collection on its next call.
            _maxCHUIDLength = 0;
            _lastEnabledChuidFormat = null;
            _lastChuidFormat = null;
        }

        /// <summary>
        /// Method is used to clear the cache just before the application is exited.
        /// </summary>
        /// <param name="sender">Unused()</param>
        /// <param name="e">Unused()</param>
        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            TraceOperator();

            if (_CHUIDcache != null)
            {
                _CHUIDcache.Dispose();
                _CHUIDcache = null;
            }
        }

        /// <summary>
        /// Attempts to find a CHUID Format with the specified ID. Will only search for CHUID Formats
        /// enabled so as to be 'fail safe' if formatId only refers to disabled formats.
        /// </summary>
        /// <param name="formatId">ID of the CHUIDFormat to return.</param>
        /// <param name="enabledOnly">Whether to search disabled formats.</param>
        /// <returns>The CHUID Format object with the ID specified on success, or null on failure.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "refStatus")]
        public static CHUIDFormat GetCHUIDFormat(int formatId, bool enabledOnly)
        {
            try
            {
                TraceOperator();

                if (_CHUIDcache == null)
                {
                    UpdateCache();
                }

                // The first match by ObjectID is returned when enabledOnly is false or the
                // match is enabled; otherwise the search below continues.
                var cacheFirstOrDefault = _CHUIDcache.OfType<CHUIDFormat>().FirstOrDefault(item => item.ObjectID == formatId);
                if (cacheFirstOrDefault != null && cacheFirstOrDefault.ObjectID == formatId && (!enabledOnly || cacheFirstOrDefault.Enabled))
                {
                    return cacheFirstOrDefault;
                }

                // Optimisations to deal with lots of cards that refer to same chuid format (but not cache)
                if (enabledOnly)
                {
                    // The remembered enabled format is rechecked for Enabled because the same
                    // object may have been disabled since it was stored.
                    if (_lastEnabledChuidFormat != null && _lastEnabledChuidFormat.ObjectID == formatId && _lastEnabledChuidFormat.Enabled)
                    {
                        return _lastEnabledChuidFormat;
                    }
                }
                else
                {
                    if (_lastChuidFormat != null && _lastChuidFormat.ObjectID == formatId)
                    {
                        return _lastChuidFormat;
                    }
                }

                if (_CHUIDcache != null)
                {
                    foreach (IDataServiceObject chuidFormat in _CHUIDcache)
                    {
                        var chuidFormatLocal = chuidFormat as CHUIDFormat;
                        if (chuidFormatLocal != null && chuidFormatLocal.ObjectID == formatId)
                        {
                            // _lastChuidFormat is set on any ID match, even a disabled one, so a
                            // later call with enabledOnly false can return it without a scan.
                            _lastChuidFormat = chuidFormatLocal;
                            if (!enabledOnly)
                            {
                                return chuidFormatLocal;
                            }
                            if (chuidFormatLocal.Enabled)
                            {
                                _lastEnabledChuidFormat = chuidFormatLocal;
                                return chuidFormatLocal;
                            }
                            // Not enabled, keep looking in case a duplicate exists
                        }
                    }
                }
                return null;
            }
            catch (Exception exception)
            {
                string message = exception.Message;
                var ex = new ArgumentException(message);

                throw ex;
            }
        }

        /// <summary>
        /// Attempts to find a CHUID Format with the specified ID.
        /// </summary>
        /// <param name="formatId">ID of the CHUIDFormat to return.</param>
        /// <param name="enabledOnly">Whether to search disabled formats.</param>
        /// <remarks>Currently unused by interface.</remarks>
        /// <returns>Aggregate collection of CHUID Fields if format was found, or null if there was an error.</returns>
        public static AggregateCollection GetCHUIDFormatFields(int formatId, bool enabledOnly)
        {
            var chuidFormatLocal = GetCHUIDFormat(formatId, enabledOnly);
            return chuidFormatLocal != null ? chuidFormatLocal.Container : null;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Gets or sets the CHUID fields of this format.
        /// </summary>
        /// <returns>Array of CHUID Fields.</returns>
        public ICHUIDField[] ChuidFields
        {
            get
            {
                // Each read reloads fields from storage ordered by FieldOrder, dropping anything
                // set through the setter.
                if (_fields == null)
                {
                    _fields = new List<ICHUIDField>();
                }
                else
                {
                    _fields.Clear();
                }

                object[] aobjFindParameters =
                {
                    ObjectID
                };
                IDataServiceCollection collection =
                    ClientServerConnection.Instance.FindCollection(
                        typeof(CHUIDField),
                        "CHUIDFormatID = ?",
                        aobjFindParameters) as IDataServiceCollection;
                if (collection != null)
                {
                    collection.Sort = "FieldOrder";
                    foreach (CHUIDField f in collection)
                    {
                        _fields.Add(f);
                    }
                    collection.Dispose();
                }
                return _fields.ToArray();
            }
            set
            {
                // The list is created here if the getter has not run yet.
                _fields = _fields ?? new List<ICHUIDField>();
                _fields.Clear();
                _fields.AddRange(value);
            }
        }

        /// <summary>
        /// UpdateFormatSpecifier - this will read the CHUIDFields in the container and re-writes the FormatSpecifier to accommodate
        /// any changes.  If a new CHUIDField object is added the FormatSpecifier may already be wrong and when this method is called
        /// the FormatSpecifier is updated to accommodate the new length.
        /// </summary>
        /// <returns>The FormatSpecifier.</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "LanneDex.CrossFire.Common.Shared.LoggerClientSide.WriteError(LanneDex.CrossFire.Common.LogMessageFormats.EventMessage)")]
        public string UpdateFormatSpecifier()
        {
            string formatSpecifier = "";
            string specifier = "";
            string temp;
            int lengthOfField;
            int fieldNumber;
            int numberOfFields = 0;
            int iCurrentLineTotal = 0;
            int fieldCount = 0;
            var enabledFields = new List<CHUIDField>();

            // count the number of fields that are not marked for deletion
            foreach (CHUIDField field in Container)
            {
                if (field.MarkForDeletion == false)
                {
                    numberOfFields++;
                    enabledFields.Add(field);
                }
            }

            // Fields are ordered by FieldPosition here, while the emitted number is FieldNumber;
            // the two are separate properties of a field.
            foreach (CHUIDField field in enabledFields.OrderBy(f => f.FieldPosition))
            {
                if (!field.MarkForDeletion)
                {
                    fieldNumber = (int)field.FieldNumber;
                    lengthOfField = field.FieldLength;
                    fieldCount++;

                    if (fieldCount == numberOfFields)
                    {
                        // The last field in position order absorbs whatever remains of
                        // CHUID_MAX_LENGTH, so the layout always totals 80 regardless of its
                        // stored FieldLength. Example: fields of 10 and 20 then a third give D10,
                        // D20 and D50.
                        lengthOfField = CHUID_MAX_LENGTH - iCurrentLineTotal;
                    }

                    iCurrentLineTotal += lengthOfField;

                    specifier = string.Format(CultureInfo.CurrentCulture, "{0}:D{1}", fieldNumber, lengthOfField);
                    temp = "{" + specifier + "}";
                    // Each new specifier is prepended, so the string reads in reverse position
                    // order: positions 1, 2, 3 produce "{f3:D..}{f2:D..}{f1:D..}".
                    formatSpecifier = temp + formatSpecifier;
                }
            }

            return formatSpecifier;
        }
        #endregion Public Methods
        #region Custom Methods
        /// <summary>
        /// Calculates and returns the number of holders that are using this format.
        /// </summary>
        /// <returns>The number of holders that use this format.</returns>
        public int NumberOfCardsUsingThisFormat()
        {
            int cardsCount = 0;

            object[] args =
                {
                    ObjectID
                };
            DataServiceCollection cards =
                ClientServerConnection.Instance.FindCollection(
                    typeof(Credential),
                    "CHUIDFormatID = ?",
                    args) as DataServiceCollection;
            if (cards != null)
            {
                cardsCount = cards.Count;
                cards.Dispose();
            }

            return cardsCount;
        }
        #endregion Custom Methods
        #region Constructors

        /// <summary>
        /// constructor
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "LanneDex.CrossFire.Common.DataServiceLayer.SqlBuilder.RegisterObjectTable(System.Type,System.String,System.Type[])")]
        public CHUIDFormat()
            : base()
        {
        }
        #endregion

        #region Persistent Properties
        /// <summary>
        /// Property mapping for: ObjectID
        /// Item Type: Int
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32,
            PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ConfigurableAttribute(ConfigurableParams.SelectAll)]
        [ToolTipText(typeof(CHUIDFormat),"CHUIDFormatObjectIDToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object ret = this["ObjectID"];
                if (ret == null)
                {
                    // Int32.MinValue stands for an object that has no stored ID yet.
                    return Int32.MinValue;
                }
                return (int)ret;
            }
        }
        /// <summary>
        /// Property mapping for: Name
        /// Item Type: String
        /// </summary>
        [PersistentProperty("Name", DbType.String,
            Nullable = false, Size = 100, IsIndex = true)]
        [ConfigurableAttribute(ConfigurableParams.SelectAll)]
        [ToolTipText(typeof(CHUIDFormat),"CHUIDFormatNameToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        [UserSelectable(UserSelectableParams.False)]
        public virtual string Name
        {
            get
            {
                object ret = this["Name"];
                if (ret == null)
                {
                    return "";
                }
                return (string)ret;
            }
            set
            {
                this["Name"] = value;
            }
        }
        /// <summary>
        /// Property mapping for: Description
        /// Item Type: String
        /// </summary>
        [PersistentProperty("Description", DbType.String,
            Nullable = true, Size = 500, IsIndex = false)]
        [ConfigurableAttribute(ConfigurableParams.SelectAll)]
        [ToolTipText(typeof(CHUIDFormat),"CHUIDFormatDescriptionToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.False)]
        public virtual string Description
        {
            get
            {
                object ret = this["Description"];
                if (ret == null)
                {
                    return "";
                }
                return (string)ret;
            }
            set
            {
                this["Description"] = value;
            }
        }
        /// <summary>
        /// Property mapping for: GUID
        /// Item Type: Guid
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid,
            AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(CHUIDFormat),"CHUIDFormatGUIDToolTipText")]
        public virtual System.Guid GUID
        {
            get
            {
                object ret = this["GUID"];
                if (ret == null)
                {
                    return new System.Guid("00000000000000000000000000000000");
                }
                return (System.Guid)ret;
            }
            set
            {
                this["GUID"] = value;
            }
        }
        /// <summary>
        /// Property mapping for: Protected
        /// Item Type: Bool
        /// </summary>
        [PersistentProperty("Protected", DbType.Boolean,
            Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ConfigurableAttribute(ConfigurableParams.SelectAll)]
        [ToolTipText(typeof(CHUIDFormat),"CHUIDFormatProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                object ret = this["Protected"];
                if (ret == null)
                {
                    return false;
                }
                return (bool)ret;
            }
            set
            {
                this["Protected"] = value;
            }
        }
        /// <summary>
        /// Property mapping for: EnableSmartID
        /// Item Type: Bool
        /// </summary>
        [PersistentProperty("EnableSmartID", DbType.Boolean,
            Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ConfigurableAttribute(ConfigurableParams.SelectAll)]
        [ToolTipText(typeof(CHUIDFormat),"CHUIDFormatEnableSmartIDToolTipText")]
        public virtual bool EnableSmartID
        {
            get
            {
                object ret = this["EnableSmartID"];
                if (ret == null)
                {
                    return false;
                }
                return (bool)ret;
            }
            set
            {
                this["EnableSmartID"] = value;
            }
        }
        /// <summary>
        /// Property mapping for: LastModifiedTime
        /// Item Type: DateTime
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime,
            Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ConfigurableAttribute(ConfigurableParams.SelectAll)]
        [ToolTipText(typeof(CHUIDFormat),"CHUIDFormatLastModifiedTimeToolTipText")]
        [NoAuditDetailAttribute(NoAuditDetailAttributeOptions.NoAudit)]
        [DynamicView(typeof(CHUIDFormat),DynamicViewColumnType.Date, DateTimeKind = DateTimeKind.Local)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object ret = this["LastModifiedTime"];
                if (ret == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)ret;
            }
            set
            {
                // Values are stored in UTC, matching the DateTimeKind.Utc mapping.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }
        /// <summary>
        /// Property mapping for: LastModifiedByID
        /// Item Type: Int
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32,
            Nullable = true, IsIndex = false)]
        [ConfigurableAttribute(ConfigurableParams.SelectAll)]
        [ToolTipText(typeof(CHUIDFormat),"CHUIDFormatLastModifiedByIDToolTipText")]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        [NoAuditDetailAttribute(NoAuditDetailAttributeOptions.NoAudit)]
        public virtual int LastModifiedByID
        {
            get
            {
                object ret = this["LastModifiedByID"];
                if (ret == null)
                {
                    return Int32.MinValue;
                }
                return (int)ret;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }
        /// <summary>
        /// Property mapping for: Template
        /// Item Type: Bool
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean,
            Nullable = true, IsIndex = false, DefaultValue = false)]
        [ConfigurableAttribute(ConfigurableParams.SelectAll)]
        [ToolTipText(typeof(CHUIDFormat),"CHUIDFormatTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.SelectAll)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Template
        {
            get
            {
                object ret = this["Template"];
                if (ret == null)
                {
                    return false;
                }
                return (bool)ret;
            }
            set
            {
                this["Template"] = value;
            }
        }
        /// <summary>
        /// Property mapping for: CHUIDLength
        /// Item Type: Int
        /// </summary>
        [PersistentProperty("CHUIDLength", DbType.Int32,
            Nullable = true, IsIndex = false)]
        [ConfigurableAttribute(ConfigurableParams.SelectAll)]
        [ToolTipText(typeof(CHUIDFormat),"CHUIDFormatCHUIDLengthToolTipText")]
        [UserSelectable(UserSelectableParams.SelectAll)]
        [ControlIntegerRangeValidation(0, 80)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual int CHUIDLength
        {
            get
            {
                object ret = this["CHUIDLength"];
                if (ret == null)
                {
                    return Int32.MinValue;
                }
                return (int)ret;
            }
            set
            {
                this["CHUIDLength"] = value;
            }
        }
        /// <summary>
        /// Property mapping for: UpdateID
        /// Item Type: Int
        /// </summary>
        [PersistentProperty("UpdateID", DbType.Int32,
            Nullable = true, IsIndex = false)]
        [ConfigurableAttribute(ConfigurableParams.SelectAll)]
        [ToolTipText(typeof(CHUIDFormat),"CHUIDFormatUpdateIDToolTipText")]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual int UpdateID
        {
            get
            {
                object ret = this["UpdateID"];
                if (ret == null)
                {
                    return Int32.MinValue;
                }
                return (int)ret;
            }
            set
            {
                this["UpdateID"] = value;
            }
        }
        /// <summary>
        /// Property mapping for: Enabled
        /// Item Type: Bool
        /// </summary>
        [PersistentProperty("Enabled", DbType.Boolean,
            Nullable = true, IsIndex = false, DefaultValue = false)]
        [ConfigurableAttribute(ConfigurableParams.SelectAll)]
        [ToolTipText(typeof(CHUIDFormat),"CHUIDFormatEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.SelectAll)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool Enabled
        {
            get
            {
                object ret = this["Enabled"];
                if (ret == null)
                {
                    return false;
                }
                return (bool)ret;
            }
            set
            {
                this["Enabled"] = value;
            }
        }
        /// <summary>
        /// Property mapping for: FormatSpecifier
        /// Item Type: String
        /// </summary>
        [PersistentProperty("FormatSpecifier", DbType.String,
            Nullable = true, Size = 140, IsIndex = false)]
        [ConfigurableAttribute(ConfigurableParams.SelectAll)]
        [ToolTipText(typeof(CHUIDFormat),"CHUIDFormatFormatSpecifierToolTipText")]
        [UserSelectable(UserSelectableParams.SelectAll)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string FormatSpecifier
        {
            get
            {
                object ret = this["FormatSpecifier"];
                if (ret == null)
                {
                    return "";
                }
                return (string)ret;
            }
            set
            {
                this["FormatSpecifier"] = value;
            }
        }
        /// <summary>
        /// Property mapping for: PartitionID
        /// Item Type: Int
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32,
            Nullable = true, IsIndex = true, DefaultValue = 1)]
        [ConfigurableAttribute(ConfigurableParams.SelectAll)]
        [ToolTipText(typeof(CHUIDFormat),"CHUIDFormatPartitionIDToolTipText")]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object ret = this["PartitionID"];
                if (ret == null)
                {
                    return Int32.MinValue;
                }
                return (int)ret;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Partition key.
        /// </summary>
        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof(CHUIDFormat), "PartitionToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAudit)]
        [UserSelectable(UserSelectableParams.SelectAll)]
        [Configurable(ConfigurableParams.Required | ConfigurableParams.SelectAll)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        public ObjectKey PartitionKey
        {
            get
            {
                // IDs below 1, including the Int32.MinValue used for an unset value, map to
                // partition key 0.
                if (PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }

                return new ObjectKey(typeof(Partition), PartitionID);
            }

            set
            {
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    // A null key or key value falls back to the server's default partition.
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    PartitionID = (int)value.Values[0];
                }
            }
        }

        /// <summary>
        /// Property mapping for: CHUIDFormatType
        /// Item Type: CHUIDFormatType
        /// </summary>
        [PersistentProperty("CHUIDFormatType", DbType.Int32,
            Nullable = false, IsIndex = false, DefaultValue = (int)ChuidFormatType.CurrentFormat)]
        [ToolTipText(typeof(CHUIDFormat),"CHUIDFormatCHUIDFormatTypeToolTipText")]
        [UserSelectable(UserSelectableParams.SelectAll)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual ChuidFormatType CHUIDFormatType
        {
            get
            {
                object ret = this["CHUIDFormatType"];
                if (ret == null)
                {
                    return ChuidFormatType.Unspecified;
                }
                return (ChuidFormatType)ret;
            }
            set
            {
                this["CHUIDFormatType"] = (int)value;
            }
        }
        /// <summary>
        /// Property mapping for: SpecialEditingRequired
        /// Item Type: Bool
        /// </summary>
        [PersistentProperty("SpecialEditingRequired", DbType.Boolean,
            Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(PersonnelView),"PersonnelViewSpecialEditingRequiredToolTipText")]
        public virtual bool SpecialEditingRequired
        {
            get
            {
                object ret = this["SpecialEditingRequired"];
                if (ret == null)
                {
                    return false;
                }
                return (bool)ret;
            }
            set
            {
                this["SpecialEditingRequired"] = value;
            }
        }
        #endregion
        #region Persistent Links

        /// <summary>
        /// NewMinCHUIDLength - temporarily holds the value of the smallest length for all credentials
        /// that need to be checked if the number changes.
        /// </summary>
        [NoAuditDetailAttribute(NoAuditDetailAttributeOptions.NoAudit)]
        [PropertyCacheEnabled("NewMinCHUIDLength")]
        public virtual int NewMinCHUIDLength
        {
            get
            {
                object ret = this["NewMinCHUIDLength"];
                if (ret == null)
                {
                    return 0;
                }
                return (int)ret;
            }
            set
            {
                this["NewMinCHUIDLength"] = value;
            }
        }

        #endregion
        #region Validate

        /// <summary>
        /// Method raises an object exception if the CHUID Format fails
        /// any of the validation checks.
        /// </summary>
        protected override void Validate()
        {
            Trace.WriteLine("Validating CHUIDFormat change");

            // this is to workaround the issue with the container collection getting stale after
            // changes are applied - otherwise a call to UpdateFormatSpecifier() will not work
            _CHUIDFields = new List<CHUIDField>();
            foreach (CHUIDField cf in Container)
            {
                _CHUIDFields.Add(cf);
            }

            ValidateChuidFormatFields();

            // Templates skip creation, partition and usage checks entirely; only the field rules
            // above apply to them.
            if (Template)
            {
                if (Enabled && ObjectID >= 2000 && Template == false)
                {
                    var ex = new DataServiceException("CannotEnableCHUIDFormatTemplates", typeof(CHUIDFormat));
                    ex.ReasonCode = DataServiceLayerExceptionCode.OperationNotAllowed;
                    throw ex;
                }

                return;
            }

            // In a multi-server setup new formats may be created only on the master application
            // server and only in a global partition.
            if (State == ObjectState.New)
            {
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                {
                    if (!ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                    {
                        var ex = new DataServiceException("CHUIDFormatOnMASOnly", typeof(CHUIDFormat));
                        ex.ReasonCode = DataServiceLayerExceptionCode.OperationNotAllowed;
                        throw ex;
                    }

                    if (!CoreAppServerPartitions.GlobalPartitions.Contains(PartitionID))
                    {
                        var ex = new DataServiceException("InvalidCHUIDFormatPartition", typeof(CHUIDFormat));
                        ex.ReasonCode = DataServiceLayerExceptionCode.OperationNotAllowed;
                        throw ex;
                    }
                }
            }
            else
            {
                foreach (PropertyChangedEventArgs pcea in ChangedProperties)
                {
                    string propname = pcea.Property;

                    switch (propname)
                    {
                        case "Enabled":
                            //Cannot disable a CHUID Format which is in use by a credential
                            if (!Enabled)
                            {
                                // Disabling is refused while any credential refers to this format.
                                int chuidUsageCount = NumberOfCardsUsingThisFormat();

                                if (chuidUsageCount > 0)
                                {
                                    var ex = new DataServiceException("CannotDisableCHUIDFormat", typeof(Credential));
                                    ex.ReasonCode = DataServiceLayerExceptionCode.OperationNotAllowed;
                                    throw ex;
                                }
                            }
                            else
                            {
                                // Increment the update ID
                                UpdateID = UpdateID + 1;
                            }

                            break;

                        case "FormatSpecifier":
                            if (Enabled)
                            {
                                UpdateID = UpdateID + 1;
                            }

                            break;

                        case "PartitionID":
                            // After creation the partition may change only to a global partition.
                            if (State == ObjectState.New || CoreAppServerPartitions.GlobalPartitions.Contains(PartitionID))
                            {
                                break;
                            }

                            var ex2 = new DataServiceException("ChangePartitionNotAllowed", typeof(Credential), Properties.Resources.CHUIDFormat);
                            ex2.ReasonCode = DataServiceLayerExceptionCode.OperationNotAllowed;
                            throw ex2;
                    }
                }
            }

            base.Validate();
        }
        #endregion Validate

        #region Initialize
        /// <summary>
        /// Method is called when a new object is created.
        /// </summary>
        /// <param name="loadAggregateCollection">
        /// Flag to indicate if the aggregates should be loaded.
        /// </param>
        protected override void Initialize(bool loadAggregateCollection)
        {
            if (loadAggregateCollection)
            {
                LoadContainer();
            }
            // An enabled format with no stored UpdateID reads as Int32.MinValue; it is set to 0 so
            // the increments in Validate start from zero.
            if (Enabled && UpdateID < 0)
            {
                UpdateID = 0;
            }
        }
        #endregion Initialize

        #region PostSave, Delete and SelfRegister
        /// <summary>
        /// Method is called after object is saved.
        /// </summary>
        protected override void PostSave()
        {
            // The field container is emptied after saving; LoadContainer or Validate's snapshot
            // must be used to see fields again.
            Container.Clear();
        }

        /// <summary>
        /// Method is called when an SecurityObject gets deleted
        /// Before object is deleted, this function checks:
        /// 1. If object is enabled (can't delete it)
        /// 2. If there are card formats using the format, can't delete this format
        /// All chuid fields for chuid format are marked for deletion; if a check fails
        /// the object isn't deleted and an exception is thrown
        /// </summary>
        protected override void Delete()
        {
            if (Enabled)
            {
                var ex = new DataServiceException("CanNotDeleteEnabledCHUIDFormat", typeof(CHUIDFormat));
                ex.ReasonCode = DataServiceLayerExceptionCode.OperationNotAllowed;
                throw ex;
            }

            // Fields are marked for deletion before the card-format check, so if that check
            // throws, the fields stay marked in memory.
            foreach (object field in Container)
            {
                var chuidField = field as CHUIDField;

                if (chuidField != null)
                {
                    chuidField.MarkForDeletion = true;
                }
            }

            DataServiceCollection cardFormats =
                ClientServerConnection.Instance.FindCollection(
                    typeof(CardFormat),
                    "CHUIDFormatID = ?",
                    new object[] { ObjectID }) as DataServiceCollection;

            if (cardFormats != null && cardFormats.Count > 0)
            {
                var ex = new DataServiceException("CannotDeleteUsedByCardFormat", typeof(CHUIDFormat));
                ex.ReasonCode = DataServiceLayerExceptionCode.OperationNotAllowed;
                throw ex;
            }

            int defaultChuid = CCureSystemVariables.GetSystemVariableInt(
                "IStarDriver", "DefaultCHUID", "System Variables", -1, "ChuidInfo");

            // If this format is the system default, the default is reset to 0 so it does not point
            // at a deleted format.
            if (defaultChuid == ObjectID)
            {
                CCureSystemVariables.SetSystemVariable(
                    "IStarDriver",
                    "DefaultCHUID",
                    "System Variables",
                    0,
                    "ChuidInfo");
            }

            base.Delete();
        }

        #endregion PostSave, Delete and SelfRegister

        #region Copy, ToString
        /// <summary>
        /// this method copies any changes in this object back to the newObject which is passed in
        /// </summary>
        /// <param name="newObject">Object to copy the chuid format to.</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            ICHUIDFormat newCHUIDFormat = newObject as ICHUIDFormat;
            newCHUIDFormat.CHUIDFormatType = CHUIDFormatType;
            // The copy is never a template, even when copying from one.
            newCHUIDFormat.Template = false;
            newCHUIDFormat.Description = Description;
            newCHUIDFormat.CHUIDLength = CHUIDLength;
            newCHUIDFormat.EnableSmartID = EnableSmartID;

            // Remove existing fields from new object as they are copied from this object
            if (newCHUIDFormat.Container.Count != 0)
            {
                // Existing fields are cleared first so the copy holds exactly this format's live
                // fields, not a merge.
                newCHUIDFormat.Container.Clear();
            }

            foreach (DataServiceObject cf in Container)
            {
                var field = cf as CHUIDField;

                // Fields marked for deletion are not copied.
                if (field != null && !field.MarkForDeletion)
                {
                    ICHUIDField newCHUIDField = newCHUIDFormat.NewCHUIDField();
                    field.CopyTo(newCHUIDField);
                }
            }
        }

        public override string ToString()
        {
            return Name;
        }
        #endregion Copy, ToString

        #region ASI8 Methods

        /// <summary>
        /// NewCHUIDField will create a new CHUIDField and make it part of the container
        /// </summary>
        /// <returns>CHUIDField interface</returns>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Suppress exception information according to customer specification.")]
        public ICHUIDField NewCHUIDField()
        {
            try
            {
                var localField = (CHUIDField)ClientServerConnection.Instance.CreateObject(typeof(CHUIDField));
                Container.Add(localField);

                return localField;
            }
            catch (DataServiceException ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// LoadContainer will load the fields into the container for a specific CHUID.
        /// </summary>
        public void LoadContainer()
        {
            Container.Clear();

            object[] args =
                {
                    ObjectID
                };

            IDataServiceCollection collection3 =
                ClientServerConnection.Instance.FindCollection(typeof(CHUIDField), "CHUIDFormatID = ?", args)
                    as IDataServiceCollection;

            if (collection3 != null)
            {
                foreach (CHUIDField field in collection3)
                {
                    Container.Add(field);
                }

                collection3.Dispose();
            }
        }


        /// <summary>
        /// Validate that the CHUIDFormat add/changes are valid based on bussiness rules.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Suppress exception information according to customer specification.")]
        private void ValidateChuidFormatFields()
        {
            // Rule 1 : the chuid format length cannot be greater than MAX_LENGTH
            if (CHUIDLength > 80)
            {
                var ex = new DataServiceException("CHUIDFormatTooLong", typeof(Credential));
                ex.ReasonCode = DataServiceLayerExceptionCode.OperationNotAllowed;
                throw ex;
            }

            // Rule 2: the chuid format length cannot be less than a MIN_LENGTH 
            if (CHUIDLength < 10)
            {
                var ex = new DataServiceException("CHUIDFormatTooShort", typeof(Credential));
                ex.ReasonCode = DataServiceLayerExceptionCode.OperationNotAllowed;
                throw ex;
            }

            // Rule 3: the length of the chuid format must be even
            if (CHUIDLength / 2 * 2 != CHUIDLength)
            {
                var ex = new DataServiceException("CHUIDFormatLengthNotEven", typeof(Credential));
                ex.ReasonCode = DataServiceLayerExceptionCode.OperationNotAllowed;
                throw ex;
            }
        }
        /// <summary>
        /// This method is used to check if any of the card fields configured are longer than the field lengths of this format.
        /// </summary>
        /// <param name="card">Card to check.</param>
        /// <param name="personnelIdentifier">Personnel ID the card is associated with.</param>
        /// <param name="assocCat">Associated category.</param>
        /// <param name="orgCat">Organization category.</param>
        /// <param name="orgId">Organization identifier.</param>
        /// <returns>True if all fields validate with chuid format.</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Suppress exception information according to customer specification.")]
        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "lengthOfField")]
        public bool ValidateCardFieldLengths(ICredential card, long personnelIdentifier, long assocCat, long orgCat, long orgId)
        {
            int lengthOfField = 0;

            // _CHUIDFields starts empty and is filled only in Validate; before that the loop does
            // nothing and the method returns true.
            foreach (CHUIDField field in _CHUIDFields)
            {
                var fieldPosition = field.FieldNumber;
                lengthOfField = field.FieldLength;

                // Field numbers not listed here are not checked and never cause a false result.
                switch (fieldPosition)
                {
                case CredentialFieldId.CardNumber:
                    decimal cardNumber;
                    cardNumber = card.CardNumber;
                    // Lengths are measured on the current-culture string form, so the count
                    // includes any sign or separators that culture's formatting emits.
                    if (cardNumber.ToString(CultureInfo.CurrentCulture).Length > lengthOfField)
                    {
                        return (false);
                    }
                    break;

                case CredentialFieldId.FacilityCode:
                    if (card.FacilityCode.ToString(CultureInfo.CurrentCulture).Length > lengthOfField)
                    {
                        return (false);
                    }
                    break;

                case CredentialFieldId.IssueCode:
                    if (card.IssueCode.ToString(CultureInfo.CurrentCulture).Length > lengthOfField)
                    {
                        return (false);
                    }
                    break;

                case CredentialFieldId.AgencyCode:
                    if (card.AgencyCode.ToString(CultureInfo.CurrentCulture).Length > lengthOfField)
                    {
                        return (false);
                    }
                    break;

                case CredentialFieldId.SystemCode:
                    if (card.SystemCode.ToString(CultureInfo.CurrentCulture).Length > lengthOfField)
                    {
                        return (false);
                    }
                    break;

                case CredentialFieldId.CredentialSeries:
                    if (card.CredentialSeries.ToString(CultureInfo.CurrentCulture).Length > lengthOfField)
                    {
                        return (false);
                    }
                    break;

                case CredentialFieldId.CredentialIssue:
                    if (card.CredentialIssue.ToString(CultureInfo.CurrentCulture).Length > lengthOfField)
                    {
                        return (false);
                    }
                    break;

                case CredentialFieldId.HMAC:
                    if (card.HMAC.ToString(CultureInfo.CurrentCulture).Length > lengthOfField)
                    {
                        return (false);
                    }
                    break;

                case CredentialFieldId.CardInt1:
                    if (card.CardInt1.ToString(CultureInfo.CurrentCulture).Length > lengthOfField)
                    {
                        return (false);
                    }
                    break;

                case CredentialFieldId.CardInt2:
                    if (card.CardInt2.ToString(CultureInfo.CurrentCulture).Length > lengthOfField)
                    {
                        return (false);
                    }
                    break;

                case CredentialFieldId.CardInt3:
                    if (card.CardInt3.ToString(CultureInfo.CurrentCulture).Length > lengthOfField)
                    {
                        return (false);
                    }
                    break;

                case CredentialFieldId.CardInt4:
                    if (card.CardInt4.ToString(CultureInfo.CurrentCulture).Length > lengthOfField)
                    {
                        return (false);
                    }
                    break;

                case CredentialFieldId.PersonnelIdentifier:
                    if (personnelIdentifier.ToString(CultureInfo.CurrentCulture).Length > lengthOfField)
                    {
                        return (false);
                    }
                    break;

                case CredentialFieldId.AssociationCategory:
                    if (assocCat.ToString(CultureInfo.CurrentCulture).Length > lengthOfField)
                    {
                        return (false);
                    }
                    break;

                case CredentialFieldId.OrganizationalCategory:
                    if (orgCat.ToString(CultureInfo.CurrentCulture).Length > lengthOfField)
                    {
                        return (false);
                    }
                    break;

                case CredentialFieldId.OrganizationalIdentifier:
                    if (orgId.ToString(CultureInfo.CurrentCulture).Length > lengthOfField)
                    {
                        return (false);
                    }
                    break;
                }
            }

            return (true);
        }

        /// <summary>
        /// Returns the system maximum length for the CHUID.
        /// </summary>
        /// <returns>The system maximum length.</returns>
        /// <remarks> This uses the cached CHUID formats
        /// rather than selecting the whole table again.
        /// </remarks>
        public static int GetSystemChuidLength()
        {
            TraceOperator();
            if (_CHUIDcache == null)
            {
                UpdateCache();
            }

            // Zero means not computed; if every cached format has length zero or less, the scan
            // repeats on each call.
            if (_maxCHUIDLength == 0)
            {
                if (_CHUIDcache != null)
                {
                    // The cache was requested with "Template = 0", so templates never raise the
                    // system maximum, but disabled formats do.
                    foreach (CHUIDFormat fmt in _CHUIDcache)
                    {
                        if (fmt.CHUIDLength > _maxCHUIDLength)
                        {
                            _maxCHUIDLength = fmt.CHUIDLength;
                        }
                    }
                }
            }
            return _maxCHUIDLength;
        }

        /// <summary>
        /// This method calculates and returns the largest chuid length within the table of chuid formats.
        /// </summary>
        /// <returns>The maximum chuid length found in the table of chuid formats stored in the database.</returns>
        public static int GetMaxChuidLength()
        {
            int maxChuidLength = 0;
            const string queryFilter = "Template=0";

            IDataServiceCollection collection =
                ClientServerConnection.Instance.FindCollection(typeof(CHUIDFormat), queryFilter) as
                IDataServiceCollection;

            if (collection != null)
            {
                foreach (CHUIDFormat chuid in collection)
                {
                    int currentLength = chuid.CHUIDLength;

                    if (currentLength > maxChuidLength)
                    {
                        maxChuidLength = currentLength;
                    }
                    chuid.Dispose();
                }
                collection.Dispose();
            }

            return maxChuidLength;
        }


        /// <summary>
        /// This method was written to resolve the bug: Changing CHUID format length not effective until restart.
        /// 
        /// It checks each non-template, non-SmartID chuid format object against a list of chuid objects
        /// that are being deleted. If the chuid object is NOT in this list, its length is taken into
        /// account for the maximum chuid length, which is returned.
        /// </summary>
        /// <param name="deletedIds">Ids of chuid formats that are about to be deleted.</param>
        /// <returns>The new maximum chuid length after the deletion of specified chuid formats.</returns>
        public static int RecomputeCHUIDLengthAfterDelete(List<int> deletedIds)
        {
            int newMaxChuidLength = 0;
            bool found = false;

            var enabled =
                ClientServerConnection.Instance.FindCollection(
                    typeof(CHUIDFormat),
                    "Template = 0 and CHUIDFormatType != 3") as DataServiceCollection;

            // Disabled formats are included; only templates, SmartID formats and the listed IDs
            // are left out. An empty list of IDs gives the plain maximum.
            foreach (CHUIDFormat chuid in enabled)
            {
                found = false;

                // only non-smartid formats considered
                if (chuid.CHUIDFormatType != ChuidFormatType.SmartID)
                {
                    for (int i = 0; i < deletedIds.Count; i++)
                    {
                        if (chuid.ObjectID == deletedIds[i])
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found && (chuid.CHUIDLength > newMaxChuidLength))
                    {
                        newMaxChuidLength = chuid.CHUIDLength;
                    }
                }
            }

            return newMaxChuidLength;
        }
        /// <summary>
        /// This method computes the global maximum chuid length of all other formats and returns it,
        /// or the length of this chuid if that is larger.
        /// </summary>
        /// <param name="chuidId">The id of the chuid format to check.</param>
        /// <param name="bEnabled">Is the chuid format enabled?</param>
        /// <param name="lengthThisChuid">The length of this chuid.</param>
        /// <returns>The max length (intended for returning to the driver).</returns>
        public int AdjustCHUIDFormatLength(int chuidId, bool bEnabled, int lengthThisChuid)
        {
            int maxLengthInSystem = 0;
            const string queryFilter = "Template = 0";

            IDataServiceCollection collection =
                ClientServerConnection.Instance.FindCollection(typeof(CHUIDFormat), queryFilter) as
                IDataServiceCollection;

            if (collection != null)
            {
                foreach (CHUIDFormat chuid in collection)
                {
                    // This format is left out so the result reflects its new length rather than
                    // its stored one. Example: others at 40 and 64 with lengthThisChuid 50 returns
                    // 64; with 72 returns 72.
                    if (chuid.ObjectID != chuidId)
                    {
                        int currentLength = chuid.CHUIDLength;

                        if (currentLength > maxLengthInSystem)
                        {
                            maxLengthInSystem = currentLength;
                        }
                        chuid.Dispose();
                    }
                }
                collection.Dispose();
            }

            // bEnabled does not change the result.
            if (maxLengthInSystem < lengthThisChuid)
            {
                return (lengthThisChuid);
            }
            return maxLengthInSystem;
        }
        #endregion ASI8 Methods
        #region Audit

        /// <summary>
        /// This method is an override of the crossfire version of the ObjectAuditInfo.
        /// </summary>
        /// <param name="messageType">The type of the message to be logged (e.g.added, changed, deleted, etc.).</param>
        /// <param name="args">List of properties that changed.</param>
        /// <param name="noAuditDetailList">List of properties defined as not to audit.</param>
        /// <param name="auditProperties">List of properties to audit.</param>
        /// <param name="enableFieldAudit">Whether the field level auditing should be logged.</param>
        /// <param name="enableNoDetailAudit">Whether the list that defines a no detailed auditing type should be logged.</param>
        /// <param name="reserved">Reserved for future use.</param>
        /// <returns>The identification info for an audit message.</returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args,
            Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit,
            object reserved)
        {
            // Stored IDs are turned into names only for change audits with field auditing on.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && (args != null) && (auditProperties != null))
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            return base.ObjectAuditInfo(
                messageType,
                args,
                noAuditDetailList,
                auditProperties,
                enableFieldAudit,
                enableNoDetailAudit,
                reserved);
        }

        #endregion
        #region Consts

        /// <summary>
        /// A string of zeros that is as long as the chuid can be (currently 80).
        /// </summary>
        public static string ZeroCHUID = "00000000000000000000000000000000000000000000000000000000000000000000000000000000";
        #endregion Consts

        #region Member Variables
        /// <summary>
        /// Reference to the CHUIDFormat cache.
        /// </summary>
        private static IDataServiceCollection _CHUIDcache = null;

        static int _maxCHUIDLength = 0;
        private static CHUIDFormat _lastChuidFormat;
        private static CHUIDFormat _lastEnabledChuidFormat;
        private List<CHUIDField> _CHUIDFields = new List<CHUIDField>();
        private List<ICHUIDField> _fields;
        private bool _containerLoaded;
        #endregion Member Variables
    }
}
