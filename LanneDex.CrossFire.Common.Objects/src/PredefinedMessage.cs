namespace LanneDex.CrossFire.Common.Objects
{
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.Objects.Properties;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Threading;

    /// <summary>
    /// This is the PredefinedMessage class.
    /// </summary>
    /// <remarks>Used to contain Event Messages that can be displayed to operators when a event occurs, or can 
    /// be inserted into a comment field.</remarks>
    [PersistentClass("PredefinedMessage", false), ClassDescription(typeof(PredefinedMessage), "PredefinedMessageDescription")]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.LocalOnly)]
    [Guid("402B1FE8-B3D6-4bff-A103-2046896566B3")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [UserSelectable(UserSelectableParams.AllowSelect)]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [DefaultSelectionColumns("Name,Description,DisplayableMessages,DisplayableLabels")]
    public class PredefinedMessage : DataServiceObject, IPredefinedMessage
    {
        /// <summary>
        /// These hold the decoded label and text caches. Null means "decode on next access".
        /// </summary>
        TranslateableLabel _translatableLabel;
        TranslateableMessageText _translatableMessageText;

        #region framework members

        /// <summary>
        /// This method is called right after the object's data has been loaded from the app server. The object's properties are all loaded before this method is called.
        /// You typically implement this method for custom initialization, if your class is an aggregation-container or derives from such a class, 
        /// you need to check the value of the LoadContainer argument so that you do something special for a specific load event, most typically you 
        /// load your container property when asked to. Another common case of customized initialization is when you need to populate your object properties 
        /// from the properties of its separately stored sub-objects.
        /// </summary>
        /// <param name="loadContainer">true when an indirect object call is made or if the object implements the ILazyLoadRelative interface. If the former, LoadContainer will be true only the first time any indirect call is made. Typically the container object declares its aggregated object to be IRelative and thus receives a callback to PopulateWithRelativeObject method. In that method the argument's implementation as per the examples can be IRelative itself. If the object should always load and display children, then the object needs to implement the PopulateWithChildren, PopulateWithParent and PopulateWithRelativeObject methods.If the object should not display children, then these methods are not necessary to implement.</param>
        protected override void Initialize(bool loadContainer)
        {
            // This method is typically overridden in derived classes
        }

        /// <summary>
        /// Called right before an object is deleted from the data store. This method gives you the chance to do cleanup, and also gives you an opportunity to 
        /// delay the execution of the remove (dependent) objects call by making remove calls to dependent objects before calling the base method. 
        /// </summary>
        protected override void Delete()
        {
            // The parameter values are positional and must match the placeholders in this query.
            // The query and values are reassigned before each later lookup.
            string query = "MessageID = ?";

            object[] values = { ObjectID };

            // find dependent objects, in this case those are EventMessageLink objects, and then mark them for deletion
            IDataServiceCollection dsc = ClientServerConnection.Instance.FindCollection(typeof(EventMessageLink), query, values) as IDataServiceCollection;

            if (dsc != null)
            {
                // Each dependent object is only marked here and added to the container. Nothing is
                // removed until the container is saved, so the links and this message persist
                // together.
                foreach (IDataServiceObject op in dsc)
                {
                    // mark for deletion
                    op.MarkForDeletion = true;
                    
                    // make sure that the object will be persisted at next container Save call
                    Container.Add(op);
                }
                dsc.Dispose();
            }

            // Group membership rows are matched by both the target id and this object's full type
            // name. This keeps members of other types that share the same id.
            query = "TargetObjectID = ? and GroupType = ?";

            values = new object[] {ObjectID, ClassType.FullName};

            // find dependent objects, in this case those are GroupMember objects, and then mark them for deletion
            IDataServiceCollection dsc2 = ClientServerConnection.Instance.FindCollection(typeof(GroupMember), query, values) as IDataServiceCollection;

            if (dsc2 != null)
            {
                foreach (IDataServiceObject op in dsc2)
                {
                    // mark for deletion
                    op.MarkForDeletion = true;

                    // make sure that the object will be persisted at next container Save call
                    Container.Add(op);
                }
                dsc2.Dispose();
            }

            query = "MessageID = ?";

            values = new object[] {ObjectID};

            // The guard tour link type is resolved by name at run time. When that type is not
            // loaded, the lookup returns null and this cleanup step is skipped, without error.
            Type t = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.GuardTourMessageLink"];

            if (t != null)
            {
                // find dependent objects, in this case those are GuardTourMessageLink objects, and then mark them for deletion
                IDataServiceCollection dsc3 = ClientServerConnection.Instance.FindCollection(t, query, values) as IDataServiceCollection;

                if (dsc3 != null)
                {
                    foreach (IDataServiceObject op in dsc3)
                    {
                        // mark for deletion
                        op.MarkForDeletion = true;

                        // make sure that the object will be persisted at next container Save call
                        Container.Add(op);
                    }
                    dsc3.Dispose();
                }
                dsc3 = null;
            }

            // The base delete runs last, after every dependent link has been queued in the
            // container.
            base.Delete();
        }

        /// <summary>
        /// Validates the object before any write operations are made. This method is typically overridden in derived classes.
        /// </summary>
        /// <param name="currentOperator">The current operator</param>
        /// <exception cref="DataServiceException">
        /// Thrown when validation of the object's properties fails</exception>
        protected override void Validate(IDataServiceObject currentOperator)
        {
            // always call the base method
            base.Validate(currentOperator);

            // always call down to the server validation method
            AppServerValidationHelper.ValidateLocalOnlyObject(this);

            // ensure unique Name
            if (!this.IsNameUnique(this.Name, this.ObjectID, this.PartitionID))
            {
                // Names must be unique within a partition. The same name may exist in another
                // partition.
                this.ThrowError("PredefinedLogMessageErrorName", null);
            }

            // Both XML blobs are decoded fresh from the stored strings, not from the cached
            // properties. Validation therefore sees what will be persisted, even if the cached
            // objects were changed.
            TranslateableLabel tl = TranslateableLabel.XmlDecode(this.XmlEncodedLabels);
            TranslateableMessageText tmt = TranslateableMessageText.XmlDecode(this.XmlEncodedMessageText);

            // ensure there is at least one message text
            if (tmt.MessageTextDictionary.Count == 0)
            {
                // At least one message text must exist in some language before labels are checked.
                this.ThrowError("EmptyPredefinedMessageTextBaseLanguage", null);
            }

            string baseLang = tl.BaseLanguage;
            Dictionary<string, string> dic = tl.LabelDictionary;

            if (tl.LabelDictionary.Count == 0)
            {
                // An empty label set is rejected here with a format argument list.
                this.ThrowError("EmptyPredefinedLabels");
            }
            
            // validate label and message text for each language
            foreach (string lang in dic.Keys)
            {
                CultureInfo lci = new CultureInfo(lang);
                string baseLangMT = tmt.BaseLanguage;
                CultureInfo mci1 = new CultureInfo(lang);
                string label = tl.GetLabel(lang);
                string msgText = tmt.GetMessageText(lang);

                // The base language of the message text decides which language is mandatory. For
                // that language, both the message text and the label must be present.
                if (string.Compare(lang, baseLangMT) == 0)
                {
                    if (string.IsNullOrWhiteSpace(msgText))
                    {
                        ThrowError("EmptyPredefinedMessageText", mci1.DisplayName);
                    }

                    if (string.IsNullOrWhiteSpace(label))
                    {
                        ThrowError("EmptyPredefinedLabel", lci.DisplayName);
                    }
                }
                else
                {
                    // If we have message text but no label throw an error.
                    if (!string.IsNullOrWhiteSpace(msgText) && string.IsNullOrWhiteSpace(label))
                    {
                        ThrowError("EmptyPredefinedLabel", lci.DisplayName);
                    }
                }

                // validate message text length
                if (msgText.Length > 3000)
                {
                    ThrowError("PredefinedMessageTextTooLong", mci1.DisplayName);
                }
                else if (label.Length > 100)
                {
                    ThrowError("PredefinedLabelTooLong", lci.DisplayName);
                }
                else if (!string.IsNullOrWhiteSpace(label) && !this.IsLabelUnique(label, this.ObjectID, this.PartitionID, lang))
                {
                    ThrowError("PredefinedLabelNotUnique", lci.DisplayName);
                }
            }

            tl = null;
            tmt = null;
        }

        /// <summary>
        /// This method is used to copy this object's properties to another one of the same type.
        /// </summary>
        /// <param name="newObject">The object the properties are copied to</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            IPredefinedMessage objTemp = newObject as IPredefinedMessage;

            if (objTemp == null)
            {
                // Passing an object of another type is rejected, not ignored.
                throw new ArgumentException("CopyTo of Predefined Message Object did not get an IPredefinedMessage Object passed in.");
            }

            // Only Description is copied. Name, labels, message texts and partition are not copied
            // by this method.
            objTemp.Description = this.Description;
        }

        /// <summary>
        /// Render the object as a readable string
        /// </summary>
        /// <returns>The object name</returns>
        public override string ToString()
        {
            // The name is what appears wherever the object is shown as text.
            return Name;
        }

        /// <summary>
        /// Returns info used for the object audit log entries. It enables the object's customization of the audit log entry.
        /// </summary>
        /// <param name="messageType">The message type is one of PLATFORM_AUDIT_OBJECT_... constants.</param>
        /// <param name="args">The args is a list of changed properties that can be empty if messageType are one of CTAuditLogObjectDataOperation-values.</param>
        /// <param name="noAuditDetailList">The no audit detail list has collected all properties with the NoAuditDetail attribute on the class and its properties.</param>
        /// <param name="auditProperties">The audit properties has NotAuditDetail-properties that should be audited</param>
        /// <param name="enableFieldAudit">enable auditing of fields when set tot true</param>
        /// <param name="enableNoDetailAudit">enable auditing of items that has auditdeail attribute when set to true</param>
        /// <param name="reserved">Reserved, for future use.</param>
        /// <returns>An array with three elements;
        /// First element - the message.
        /// Second element - true if detailed audit log should be created, otherwise false.
        /// </returns>
        protected override object[] ObjectAuditInfo(
            string messageType,
            PropertyChangedEventArgs[] args,
            Hashtable noAuditDetailList,
            Hashtable auditProperties,
            bool enableFieldAudit,
            bool enableNoDetailAudit,
            object reserved)
        {
            // This only delegates, so audit entries follow the base behavior unchanged.
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        #endregion

        #region custom methods

        /// <summary>
        /// Method to throw a data service exception and localize the error message.
        /// </summary>
        /// <param name="resourceName">The name of the string resource to use.</param>
        /// <param name="args">The arguments that should be used to format the error message. Used if resource contain formatting keywords.</param>
        private void ThrowError(string resourceName, params object[] args)
        {
            // The resource name and args are passed to DataServiceException, which localizes the
            // message with typeof(PredefinedMessage) as its resource owner. This method never
            // returns.
            throw new DataServiceException(resourceName, typeof(PredefinedMessage), args);
        }

        /// <summary>
        /// Tests if the Label is unique for a given language in the database
        /// </summary>
        /// <param name="labelValue">Label value to test for uniqueness</param>
        /// <param name="objectId">Pass in the ObjectID of the current object being edited ignore the current object during the uniqueness check.</param>
        /// <param name="partitionID">Pass in the PartitionID of the current object being edited.</param>
        /// <param name="baseLanguage">Base language to check</param>
        /// <returns>Boolean value, whether this Label is unique</returns>
        /// <remarks>To ensure that the API client continues to use values in the correct locale, the API has been designed to allow only
        /// unique entries for predefined messages at display label, message text and short label. The API requires that these entries are
        /// unique within their owning partition but these values can be reused when an item is in a different partition without having an effect.
        /// This is how the base locale is enforced to be unique, since each item created, always sets the entry in the current culture to
        /// the current culture's locale. Most values in CrossFire are stored in one database and the uniqueness can be enforced on other columns,
        /// but this is not possible here because of how the data is encoded. Thus the unique enforecment is done in the API during object creation.</remarks>
        private bool IsLabelUnique(string labelValue, int objectId, int partitionID, string baseLanguage)
        {
            bool isUnique = true;

            // There are two values for the two placeholders, in the same order as the filter
            // below.
            object[] values = { objectId, partitionID }; // chaning this will require refactoring of the sql code as well

            TranslateableLabel result;

            // The filter excludes the object being edited, so saving an unchanged label does not
            // conflict with itself. The order of the values must match the order of the
            // placeholders.
            using (IDataServiceCollection results = ClientServerConnection.Instance.FindCollection(typeof(PredefinedMessage), "ObjectID!=?  and PartitionID = ?", values) as IDataServiceCollection)
            {
                foreach (PredefinedMessage predefinedMessage in results)
                {
                    if (predefinedMessage != null)
                    {
                        result = TranslateableLabel.XmlDecode(predefinedMessage.XmlEncodedLabels);
                        string cLabel = result.GetLabel(baseLanguage);

                        // This is an ordinal, case-sensitive match, so "Alarm" and "alarm" count
                        // as different labels.
                        if (cLabel == labelValue)
                        {
                            isUnique = false;
                            // The first match is enough to decide the result, so the scan stops
                            // there.
                            break;
                        }
                    }
                }
            }
            return isUnique;
        }


        /// <summary>
        /// Tests if a given value is unique in the database for name
        /// </summary>
        /// <param name="valName">value to test for uniqueness</param>
        /// <param name="objectId">Pass in the ObjectID of the current object being edited ignore the current
        /// object during the uniqueness check.</param>
        /// <param name="partitionID">Pass in the PartitionID of the current object being edited.</param>
        /// <returns>Boolean value, whether this value is unique</returns>
        public bool IsNameUnique(string valName, int objectId, int partitionID)
        {
            // There are three values for the three placeholders, in the order name, id, partition.
            object[] values = { valName, objectId, partitionID }; // chaning this will require refactoring of the sql code as well

            bool isUnique = true;

            // ForceSync with CachedRead is used for the name lookup. Any row with the same name in
            // the same partition, other than this object, makes the name non-unique.
            using (IDataServiceCollection results = ClientServerConnection.Instance.FindCollection(typeof(PredefinedMessage), "Name =? and ObjectID!=?  and PartitionID = ?", values, null, CollectionOptions.ForceSync | CollectionOptions.CachedRead) as IDataServiceCollection)
            {
                if (results != null && results.Count > 0)
                {
                    isUnique = false;
                }
            }
            return isUnique;
        }


        #endregion

        #region properties
        /// <summary>
        ///  Gets or sets the property for ObjectID
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true), ToolTipText(typeof(PredefinedMessage), "PredefinedMessageObjectIDToolTipText"), ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object t =this["ObjectID"];
                if (t == null)
                {
                    // Int32.MinValue stands for "not yet assigned". Callers can tell it apart from
                    // any generated key.
                    return Int32.MinValue;
                }
                // The stored value is unboxed directly, so it must be an Int32.
                return (int)t;
            }
        }

        /// <summary>
        ///  Gets or sets the property for Description
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false), ToolTipText(typeof(PredefinedMessage), "PredefinedMessageDescriptionToolTipText"), UserSelectable(UserSelectableParams.AllowSelect), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine", QuickSearch = true)]
        public virtual string Description
        {
            get
            {
                object t = this["Description"];
                if (t == null)
                {
                    // A missing description reads as an empty string, never null.
                    return "";
                }
                return (string)t;
            }
            set
            {
                this["Description"] = value;
            }
        }



        /// <summary>
        ///  Gets or sets the property for Name
        /// </summary>
        [PersistentProperty("Name", DbType.String, Nullable = false , Size = 100, IsIndex = true), ToolTipText(typeof(PredefinedMessage), "PredefinedMessageNameToolTipText"), UserSelectable(UserSelectableParams.AllowSelect), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                object t = this["Name"];
                if (t == null)
                {
                    // A missing name reads as an empty string; the uniqueness check then compares
                    // that empty value.
                    return "";
                }
                return (string)t;
            }
            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        ///  Gets or sets the property for GUID
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true), ToolTipText(typeof(PredefinedMessage), "PredefinedMessageGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object t =this["GUID"];
                if (t == null)
                {
                    // An all-zero Guid is returned when no GUID is stored. It is the same as
                    // Guid.Empty.
                    return new Guid("00000000000000000000000000000000");
                }
                return (Guid)t;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Template check box
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true , IsIndex = false, DefaultValue = false ), ToolTipText(typeof(PredefinedMessage), "PredefinedMessageTemplateToolTipText"), UserSelectable(UserSelectableParams.AllowSelect), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Template
        {
            get
            {
                object t =this["Template"];
                if (t == null)
                {
                    // A missing Template value reads as false, matching the column default.
                    return false;
                }
                return (bool)t;
            }
            set
            {
                this["Template"] = value;
            }
        }

        #region Partition

        /// <summary>
        /// Gets or sets the partition ID property for CF objects
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = true, DefaultValue = 1), ToolTipText(typeof(PredefinedMessage), "PredefinedMessagePartitionIDToolTipText"), Configurable(ConfigurableParams.AllowRead), ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object t = this["PartitionID"];
                if (t == null)
                {
                    // A missing partition reads as int.MinValue, which falls outside the valid
                    // range of 1 to int.MaxValue. PartitionKey then maps it to key 0.
                    return int.MinValue;
                }
                return (int)t;
            }
            set
            {
                    this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Represents the partition object key/partition link for CF Objects.
        /// </summary>
        [ToolTipText(typeof(PredefinedMessage), "PartitionToolTipText"), Configurable(ConfigurableParams.AllowWrite), UserSelectable(UserSelectableParams.AllowWrite), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false), NoAuditDetail(NoAuditDetailAttributeOptions.All), PropertyCacheEnabled("PartitionID")]
        public ObjectKey PartitionKey
        {
            get
            {
                // Any id of zero or less is exposed as partition key 0, never as a negative key.
                return (this.PartitionID > 0) ? new ObjectKey(typeof(Partition), this.PartitionID) : new ObjectKey(typeof(Partition), 0);
            }

            set
            {
                // A null key, null values or a null first value selects the server's default
                // partition instead of throwing.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    // guard against invalid values and always default to default partition if this is ambigous
                    this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    // Only the first key value is used; it is expected to hold an int partition
                    // id.
                    this.PartitionID = (int)value.Values[0];
                }
            }
        }

        /// <summary>
        /// Gets or sets the DisplayableLabels control in the client.
        /// </summary>
        [ToolTipText(typeof(PredefinedMessage), "PredefinedMessageDisplayableLabelsToolTipText"), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false), UserSelectable(UserSelectableParams.AllowWrite), PropertyCacheEnabled("XmlEncodedLabels")]
        public string DisplayableLabels
        {
            get
            {
                // The getter is built from the cached decoded labels. Assigning to this property
                // stores a separate bag value and does not change XmlEncodedLabels.
                return this.TransLateableLabels.GetLabelList();
            }

            set
            {
                this["DisplayableLabels"] = value;
            }
        }
        /// <summary>
        /// Gets the predefined translatable labels.
        /// </summary>
        /// <value>
        /// The predefined translatable labels.
        /// </value>
        public TranslateableLabel TransLateableLabels
        {
            get
            {
                // The label blob is decoded once and cached. Later changes to XmlEncodedLabels do
                // not show here until the cache is replaced.
                if (_translatableLabel == null)
                {
                    _translatableLabel = TranslateableLabel.XmlDecode(this.XmlEncodedLabels);
                }

                return _translatableLabel;
            }
            
            set
            {
                _translatableLabel = value;
            }
        }

        /// <summary>
        /// Gets the text of the label in the current UI culture.
        /// </summary>
        /// <returns>Returns the value of the label if it is translated to current, base locale locale value if not if the base locale is set.</returns>
        public string GetTranslatedLabel()
        {
            // The cache is refreshed from the stored XML first, so the result always reflects the
            // current XmlEncodedLabels value.
            this.TransLateableLabels = TranslateableLabel.XmlDecode(this.XmlEncodedLabels);
            // The true flag permits falling back to the base locale when the current UI culture
            // has no label.
            return this.TransLateableLabels.GetLabel(Thread.CurrentThread.CurrentUICulture.ToString(), true);
        }


        /// <summary>
        /// Gets or sets the DisplayableMessages control in the client.
        /// </summary>
        [ToolTipText(typeof(PredefinedMessage), "PredefinedMessageDisplayableMessagesToolTipText"), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false), UserSelectable(UserSelectableParams.AllowWrite), PropertyCacheEnabled("XmlEncodedMessageText")]
        public string DisplayableMessages
        {
            get
            {
                // This reads from the cached decoded texts, which can be older than
                // XmlEncodedMessageText.
                return this.TransLateableMessageText.GetMessageTextList();
            }

            set
            {
                this["DisplayableMessages"] = value;
            }
        }

        /// <summary>
        /// Gets and sets the predefined translatable message text.
        /// </summary>
        /// <value>
        /// The predefined translatable message text.
        /// </value>
        public TranslateableMessageText TransLateableMessageText
        {
            get
            {
                // The message text is cached in the same way as labels, decoded on first access
                // only.
                if (_translatableMessageText == null)
                {
                    _translatableMessageText = TranslateableMessageText.XmlDecode(this.XmlEncodedMessageText);
                }

                return _translatableMessageText;
            }

            set
            {
                _translatableMessageText = value;
            }
        }

        /// <summary>
        /// Gets the text of the message in the current UI culture.
        /// </summary>
        /// <returns>Returns the value of the message if it is translated to current, base locale locale value if not if the base locale is set.</returns>
        public string GetTranslatedMessageText()
        {
            // The cache is refreshed from the stored XML so that the lookup uses the latest
            // message text.
            this.TransLateableMessageText = TranslateableMessageText.XmlDecode(this.XmlEncodedMessageText);
            // Fallback to the base locale is requested when the UI culture has no translation.
            return this.TransLateableMessageText.GetMessageText(Thread.CurrentThread.CurrentUICulture.ToString(), true);
        }
        #endregion

        /// <summary>
        /// LastModifiedTime is used when replicating to store the last update time so only newer data is replicated.
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc), ToolTipText(typeof(PredefinedMessage), "PredefinedMessageLastModifiedTimeToolTipText"), Configurable(ConfigurableParams.AllowRead), NoAuditDetail(NoAuditDetailAttributeOptions.All), DynamicView(typeof(XFEvent), DynamicViewColumnType.TimeStamp, DateTimeKind = DateTimeKind.Local), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object t =this["LastModifiedTime"];
                if (t == null)
                {
                    // PlatformValues.MinDate means that no modification time has been recorded.
                    return PlatformValues.MinDate;
                }
                return (DateTime)t;
            }
            set
            {
                // The value is stored as UTC to match the column's DateTimeKind. A Local or
                // Unspecified value is converted by ToUniversalTime first.
                value = value.ToUniversalTime();

                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// LastModifiedByID is used when replicating to store who made the last update.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1), ToolTipText(typeof(PredefinedMessage), "PredefinedMessageLastModifiedByIDToolTipText"), Configurable(ConfigurableParams.AllowRead), NoAuditDetail(NoAuditDetailAttributeOptions.All), ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object t =this["LastModifiedByID"];
                if (t == null)
                {
                    // Int32.MinValue here means that no modifier has been recorded; valid ids
                    // start at 1.
                    return Int32.MinValue;
                }
                return (int)t;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// The message is stored in this XML encoded string
        /// </summary>
        [PersistentProperty("XmlEncodedMessageText", DbType.Xml, Nullable = true, IsIndex = false), ToolTipText(typeof(PredefinedMessage), "PredefinedMessageXmlEncodedMessageTextToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.Interactive)]
        public virtual string XmlEncodedMessageText
        {
            get
            {
                object t =this["XmlEncodedMessageText"];
                if (t == null)
                {
                    // An empty string is handed to the decoder when no message XML is stored.
                    return "";
                }
                return (string)t;
            }
            set
            {
                this["XmlEncodedMessageText"] = value;
            }
        }

        /// <summary>
        /// The label is stored in this XML encoded string
        /// </summary>
        [PersistentProperty("XmlEncodedLabels", DbType.Xml, Nullable = true, IsIndex = false), ToolTipText(typeof(PredefinedMessage), "PredefinedMessageXmlEncodedLabelsToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.Interactive)]          
        public virtual string XmlEncodedLabels
        {
            get
            {
                object t =this["XmlEncodedLabels"];
                if (t == null)
                {
                    // An empty string is handed to the decoder when no label XML is stored.
                    return "";
                }
                return (string)t;
            }
            set
            {
                this["XmlEncodedLabels"] = value;
            }
        }
        #endregion

        #region Conflict Handling

        /// <summary>
        /// Hook up method for when synchronization errors occur such as conflicts.  Gives the object an opportunity to handle any known errors.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="args">The apply change failed enhanced arguments.</param>
        internal static void SyncApplyChangeFailed(object sender, EventArgs args)
        {
            // This handler expects ApplyChangeFailedEnhancedEventArgs; the cast result is used
            // without a null check. CustomSyncError is cleared first so that the empty-string test
            // below shows whether a known error was recognised.
            ApplyChangeFailedEnhancedEventArgs error = args as ApplyChangeFailedEnhancedEventArgs;
            error.CustomSyncError = "";

            // check if there is a sql error that was returned
            System.Data.SqlClient.SqlException sqlError = error.SyncEvent.Error as System.Data.SqlClient.SqlException;

            // get the object that has conflict with DB
            DataServiceObject dso = SyncConflictUtilities.returnConflictDso(error);

            // if we dont have a object that conflicted we cant do much, so just return
            if (dso == null)
            {
                // Without a conflicting object, the text says only what the SQL error says. If the
                // failure was not a SqlException, the argument is an empty string.
                error.CustomSyncError = string.Format(Resources.SqlErrorWithNoDSO, sqlError != null ? sqlError.Message : string.Empty);
                return;
            }

            // SQL Server reports a constraint conflict as error number 547. Only a conflict whose
            // message names the EventMessageLink foreign key on MessageID gets its own text here.
            // Any other SQL error falls through to the generic message below.
            if (sqlError != null)
            {
                //Foreign Key violation when deleting a predefined message which has Corresponding EventMessageLink records in the database being dependent on it...
                if (sqlError.Number == 547 && sqlError.Message.IndexOf("FK_EventMessageLink_MessageID", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // The name is read from the conflicting object's property bag. Its value can
                    // be null, and it is passed to the format as it is.
                    string Name = dso["Name"] as string;
                    error.CustomSyncError = string.Format(Resources.EventMessageLinkDeletion,Name);
                }

                // if we havent found any known errors just post the generic message
                if (string.IsNullOrEmpty(error.CustomSyncError))
                {
                    // This runs only when no known constraint matched, so a specific message set
                    // above is never replaced.
                    error.CustomSyncError = string.Format(Resources.UnknownSqlError, sqlError.Message);
                }
            }

            // for now it is not mandatory to resolve every synchronization issue in this method, we can fall back
            // on generic message though if we havent.
        }
        #endregion
    }
}
