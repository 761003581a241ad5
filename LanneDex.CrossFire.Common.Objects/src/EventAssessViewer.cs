/*
 * Keeps an event-assessment viewer's settings, a builder type and a parameter set, as DataContract
 * XML inside the inherited Filter string. The private Configuration property parses Filter into a
 * cached ConfigInfo on first use, or creates an empty one if Filter is blank. The public
 * builder-type and parameter properties read and write that cached object. Assigning Filter drops
 * the cache. Validate writes the cache back into Filter after making sure a modified viewer holds
 * a ViewerLink. Initialize loads the existing links for this viewer and then fills the cache.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Runtime.Serialization;
using System.IO;
using System.Xml;
using LanneDex.CrossFire.Common.Core;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;

namespace LanneDex.CrossFire.Common.Objects
{
    [Guid("AD89CD45-0F1E-400d-807E-C006914EA6A6")]
    [ClassDescription(typeof(EventAssessViewer), "EventAssessViewerDescription")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class EventAssessViewer : ActivityViewer, IEventAssessViewer
    {
        /// <summary>
        /// Cached parsed form of Filter; null means not yet parsed or cleared by a Filter
        /// assignment.
        /// </summary>
        [DataMember]
        private ConfigInfo _configuration;

        public IXFEvent EventObject { get; set; }

        [ConfigurableAttribute((ConfigurableParams)eDataType.Int32 | ConfigurableParams.Required)]
        public int EventID
        {
            get 
            {
                // A missing entry returns Int32.MinValue rather than 0, so an unset ID can be told
                // apart from zero.
                object val = this["EventID"];
                if (val == null)
                {
                    return Int32.MinValue;
                }
                else
                {
                    // The unboxing cast needs a boxed int in the store; any other stored type
                    // throws InvalidCastException.
                    return (int)val;
                }
            }
            set
            {
                this["EventID"] = value;
            }
        }

        public Type EventAssessBuilderType
        {
            get
            {
                return this.Configuration.BuilderType;
            }
            set
            {
                // Changes only the cached ConfigInfo; Filter is not rewritten until SaveConfigInfo
                // runs in Validate.
                this.Configuration.BuilderType = value;
            }
        }

        public EventAssessParameters Parametrs
        {
            get
            {
                return this.Configuration.Parameters;
            }
            set
            {
                this.Configuration.Parameters = value;
            }
        }

        private ConfigInfo Configuration
        {
            get
            {
                // Never returns null, because LoadConfigInfo falls back to a new ConfigInfo.
                LoadConfigInfo();
                return this._configuration;
            }
        }

        private void LoadConfigInfo()
        {
            if(this._configuration == null)
            {
                if (!String.IsNullOrEmpty(this.Filter))
                {
                    StringReader rdr = new StringReader(this.Filter);
                    XmlReader xrdr = XmlReader.Create(rdr);
                    DataContractSerializer dataSerializer = new DataContractSerializer(typeof(ConfigInfo));
                    // If the deserialized object is not a ConfigInfo, `as` yields null and the
                    // check below supplies an empty one.
                    this._configuration = dataSerializer.ReadObject(xrdr) as ConfigInfo;
                }
            }
            if (this._configuration == null)
            {
                this._configuration = new ConfigInfo();
            }
        }

        private void SaveConfigInfo()
        {
            // If the cache was never loaded, there is nothing to write and Filter is left as it
            // is.
            if (this._configuration != null )
            {
                StringWriter wr = new StringWriter();
                XmlWriter xwr = XmlWriter.Create(wr);
                DataContractSerializer dataSerializer = new DataContractSerializer(typeof(ConfigInfo));
                dataSerializer.WriteObject(xwr, this._configuration);
                // Closing flushes the XmlWriter so the StringWriter holds the whole document
                // before it is read.
                xwr.Close();
                // This goes through the overridden setter, which clears _configuration, so the
                // next access re-parses the XML just written.
                this.Filter = wr.ToString();
            }
        }

        public override string Filter
        {
            get
            {
                return base.Filter;
            }
            set
            {
                base.Filter = value;
                // Clearing the cache makes the next Configuration read parse the new text instead
                // of returning stale settings.
                this._configuration = null;
            }
        }

        protected override void Validate()
        {
            // Takes the layout ID from the first key value of Aggregate; the cast assumes that
            // value is an Int32.
            ApplicationLayoutID = (Int32)(Aggregate.ObjectKey).Values[0];

            AppServerValidationHelper.ValidateLocalOnlyObject(this);

            if (State == ObjectState.Modified)
            {
                // The check uses exact type equality, so subclasses of ViewerLink are not counted
                // and a default link is still added.
                if (this.Container.Count(obj => obj.GetType() == typeof(ViewerLink)) == 0)
                {
                    IViewerLink viewerLink = ClientServerConnection.Instance.CreateObject(typeof(ViewerLink)) as IViewerLink;
                    if (viewerLink != null)
                    {
                        if (!String.IsNullOrEmpty(ViewerName))
                        {
                            viewerLink.Name = ViewerName;
                        }
                        else
                        {
                            // The resource text becomes the link name only when ViewerName is null
                            // or empty.
                            viewerLink.Name = Properties.Resources.ActivityViewer;
                        }
                        this.Container.Add(viewerLink);
                    }
                }
            }
            // Runs last and for every state, so builder or parameter edits reach Filter before the
            // object is stored.
            SaveConfigInfo();
        }

        protected override void Initialize(bool loadContainer)
        {
            if (loadContainer)
            {
                // An object with no key has no links to find, and this early return also skips
                // LoadConfigInfo.
                if (this.ObjectKey == null)
                    return;

                IDataServiceCollection linkCollection =
                    ClientServerConnection.Instance.FindCollection(typeof(ViewerLink),
                    "ViewerID=?",
                    new object[] { this.ObjectKey.Values[0] }) as IDataServiceCollection;

                // Adds every ViewerLink whose ViewerID equals this viewer's first key value.
                foreach (IDataServiceObject obj in linkCollection)
                {
                    this.Container.Add(obj);
                }
                linkCollection.Dispose();
            }
            LoadConfigInfo();
        }

        public override void CopyTo(IDataServiceObject newObject)
        {
            EventAssessViewer newViewer = newObject as EventAssessViewer;

            if (newViewer != null)
            {
                newViewer.ApplicationLayoutID = this.ApplicationLayoutID;
                // The target's setter clears its cache, so it re-parses the copied text; edits
                // held only in this viewer's cache are not copied.
                newViewer.Filter = this.Filter;
                newViewer.Identifier = this.Identifier;
                newViewer.ShowToolBar = this.ShowToolBar;
                newViewer.FreezeTimeout = this.FreezeTimeout;
            }

            base.CopyTo(newObject);
        }

        [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects.EventAssess")]
        class ConfigInfo : ICloneable
        {
            [DataMember]
            public string BuilderTypeName { get; set; }
            [DataMember]
            private EventAssessParameters _parameters;
            public EventAssessParameters Parameters
            {
                get
                {
                    return this._parameters;
                }
                set
                {
                    this._parameters = value;
                }
            }

            public Type BuilderType
            {
                get
                {
                    Type builderType = null;
                    if (!String.IsNullOrEmpty(this.BuilderTypeName))
                    {
                        // Resolves the stored name through TypeManager; an empty name yields null
                        // without a lookup.
                        builderType = TypeManager.Instance[this.BuilderTypeName];
                    }
                    return builderType;
                }
                set
                {
                    // Null is stored as an empty string, which the getter turns back into null.
                    this.BuilderTypeName = value != null ? value.FullName : "";
                }
            }

            public Object Clone()
            {
                // A shallow copy: the clone and the original share the same EventAssessParameters
                // instance.
                return this.MemberwiseClone();
            }
        }
    }
}
