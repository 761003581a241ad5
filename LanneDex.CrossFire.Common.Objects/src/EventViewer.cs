namespace LanneDex.CrossFire.Common.Objects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Xml;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.LogMessageFormats;

    /// <summary>
    /// This class represents an event viewer for any services subsystem events.
    /// </summary>
    [ClassDescription(typeof(EventViewer), "EventViewerDescription")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [Guid("c5a7f2b8-088b-4a2f-9f2c-1290d45fb7fb")]
    [PredefinedIdImportHelperAttribute]
    public class EventViewer : BaseViewer, 
                               LanneDex.CrossFire.Common.ObjectDefinitions.IEventViewer
    {
        /// <summary>
        /// Only this object is serialized through the data contract. The other fields are cached at
        /// runtime and rebuilt on demand.
        /// </summary>
        [DataMember]
        private ConfigInfo _configuration;
        private IApplicationLayout _applicationLayout;
        private string _viewerName = null;

        /// <summary>
        /// The options are stored as XML inside the Filter property rather than as separate
        /// columns. Adding a DataMember therefore changes the stored XML, and data written before
        /// the change will lack the new element.
        /// </summary>
        [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
        private class ConfigInfo
        {
            /// <summary>
            /// These three flags default to true when the object is constructed. The
            /// DataContractSerializer does not run constructors, so the same defaults are set
            /// before deserialization and a flag that is missing from stored XML stays true.
            /// </summary>
            public ConfigInfo()
            {
                IncludePendingAck = true;
                IncludePendingClear = true;
                IncludeRequireNoAction = true;
            }

            [OnDeserializing]
            private void OnDeserializing(StreamingContext context)
            {
                IncludePendingAck = true;
                IncludePendingClear = true;
                IncludeRequireNoAction = true;
            }

            [DataMember]
            public bool AllowQuickActionOnAll { get; set; }

            [DataMember]
            public bool AllowClearAll { get; set; }

            [DataMember]
            public bool AllowAckAndClear { get; set; }

            [DataMember]
            public bool AllowAckAndClearAll { get; set; }

            [DataMember]
            public bool IncludeRequireNoAction { get; set; }

            [DataMember]
            public bool IncludePendingAck { get; set; }

            [DataMember]
            public bool IncludePendingClear { get; set; }
        }

        public EventViewer()
        {
        }

        /// <summary>
        /// Gets the <see cref="IApplicationLayout"/>  that contains the event viewer.
        /// </summary>
        public IApplicationLayout ApplicationLayout
        {
            get
            {
                // A layout assigned directly takes priority over looking it up by
                // ApplicationLayoutID.
                if(_applicationLayout != null)
                {
                    return _applicationLayout;
                }

                // Without a layout ID there is nothing to look up, so the getter returns null
                // instead of querying the server.
                if( ApplicationLayoutID == int.MinValue )
                {
                    return null;
                }

                ObjectKey oKey = new ObjectKey( typeof(global::LanneDex.CrossFire.Common.Objects.ApplicationLayout), ApplicationLayoutID );
                // The result is not cached, so every read after this point repeats the server
                // lookup.
                return ClientServerConnection.Instance.FindObject( oKey, true ) as IApplicationLayout;
            }

            set
            {
                _applicationLayout = value;
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating if the event viewer should display the quick action toolbar.
        /// </summary>
        [PersistentProperty("DisplayToolbar", System.Data.DbType.Boolean, Nullable=true, IsIndex=false, DefaultValue=true)]
        [ToolTipText(typeof(EventViewer), "EventViewerShowToolBarToolTipText")]
        public virtual bool ShowToolBar
        {
            get
            {
                object value = this["ShowToolBar"];
                if( value == null )
                {
                    // This fallback is false even though the column's DefaultValue is true.
                    return false;
                }
                return (bool)value;
            }

            set
            {
                this["ShowToolBar"] = value;
            }
        }


        /// <summary>
        /// Gets or sets a flag indicating if the event viewer should display the quick action buttons.
        /// </summary>
        [PersistentProperty("DisplayQuickActionToolbar", System.Data.DbType.Boolean, Nullable=true, IsIndex=false, DefaultValue=false)]
        [ToolTipText(typeof(EventViewer), "EventViewerShowQuickActionButtonsToolTipText")]
        public virtual bool ShowQuickActionButtons
        {
            get
            {
                object value = this["ShowQuickActionButtons"];
                if( value == null )
                {
                    return false;
                }
                return (bool)value;
            }

            set
            {
                this["ShowQuickActionButtons"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of this event viewer (undefined if user name not set).
        /// </summary>
        [PropertyCacheEnabled("ObjectID")]
        [UserSelectable(UserSelectableParams.False)]
        [Configurable(ConfigurableParams.Hidden)]
        [Configurable(ConfigurableParams.Export | ConfigurableParams.Import | ConfigurableParams.Display)]
        public string ViewerName
        {
            get
            {
                // A name set locally wins over the stored link, including before the viewer has
                // been saved.
                if (!string.IsNullOrEmpty(_viewerName))
                {
                    return _viewerName;
                }

                // The name is held on a ViewerLink row matched by this viewer's ID and its full
                // type name.
                ViewerLink viewerName = ClientServerConnection.Instance.FindObject(typeof(ViewerLink),
                       "ViewerID=? and ViewerType=?", 
                       new object[] { ObjectID, this.GetType().FullName }) as ViewerLink;
                if (viewerName != null)
                {
                    return viewerName.Name;
                }

                return null;
            }
            set
            {
                _viewerName = value;
                // The name is also written to the property store so that the change is tracked for
                // auditing and export.
                this["ViewerName"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this viewer is configured to allow
        /// any form of quick action on all events.
        /// Valid values are true or false.  This value defaults to false.
        /// </summary>
        public bool AllowQuickActionOnAll
        {
            get
            {
                return this.Configuration.AllowQuickActionOnAll;
            }
            set
            {
                this.Configuration.AllowQuickActionOnAll = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this viewer is configured to allow
        /// clear all action.
        /// Valid values are true or false.  This value defaults to false.
        /// </summary>
        public bool AllowClearAll
        {
            get
            {
                return this.Configuration.AllowClearAll;
            }
            set
            {
                this.Configuration.AllowClearAll = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this viewer is configured to allow
        /// acknowledge and clear action.
        /// Valid values are true or false.  This value defaults to false.
        /// </summary>
        public bool AllowAckAndClear
        {
            get
            {
                return this.Configuration.AllowAckAndClear;
            }
            set
            {
                this.Configuration.AllowAckAndClear = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this viewer is configured to allow
        /// acknowledge and clear all action.
        /// Valid values are true or false.  This value defaults to false.
        /// </summary>
        public bool AllowAckAndClearAll
        {
            get
            {
                return this.Configuration.AllowAckAndClearAll;
            }
            set
            {
                this.Configuration.AllowAckAndClearAll = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the list of event sent to event viewer should include
        /// events that require no action.
        /// </summary>
        public bool IncludeRequireNoAction
        {
            get
            {
                return this.Configuration.IncludeRequireNoAction;
            }
            set
            {
                this.Configuration.IncludeRequireNoAction = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the list of event sent to event viewer should include
        /// events that are pending acknowledge.
        /// </summary>
        public bool IncludePendingAck
        {
            get
            {
                return this.Configuration.IncludePendingAck;
            }
            set
            {
                this.Configuration.IncludePendingAck = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the list of event sent to event viewer should include
        /// events that are pending clear.
        /// </summary>
        public bool IncludePendingClear
        {
            get
            {
                return this.Configuration.IncludePendingClear;
            }
            set
            {
                this.Configuration.IncludePendingClear = value;
            }
        }

        private ConfigInfo Configuration
        {
            get
            {
                // The configuration is loaded lazily on first access. A null _configuration is
                // never exposed because LoadConfigInfo always leaves an instance in place.
                LoadConfigInfo();
                return _configuration;
            }
        }

        protected override void Validate()
        {
            if(Aggregate != null)
            {
                // The layout ID is taken from the first key value of the aggregate, so the
                // aggregate key is expected to be an ObjectIdentifier whose first value is an int.
                ApplicationLayoutID = (int)Aggregate.ObjectKey.Values[0];
            }
            
            AppServerValidationHelper.ValidateLocalOnlyObject(this);

            if (State == LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New)
            {
                // A new viewer gets exactly one ViewerLink. One is created only if the container
                // holds none, which avoids duplicates when Validate runs more than once.
                if (Container.Count(obj => obj.GetType() == typeof(ViewerLink)) == 0)
                {
                    IViewerLink container = ClientServerConnection.Instance.CreateObject(typeof(ViewerLink)) as IViewerLink;
                    if (container != null)
                    {
                        if(!string.IsNullOrEmpty(ViewerName))
                        {
                            container.Name = ViewerName;
                        }
                        else
                        {
                            // Without a name, the resource string for an event viewer is used as
                            // the link name.
                            container.Name = LanneDex.CrossFire.Common.Objects.Properties.Resources.EventViewer;
                        }

                        Container.Add(container);
                    }
                }
            }

            // The configuration must be written back to Filter last, so that changes made through
            // the Allow and Include properties are persisted.
            SaveConfigInfo();
        }

        /// <summary>
        /// This method is called by the object constructor to initialize all containers.  This method is not intended
        /// to be called by the consumer.
        /// </summary>
        /// <param name="loadContainer">
        /// If <see langword="true"/> all containers for the object are loaded, otherwise all containers remain empty.
        /// </param>
        protected override void Initialize(bool loadContainer)
        {
            if (loadContainer)
            {
                // An object that has not been saved has no key and so no links to load. The
                // configuration is still not loaded on this path.
                if (ObjectKey == null)
                {
                    return;
                }

                using (IDataServiceCollection viewerLinks = ClientServerConnection.Instance.FindCollection(typeof(ViewerLink),
                                                       "ViewerID=?",
                                                       new object[] { (ObjectKey.Values)[0] }) as IDataServiceCollection)
                {
                    foreach (IDataServiceObject obj in viewerLinks)
                    {
                        // Each link is added to this viewer's Container.
                        Container.Add(obj);
                    }
                }
            }

            // The configuration is parsed from Filter straight after loading, so later edits go to
            // the cached copy.
            LoadConfigInfo();
        }

        public override void CopyTo(IDataServiceObject newObject)
        {
            IEventViewer eventViewer = newObject as IEventViewer;
            if( eventViewer != null )
            {
                eventViewer.ApplicationLayoutID = this.ApplicationLayoutID;
                // Filter is copied before the flags. Copying the flags after it means the target's
                // own cached configuration holds these values even if it had already parsed its
                // Filter.
                eventViewer.Filter = this.Filter;
                eventViewer.Identifier = this.Identifier;
                eventViewer.ShowToolBar = this.ShowToolBar;
                eventViewer.FreezeTimeout = this.FreezeTimeout;
                eventViewer.AllowQuickActionOnAll = this.AllowQuickActionOnAll;
                eventViewer.AllowAckAndClear = this.AllowAckAndClear;
                eventViewer.AllowAckAndClearAll = this.AllowAckAndClearAll;
                eventViewer.AllowClearAll = this.AllowClearAll;
                eventViewer.IncludePendingAck = this.IncludePendingAck;
                eventViewer.IncludePendingClear = this.IncludePendingClear;
                eventViewer.IncludeRequireNoAction = this.IncludeRequireNoAction;
                eventViewer.ShowQuickActionButtons = this.ShowQuickActionButtons;
            }

            base.CopyTo(newObject);
        }

		protected override object[] ObjectAuditInfo( string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved )
		{
			if( messageType != "ObjectChanged" )
			{
				// The default auditing will only log changed events.
				return null;
			}

			// Without the list of changed properties, field-level detail is turned off instead of
			// failing.
			if( args == null )
			{
				// can't audit changes without the list of changes.
				enableFieldAudit = false;
			}

			if( enableFieldAudit && args != null && auditProperties != null )
			{
				// ID values in the changed properties are replaced by display names before the
				// base class builds the entry.
				LookupNameWithID.ConvertIdsToNames( this, ref args, enableFieldAudit, auditProperties );
			}

			object[] auditInfo = base.ObjectAuditInfo( messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved );

            // Use the ApplicationLayout as the parent
            if(ApplicationLayout == null)
            {
                return auditInfo;
            }

            // These slots re-parent the audit entry under the application layout. The layout's
            // partition is written to both slot 19 and slot 20.
            auditInfo[11] = typeof(ApplicationLayout).FullName;
            auditInfo[12] = ApplicationLayout.GUID;
            auditInfo[13] = ApplicationLayout.Name;
            auditInfo[19] = ApplicationLayout.PartitionID;
            auditInfo[14] = this.GetType().FullName;
            auditInfo[16] = ViewerName;
            auditInfo[20] = ApplicationLayout.PartitionID;
            auditInfo[15] = GUID;

            if (auditInfo[16] != null && ((string)auditInfo[16]).Length > 0)
            {
                // The message format is chosen by whether the viewer has a name: 1000100 when it
                // is named and 1000101 when it is not.
                auditInfo[5] = JournalFormatObjects.FormatId(messageType, 1000100);
            }
            else
            {
                auditInfo[5] = JournalFormatObjects.FormatId(messageType, 1000101);
            }
            return auditInfo;
		}

        private void LoadConfigInfo()
        {
            // Filter is parsed only when it is non-empty and nothing is cached. Filter XML that
            // does not hold a ConfigInfo makes ReadObject throw.
            if (_configuration == null && !string.IsNullOrEmpty(Filter))
            {
                // Parse configuration from the view filter property.
                StringReader stringReader = new StringReader(Filter);
                XmlReader xmlReader = XmlReader.Create(stringReader);
                DataContractSerializer serializer = new DataContractSerializer(typeof(ConfigInfo));
                _configuration = serializer.ReadObject(xmlReader) as ConfigInfo;
            }

            if (_configuration == null)
            {
                // An empty Filter, or a read that yields null, falls back to the defaults set by
                // the constructor.
                _configuration = new ConfigInfo();
            }
        }

        private void SaveConfigInfo()
        {
            // If the configuration was never loaded, Filter is left untouched.
            if (_configuration != null)
            {
                // Save configuration into the view filter property.
                StringWriter stringWriter = new StringWriter();
                XmlWriter xmlWriter = XmlWriter.Create(stringWriter);
                DataContractSerializer serializer = new DataContractSerializer(typeof(ConfigInfo));
                serializer.WriteObject(xmlWriter, _configuration);
                // The writer has to be closed before ToString, or buffered XML may be missing from
                // the string.
                xmlWriter.Close();
                Filter = stringWriter.ToString();
            }
        }
    }
}
