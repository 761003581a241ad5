using System;
using System.Collections;
using System.Data;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Shared;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;


namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Activity viewer owned by an application layout; on first save it gets a ViewerLink that
    /// carries its display name.
    /// </summary>
    [Guid("fe129358-036b-452c-9eca-c5fbbc421e2b")]
    [ClassDescription(typeof(ActivityViewer), "ActivityViewerDescription")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [PredefinedIdImportHelper]
    public class ActivityViewer : BaseViewer, IActivityViewer
    {
      
        private IApplicationLayout _applicationLayout;
        /// <summary>
        /// Indicate if the filter toolbar should be disignplaed
        /// </summary>
        [PersistentProperty("DisplayToolbar", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = true)]
        [ToolTipText(typeof(ActivityViewer), "ActivityViewerShowToolBarToolTipText")]
        public virtual bool ShowToolBar
        {
            get
            {
                // A missing value reads as false here, even though the persisted column declares a
                // default of true.
                object value = this["ShowToolBar"];
                return (value != null ? (bool)value : false);
            }
            set { this["ShowToolBar"] = value; }
        }

       
        /// <summary>
        /// Gets and sets the associated ApplicationLayout object.
        /// </summary>
        public IApplicationLayout ApplicationLayout
        {
            get
            {
                if (_applicationLayout != null)
                    return _applicationLayout;

                // int.MinValue marks an unset layout ID, so no lookup is attempted and null is
                // returned.
                if (ApplicationLayoutID == int.MinValue)
                    return null;

                ObjectKey key = new ObjectKey(typeof(ApplicationLayout),
                    ApplicationLayoutID);
                // Only a layout set through the setter is cached; an ID-based lookup runs again on
                // every read.
                return (ClientServerConnection.Instance.FindObject(key, true) as IApplicationLayout);
            }
            set { _applicationLayout = value; }
        }

        /// <summary>
        /// Gets and sets the name of this viewer.
        /// </summary>
        [PropertyCacheEnabled("ObjectID")]
		[UserSelectable(UserSelectableParams.False)]
		[Configurable(ConfigurableParams.TableViewer, false, true)]
		[Configurable(ConfigurableParams.ListViewer, false, true)]
        public string ViewerName
        {
            get
            {
                // A name set locally wins over the stored link, so a new viewer can report its
                // name before any ViewerLink exists.
                if (!string.IsNullOrEmpty(_viewerName))
                    return _viewerName;

                // The link is matched on both ID and full type name, so a viewer of another type
                // with the same ID is not picked up.
                ViewerLink viewerLink = ClientServerConnection.Instance.FindObject(typeof(ViewerLink),
                    "ViewerId=? and ViewerType=?", new object[] { ObjectID, GetType().FullName }) as ViewerLink;
                if (viewerLink != null)
                    return viewerLink.Name;

                return null;
            }
            set
            {
                _viewerName = value;
                this["ViewerName"] = value;
            }
        }

      
        private string _viewerName;

        #region Persistence Events
        /// <summary>
        /// Implements validation rules specific for the viewer object.
        /// </summary>
        protected override void Validate()
        {
            // The layout ID is always taken from the aggregate's key before the other checks, so
            // an ID set by hand is overwritten on save.
            ApplicationLayoutID = (int)Aggregate.ObjectKey.Values[0];

            AppServerValidationHelper.ValidateLocalOnlyObject(this);

            if (State == ObjectState.New)
            {
                // Only a new viewer with no ViewerLink in its container gets one, so validating
                // twice does not add a duplicate link.
                if (Container.Count(obj => obj.GetType() == typeof(ViewerLink)) == 0)
                {
                    IViewerLink viewerLink = ClientServerConnection.Instance.CreateObject(typeof(ViewerLink)) as IViewerLink;
                    if (viewerLink != null)
                    {
						// With no name given, the link falls back to the localized default
						// resource name.
						if (!string.IsNullOrEmpty(ViewerName))
						    viewerLink.Name = ViewerName;
						else
                            viewerLink.Name = Properties.Resources.ActivityViewer;
                        Container.Add(viewerLink);
                    }
                }
            }
        }

        /// <summary>
        /// Initialize this object after loaded from the database.
        /// </summary>
        /// <param name="loadContainer">True if loades the container object</param>
        protected override void Initialize(bool loadContainer)
        {
            if (loadContainer)
            {
                // An object not yet keyed has no links to load.
                if (ObjectKey == null)
                    return;

                using (IDataServiceCollection links = ClientServerConnection.Instance.FindCollection(typeof(ViewerLink), "ViewerID=?", new object[] { ObjectKey.Values[0] }) as IDataServiceCollection)
                {
                    foreach (var link in links)
                    {
                        // Each loaded link is added to this viewer's container so the viewer and its
                        // links share one aggregate.
                        Container.Add(link);
                    }
                }
            }
        }
        #endregion

        #region Copy
        /// <summary>
        /// Copies all properties of this object into newObject.
        /// </summary>
        /// <param name="newObject">The target object who will get all properties set from this object.</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            IActivityViewer av = newObject as IActivityViewer;
            if (av != null)
            {
                // The viewer name is not copied; the copy gets its name from its own ViewerLink or
                // from the default resource name on first save.
                av.ApplicationLayoutID = ApplicationLayoutID;
                av.Filter = Filter;
                av.Identifier = Identifier;
                av.ShowToolBar = ShowToolBar;
                av.FreezeTimeout = FreezeTimeout;
            }
            base.CopyTo(newObject);
        }
        #endregion

        #region Auditing

        /// <summary>
        /// Gets the raw audit information for this object.
        /// </summary>
        /// <param name="messageType">Type of the message type which is interested.</param>
        /// <param name="args">Arguments which indicate what property has been changed if the message type indicate the current object has been changed.</param>
        /// <param name="noAuditDetailList">The information of which properties needs to be audit.</param>
        /// <param name="auditProperties">The information of the properties which needs to be translated into the name.</param>
        /// <param name="enableFieldAudit">The messge should be audited based on the defined fields or not.</param>
        /// <param name="enableNoDetailAudit">The messge should be audited based on the NoAuditDetailType value or not.</param>
        /// <param name="reserved">The extention reference for future.</param>
        /// <returns>An object array which contains all audit information of this object.</returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Only change messages are audited for this type; any other message type yields no
            // audit record.
            if (messageType != JournalMessageType.ObjectChanged)
                return null;

            if (args == null)
                enableFieldAudit = false;

            //Translating the ...ID property into name. This property will be shown in its related nested object
            if (enableFieldAudit && args != null && auditProperties != null)
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);

            object[] extraInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

            // Without a resolvable layout the base info is returned with no layout or viewer
            // fields filled in.
            if (ApplicationLayout == null)
                return extraInfo;

            // Fill in layout properties.
            extraInfo[11] = typeof(ApplicationLayout).FullName;
            // Slots 11 to 13 describe the owning layout and slots 14 to 16 the viewer; slots 19
            // and 20 both carry the layout's partition.
            extraInfo[12] = ApplicationLayout.GUID;
            extraInfo[13] = ApplicationLayout.Name;
            extraInfo[19] = ApplicationLayout.PartitionID;

            extraInfo[14] = GetType().FullName;
            extraInfo[16] = ViewerName;
            extraInfo[20] = ApplicationLayout.PartitionID;
            extraInfo[15] = GUID;
            // The event ID depends on whether the viewer has a non-empty name, so named and
            // unnamed viewers are journaled as different events.
            if (extraInfo[16] != null && ((string)extraInfo[16]).Length > 0)
            {
                // Named viewer
                extraInfo[5] = JournalFormatObjects.FormatId(messageType, JournalMessageID.EntityReferenceChangedMessageType_1000100);
            }
            else
            {
                // unnamed viewer
                extraInfo[5] = JournalFormatObjects.FormatId(messageType, JournalMessageID.EntityReferenceChangedMessageType_1000101);
            }

            return extraInfo;
        }
        #endregion
    }
}
