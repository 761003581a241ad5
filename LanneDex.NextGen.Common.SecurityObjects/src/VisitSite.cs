/*
 * Represents a visit site as a persistent data-service object. Its scalar properties read and
 * write named columns through the object's indexer, and each getter returns a fixed default when
 * the column is null. ObjectKey properties wrap the lookup ids, so selection controls can read and
 * write them as keys. The child objects live in the aggregate Container: host pairs,
 * visit-template pairs, document pairs and documents, images, and two custom field lists.
 * Initialize and LoadContainer fill the Container, the list setters match it against new values by
 * adding entries or setting MarkForDeletion, and Validate enforces duplicate and size limits on
 * what is left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using CCUREIDBadgeData;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <inheritdoc cref="IVisitSite"/>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [Guid("ecc3da64-0941-4c2a-9dd4-88cb55f31ed8")]
    [PersistentClass("VisitSite")]
    [DefaultSelectionColumns("Logo,Name,Description")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(Personnel), "VisitorTemplateKey", "VisitorTemplateID", "ObjectID", "Name")]
    [LookUpID(typeof(Partition), "DefaultVisitorPartitionKey", "DefaultVisitorPartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(Images), "ImageKey", "ImageID", "ObjectID", "Name")]
    [VisitSiteFetcherOptions]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.VisitSiteVisitTemplatePair", "ObjectID", "VisitSiteID", ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.VisitSiteVisitorFieldList", "ClassType,ObjectID", "OwnerType,OwnerID", ChildCollectionAccess.Read | ChildCollectionAccess.All, ChildOrder = 2)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.VisitSiteHostPair", "ObjectID", "VisitSiteID", ChildOrder = 3)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.VisitSiteHostView", "ObjectID", "VisitSiteID", ChildCollectionAccess.Read, ChildOrder = 4)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.VisitSiteDocument", "ObjectID", "EventID", ChildOrder = 5)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.VisitSiteDocumentPair", "ObjectID", "VisitSiteID", ChildOrder = 6)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Images", "ClassType,ObjectID", "ParentClassType,ParentID", ChildOrder = 7)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.VisitSiteVisitUDFFieldList", "ClassType,ObjectID", "OwnerType,OwnerID", ChildCollectionAccess.Read | ChildCollectionAccess.All, ChildOrder = 8)]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.Enterprise, ExistOnMAS = false, IsGroupable = false)]
    [LookUpID(typeof(BadgeLayout), "StickerLayoutKey", "StickerLayoutID", "ObjectID", "Name")]
    [UserSelectable(UserSelectableParams.False)]
    [ClassDescription(typeof(VisitSite), "VisitSiteDescription")]
    public class VisitSite : DataServiceObject, IVisitSite
    {
        // Filled on the first read of DefaultVisitorProperties and then shared by every VisitSite
        // instance in the process.
        private static PropertyGroup _defaultVisitorProperties;
        // Returned as is by HiddenVisitorProperties, so callers get this same array rather than a
        // copy.
        private static readonly string[] _hiddenVisitorPorperties = { "Name", "PartitionKey",
                                                                  "PersonnelType", "Operator"};
        // Default visitor field list given to each new VisitSiteVisitorFieldList, owned by the
        // Personnel type: LastName and FirstName are mandatory and EmailAddress is optional.
        public static PropertyGroup DefaultVisitorProperties
        {
            get
            {
                // The group is built once, and every later read returns the same PropertyGroup
                // instance, so any change made to it is seen by later callers.
                if (_defaultVisitorProperties == null)
                {
                    var lPropGroup = new PropertyGroup { OwnerType = typeof(Personnel).FullName };
                    lPropGroup.Properties.Add(new PropertyGroup.PropertyRef() { FieldName = "LastName", IsMandatory = true });
                    lPropGroup.Properties.Add(new PropertyGroup.PropertyRef() { FieldName = "FirstName", IsMandatory = true });
                    lPropGroup.Properties.Add(new PropertyGroup.PropertyRef() { FieldName = "EmailAddress"});
                    _defaultVisitorProperties = lPropGroup;
                }
                return _defaultVisitorProperties;
            }
        }
        public static IEnumerable<string> HiddenVisitorProperties
        {
            get
            {
                return _hiddenVisitorPorperties;
            }
        }

        // Key view over PartitionID. Any PartitionID below 1, including the int.MinValue returned
        // for a null column, reads as a Partition key with value 0. The setter falls back to the
        // application server's default partition id when the key, its Values or its first value is
        // null. Otherwise the first value is unboxed by cast, so it must be a boxed int.
        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof(VisitSite), "PartitionToolTipText")]
        [UserSelectable(UserSelectableParams.EmbedScope)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [Configurable(ConfigurableParams.EnforceSchemaVersion | ConfigurableParams.EnforcePartition)]
        public ObjectKey PartitionKey
        {
            get
            {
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
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;

                    return;
                }

                PartitionID = (int)value.Values[0];
            }
        }
        // Key view over VisitorTemplateID, and both branches of the getter mark the key as a
        // template. A null key sets -32768, which the VisitorTemplateID setter stores as null
        // because it is not positive. Reading it back then gives 0 and a Personnel key with value
        // 0.
        [PropertyCacheEnabled("VisitorTemplateID")]
        [ToolTipText(typeof(VisitSite), "VisitorTemplateKeyToolTipText")]
        [UserSelectable()]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        public ObjectKey VisitorTemplateKey
        {
            get
            {
                ObjectKey key;
                if (VisitorTemplateID < 1)
                    key = new ObjectKey(typeof(Personnel), 0);
                else
                    key = new ObjectKey(typeof(Personnel), VisitorTemplateID);

                key.Template = true;
                return key;
            }
            set
            {
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    VisitorTemplateID = -32768;

                    return;
                }

                VisitorTemplateID = (int)value.Values[0];
            }
        }

        // Key view over DefaultVisitorPartitionID. Unlike PartitionKey, a null key does not fall
        // back to a server default. It sets 0, which the id setter turns into a null column.
        [PropertyCacheEnabled("DefaultVisitorPartitionID")]
        [ToolTipText(typeof(VisitSite), "DefaultVisitorPartitionKeyToolTipText")]
        [UserSelectable()]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        public ObjectKey DefaultVisitorPartitionKey
        {
            get
            {
                if (DefaultVisitorPartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }

                return new ObjectKey(typeof(Partition), DefaultVisitorPartitionID);
            }
            set
            {
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    DefaultVisitorPartitionID = 0;

                    return;
                }

                DefaultVisitorPartitionID = (int)value.Values[0];
            }
        }

        // Key view over StickerLayoutID as a BadgeLayout key. A null key sets -32768, which the
        // StickerLayoutID setter stores as null, and a null column reads back as a key with value
        // 0.
        [PropertyCacheEnabled("StickerLayouID")]
        [ToolTipText(typeof(VisitSite), "StickerLayoutKeyToolTipText")]
        [UserSelectable()]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        public ObjectKey StickerLayoutKey
        {
            get
            {
                ObjectKey key;
                if (StickerLayoutID < 1)
                    key = new ObjectKey(typeof(BadgeLayout), 0);
                else
                    key = new ObjectKey(typeof(BadgeLayout), StickerLayoutID);

                return key;
            }
            set
            {
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    StickerLayoutID = -32768;

                    return;
                }

                StickerLayoutID = (int)value.Values[0];
            }
        }

        // Each access first runs LoadVisitorFieldList so a list object exists in Container. It
        // then reads or writes the PropertyGroup through the first VisitSiteVisitorFieldList found
        // there.
        public PropertyGroup VisitorFieldList
        {
            get
            {
                LoadVisitorFieldList();
                return GetVisitorFieldList().GetFieldList<PropertyGroup>();
            }
            set
            {
                LoadVisitorFieldList();
                GetVisitorFieldList().SetFieldList(value);
            }
        }

        // Read-only text form of VisitorFieldList, built by GetReportRepresentation. Reading it
        // runs the same load as the list property.
        [UserSelectable(UserSelectableParams.EmbedScope)]
        [PropertyCacheEnabled("ObjectID")]
        [Configurable(ConfigurableParams.EnforceFederatedObject)]
        public string VisitorFieldListText
        {
            get
            {
                return VisitorFieldList.GetReportRepresentation();
            }
        }

        // Returns the first VisitSiteVisitorFieldList in Container, or null when none has been
        // loaded or created yet.
        private VisitSiteVisitorFieldList GetVisitorFieldList()
        {
            return Container.OfType<VisitSiteVisitorFieldList>().FirstOrDefault();
        }
        // Same lookup as GetVisitUDFFieldList: the first VisitSiteVisitUDFFieldList in Container,
        // or null.
        private VisitSiteVisitUDFFieldList GetVisitorUDFFieldList()
        {
            return Container.OfType<VisitSiteVisitUDFFieldList>().FirstOrDefault();
        }

        // Host pairs whose IsExclusion flag is false. The setter matches them against the new keys
        // through ApplyHostListChanges.
        public IEnumerable<ObjectKey> CustomHostList
        {
            get { return GetHostList(false); }
            set { ApplyHostListChanges(value, false); }
        }

        // Uses the same VisitSiteHostPair child type as CustomHostList, with IsExclusion set to
        // true. Only that flag tells the two lists apart inside Container.
        public IEnumerable<ObjectKey> HostExclusionList
        {
            get { return GetHostList(true); }
            set { ApplyHostListChanges(value, true); }
        }

        public IEnumerable<ObjectKey> VisitTemplates
        {
            get
            {
                // Returns a new list of keys taken from every VisitSiteVisitTemplatePair in
                // Container, including pairs already marked for deletion.
                return Container.OfType<VisitSiteVisitTemplatePair>().Select(dataObj => dataObj.VisitTemplateKey).ToList();
            }
            set
            {
                // The current keys are read once into a list, and Except is then enumerated by the
                // loop below. value is enumerated there and again in the second loop, so it must
                // be non-null and re-enumerable. Example: current {A,B} and new {B,C}: A is marked
                // for deletion, B is found and kept, and C is created.
                var visitsToRemove = VisitTemplates.Except(value);
                foreach (var visit in visitsToRemove)
                {
                    GetVisitTemplatePair(visit).MarkForDeletion = true;
                }

                foreach (var visit in value)
                {
                    var pair = GetVisitTemplatePair(visit);
                    if (pair == null)
                    {
                        // New pairs come from CreateObject on the connection and are added to
                        // Container right away. Later lookups in this loop find them, so a key
                        // repeated in value maps to one pair.
                        pair = ClientServerConnection.Instance.CreateObject(typeof(VisitSiteVisitTemplatePair)) as VisitSiteVisitTemplatePair;
                        Container.Add(pair);
                    }

                    // The key and the deletion flag are reset on pairs that were found as well.
                    // This revives a pair marked for deletion earlier.
                    pair.VisitTemplateKey = visit;
                    pair.MarkForDeletion = false;
                }
            }
        }

        // Covers every IDocumentOwnerPair in Container, both VisitSiteDocumentPair and
        // VisitSiteDocument, including entries marked for deletion.
        public IEnumerable<IDocumentOwnerPair> Documents
        {
            get { return Container.OfType<IDocumentOwnerPair>().ToList(); }
            set
            {
                // The setter first marks every current entry for deletion and then revives those
                // matched below. A null or empty value therefore leaves all of them marked.
                foreach (var doc in Documents)
                {
                    doc.MarkForDeletion = true;
                }
                if (value != null)
                {
                    // OfType skips incoming items that are not IDocumentOwnerPair.
                    foreach (var newDoc in value.OfType<IDocumentOwnerPair>())
                    {
                        // Matches by DocumentKey against any IDocumentOwnerPair in Container,
                        // whatever its concrete type.
                        var docToUpdate = GetVisitSiteDocument(newDoc.DocumentKey);
                        if (docToUpdate == null)
                        {
                            // A missing entry is created with the same concrete type as the
                            // incoming item, so pairs stay pairs and documents stay documents.
                            docToUpdate = ClientServerConnection.Instance.CreateObject(newDoc.GetType()) as IDocumentOwnerPair;
                            Container.Add(docToUpdate);
                        }

                        docToUpdate.MarkForDeletion = false;
                        // A pair carries only the document key. A VisitSiteDocument instead
                        // receives the incoming item's data through its CopyTo.
                        if (docToUpdate is VisitSiteDocumentPair)
                        {
                            docToUpdate.DocumentKey = newDoc.DocumentKey;
                        }
                        else if (docToUpdate is VisitSiteDocument)
                        {
                            newDoc.CopyTo(docToUpdate);
                        }
                    }
                }
            }
        }

        // Images object behind Logo. It is set by the first lookup that finds one and reused for
        // the rest of this instance's life.
        private Images _imageLogo;
        // Read-only thumbnail of the site's logo image. When ImageID is positive the image is
        // found by that id. Otherwise the lookup finds the Images object whose ParentClassType and
        // ParentID point at this site. When nothing is found the cache stays null, null is
        // returned, and the next read repeats the lookup.
        [PropertyCacheEnabled("ObjectID,ImageID")]
        [UserSelectable(UserSelectableParams.EmbedScope)]
        [ToolTipText(typeof(VisitSite), "VisitSiteLogoToolTipText")]
        [Configurable(ConfigurableParams.EnforceSchemaVersion)]
        [DynamicView(typeof(VisitSite), DynamicViewColumnType.List)]
        public byte[] Logo
        {
            get
            {
                if (_imageLogo == null)
                {
                    if (ImageID > 0)
                    {
                        _imageLogo = DataUtilities.Downcast<Images>(ClientServerConnection.Instance.FindObject(typeof(Images), ImageID, false));
                    }
                    else
                    {
                        _imageLogo = DataUtilities.Downcast<Images>(ClientServerConnection.Instance.FindObject(typeof(Images), "ParentClassType=? and ParentID=?", new object[] { GetType().FullName, ObjectID }, false));
                    }
                }

                if (_imageLogo == null)
                {
                    return null;
                }

                return _imageLogo.Thumbnail;
            }
        }

        // Keys of all host pairs in Container with the given exclusion flag, including pairs
        // already marked for deletion. The result is a new list each time.
        private IEnumerable<ObjectKey> GetHostList(bool isExlusion)
        {
            return Container.OfType<VisitSiteHostPair>().Where(dataObj => dataObj.IsExclusion == isExlusion).Select(dataObj => dataObj.ItemKey).ToList();
        }

        // Applies a target key set to one of the two host lists, chosen by isExclusion. Example:
        // current {A,B} and new {B,C}: A is marked for deletion, B is kept, and C gets a new pair
        // with the flag set.
        private void ApplyHostListChanges(IEnumerable<ObjectKey> newValues, bool isExclusion)
        {
            // Reads the current keys through the public getter, and ToArray takes a snapshot
            // before any flags change.
            var currentValues = isExclusion ? HostExclusionList : CustomHostList;
            // remove deleted items
            foreach (var objKey in currentValues.ToArray<ObjectKey>())
            {
                // newValues is searched once for every current key, so it must be non-null and
                // re-enumerable.
                if (!newValues.Contains(objKey))
                {
                    GetHostPair(objKey, isExclusion).MarkForDeletion = true;
                }
            }

            // insert/keep new items
            foreach (var key in newValues)
            {
                // The lookup uses both the key and the flag, so one key can appear in both lists
                // as two separate pairs.
                var pair = GetHostPair(key, isExclusion);
                if (pair == null)
                {
                    pair = ClientServerConnection.Instance.CreateObject(typeof(VisitSiteHostPair)) as VisitSiteHostPair;
                    pair.ItemKey = key;
                    pair.IsExclusion = isExclusion;
                    Container.Add(pair);
                }
                else if (pair.MarkForDeletion)
                {
                    pair.MarkForDeletion = false;
                }
            }
        }

        // Returns the first host pair whose ItemKey equals the key and whose flag matches, or
        // null.
        private VisitSiteHostPair GetHostPair(ObjectKey objKey, bool isExlusion)
        {
            return Container.OfType<VisitSiteHostPair>().FirstOrDefault(item => item.ItemKey.Equals(objKey) && item.IsExclusion == isExlusion);
        }

        // Returns the first visit-template pair whose key equals the given key, or null.
        private VisitSiteVisitTemplatePair GetVisitTemplatePair(ObjectKey objKey)
        {
            return Container.OfType<VisitSiteVisitTemplatePair>().FirstOrDefault(item => item.VisitTemplateKey.Equals(objKey));
        }

        // Returns the first document pair or document whose DocumentKey equals the key, or null.
        private IDocumentOwnerPair GetVisitSiteDocument(ObjectKey objKey)
        {
            return Container.OfType<IDocumentOwnerPair>().FirstOrDefault(item => item.DocumentKey.Equals(objKey));
        }

        // newObject must implement IVisitSite, since its State is read straight after the cast.
        // The lists are passed to the target's own setters, so the target builds its own child
        // entries in its Container.
        public override void CopyTo(IDataServiceObject newObject)
        {
            IVisitSite site = newObject as IVisitSite;

            // The listed values are copied only into a target in New state. For any other target
            // only base.CopyTo runs.
            if (site.State == ObjectState.New)
            {
                site.Description = Description;
                site.CustomHostList = CustomHostList;
                site.DefaultVisitorPartitionID = DefaultVisitorPartitionID;
                site.HostExclusionList = HostExclusionList;
                site.HostingMode = HostingMode;
                site.ImageID = ImageID;
                site.VisitorFieldList = VisitorFieldList;
                site.VisitorTemplateID = VisitorTemplateID;
                site.VisitTemplates = VisitTemplates;
                site.Documents = Documents;
                site.VisitUDFFieldList = VisitUDFFieldList;
            }

            base.CopyTo(newObject);
        }

        // base.Initialize runs first. The default field lists for new objects are then added
        // before LoadContainer, so their loaded flags are already set and LoadContainer does not
        // query for them.
        protected override void Initialize(bool loadAggregateCollection)
        {
            base.Initialize(loadAggregateCollection);

            // A new site starts with HostingMode Both, while a null column would read as
            // Automatic. It also gets the default visitor and UDF field lists.
            if (State == ObjectState.New)
            {
                HostingMode = VisitSiteHostingMode.Both;
                InitializeVisitorFieldList();
                InitializeVisitUDFFieldList();
            }

            if (loadAggregateCollection)
            {
                LoadContainer();
            }
        }

        // Creates a visitor field list through the connection and fills it with
        // DefaultVisitorProperties. It then adds the list to Container and sets the flag, so
        // LoadVisitorFieldList will not query storage.
        private void InitializeVisitorFieldList()
        {
            var lList = ClientServerConnection.Instance.CreateObject(typeof(VisitSiteVisitorFieldList)) as ICustomFieldList;
            lList.SetFieldList(DefaultVisitorProperties);
            Container.Add(lList);
            visitorFieldListLoaded = true;
        }

        // Marked DataMember so a serialized copy keeps the flag. A copy that has already loaded
        // its children does not add them to Container a second time.
        [DataMember]
        private bool _containerLoaded;
        // Loads all child collections for this site into Container once per instance.
        private void LoadContainer()
        {
            // With ObjectID 0 there is nothing to query, and the flag stays false so a later call
            // can still load.
            if (ObjectID == 0)
            {
                return;
            }

            if (!_containerLoaded)
            {
                var query = "VisitSiteID = ?";
                object[] queryParams = new object[] { ObjectID };
                // Each returned collection is copied into Container with ToArray and disposed when
                // its using block ends.
                using (var pairs = ClientServerConnection.Instance.FindCollection(typeof(VisitSiteDocumentPair), query, queryParams) as IDataServiceCollection)
                {
                    Container.AddRange(pairs.ToArray());
                }

                using (var hosts = ClientServerConnection.Instance.FindCollection(typeof(VisitSiteHostPair), query, queryParams) as IDataServiceCollection)
                {
                    Container.AddRange(hosts.ToArray());
                }

                using (var visits = ClientServerConnection.Instance.FindCollection(typeof(VisitSiteVisitTemplatePair), query, queryParams) as IDataServiceCollection)
                {
                    Container.AddRange(visits.ToArray());
                }

                // VisitSiteDocument rows are keyed by EventID but take the same ObjectID
                // parameter.
                query = "EventID = ?";
                using (var docs = ClientServerConnection.Instance.FindCollection(typeof(VisitSiteDocument), query, queryParams) as IDataServiceCollection)
                {
                    Container.AddRange(docs.ToArray());
                }

                // Images are found by owner class name and id, the same pattern that Logo uses
                // when ImageID is not positive.
                query = "ParentClassType=? and ParentID=?";
                queryParams = new object[] { GetType().FullName, ObjectID };
                using (var images = ClientServerConnection.Instance.FindCollection(typeof(Images), query, queryParams) as IDataServiceCollection)
                {
                    Container.AddRange(images.ToArray());
                }

                // The field lists load last, and each checks its own flag, so lists created by
                // Initialize are not queried again.
                LoadVisitorFieldList();
                LoadVisitUDFFieldList();

                _containerLoaded = true;
            }
        }

        // Queries storage for this site's visitor field list unless the flag says it is already
        // present. If no list was found, it creates the default one.
        private void LoadVisitorFieldList()
        {
            if (ObjectID == 0)
            {
                return;
            }

            if (!visitorFieldListLoaded)
            {
                ClientServerConnection lConnection = ClientServerConnection.Instance;
                string lQuery = "OwnerID = ? and OwnerType = ?";
                object[] lQueryParams = new object[] { ObjectID, GetType().FullName };
                using (var items = lConnection.FindCollection(typeof(VisitSiteVisitorFieldList), lQuery, lQueryParams) as IDataServiceCollection)
                {
                    Container.AddRange(items.ToArray());
                }
            }

            // A missing list, whether the query found none or was skipped, is replaced by a
            // default one, so one exists after this call unless ObjectID is 0.
            if (GetVisitorFieldList() == null)
            {
                InitializeVisitorFieldList();
            }

            visitorFieldListLoaded = true;
        }

        // Checks run in a fixed order, and the image marking step takes effect even when a later
        // limit check throws.
        protected override void Validate()
        {
            base.Validate();

            // The query is deferred and runs once for each Count call. Only document pairs not
            // marked for deletion count.
            var distinctDocIDs = from doc in Container.OfType<VisitSiteDocumentPair>()
                                 where doc.MarkForDeletion == false
                                 select doc.DocumentID;

            // Example: DocumentIDs {4,7,4} give a count of 3 against 2 distinct values, so the
            // duplicate-documents exception is thrown.
            if (distinctDocIDs.Count() != distinctDocIDs.Distinct().Count())
            {
                DataServiceObjectValidationException flagException = new DataServiceObjectValidationException("VisitSiteDuplicateDocuments", typeof(VisitSite)) { ReasonCode = DataServiceLayerExceptionCode.InvalidParameter };
                throw flagException;
            }

            // When a logo is referenced by ImageID, every Images child in Container is marked for
            // deletion.
            if (ImageID > 0)
            {
                foreach (var image in Container.OfType<Images>().ToArray())
                {
                    image.MarkForDeletion = true;
                }
            }

            // A UDF list with 11 or more properties throws. A check on 10 or fewer passes.
            if (GetVisitUDFFieldList() != null && GetVisitUDFFieldList().GetFieldList<PropertyGroup>().Properties.Count > 10)
            {
                var ex = new DataServiceException("OverLimitUDFFieldsVisit", typeof(VisitSite)) { ReasonCode = DataServiceLayerExceptionCode.InvalidParameter };

                throw ex;
            }
            // A visitor field list with 21 or more properties throws.
            if (GetVisitorFieldList() != null && GetVisitorFieldList().GetFieldList<PropertyGroup>().Properties.Count > 20)
            {
                var ex = new DataServiceException("OverLimitVisitorFields", typeof(VisitSite)) { ReasonCode = DataServiceLayerExceptionCode.InvalidParameter };

                throw ex;
            }
            // Counts every IDocumentOwnerPair in Container not marked for deletion, pairs and
            // documents together. Six entries throw.
            if (Documents.Count(doc => !doc.MarkForDeletion) > 5)
            {
                var ex = new DataServiceException("OnlySupportTenDocs", typeof(Visit)) { ReasonCode = DataServiceLayerExceptionCode.InvalidParameter };

                throw ex;
            }

        }

        // Lookup audit info is substituted into args by reference before the base call, so the
        // base builds the audit record from the substituted entries.
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args,
                                                    Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            AuditLogExtensions.SubstituteLookupAuditInfo(this, messageType, ref args, noAuditDetailList, auditProperties,
                                                          enableFieldAudit, enableNoDetailAudit, reserved);
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        // Shows the site's Name, which is empty when the column is null.
        public override string ToString()
        {
            return Name;
        }

        #region Properties
        /// <inheritdoc />
        [ToolTipText(typeof(VisitSite), "VisitSiteObjectIDToolTipText")]
        [PersistentProperty("ObjectID", System.Data.DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [UserSelectable(UserSelectableParams.ListScope)]
        [ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
        public virtual int ObjectID
        {
            // Has no setter here. A null column reads as int.MinValue, not 0, so the ObjectID == 0
            // guards in the load methods do not match that case.
            get
            {
                object value = this["ObjectID"];

                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }
        }

        /// <inheritdoc />
        [ToolTipText(typeof(VisitSite), "VisitSiteNameToolTipText")]
        [PersistentProperty("Name", System.Data.DbType.String, Size = 100, IsIndex = true)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        [UserSelectable(UserSelectableParams.False)]
        public virtual string Name
        {
            // A null column reads as an empty string.
            get
            {
                object value = this["Name"];

                if (value == null)
                {
                    return "";
                }

                return (string)value;
            }
            set
            {
                this["Name"] = value;
            }
        }

        /// <inheritdoc />
        [ToolTipText(typeof(VisitSite), "VisitSiteDescriptionToolTipText")]
        [PersistentProperty("Description", System.Data.DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Description
        {
            get
            {
                object value = this["Description"];

                if (value == null)
                {
                    return "";
                }

                return (string)value;
            }
            set
            {
                this["Description"] = value;
            }
        }

        /// <inheritdoc />
        [ToolTipText(typeof(VisitSite), "VisitSiteGUIDToolTipText")]
        [PersistentProperty("GUID", System.Data.DbType.Guid, AutoGenerated = true, IsIndex = true)]
        public virtual Guid GUID
        {
            get
            {
                object value = this["GUID"];

                if (value == null)
                {
                    return new Guid("00000000000000000000000000000000");
                }

                return (Guid)value;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <inheritdoc />
        [ToolTipText(typeof(VisitSite), "VisitSitePartitionIDToolTipText")]
        [PersistentProperty("PartitionID", System.Data.DbType.Int32, Nullable = true, IsIndex = true)]
        [UserSelectable(UserSelectableParams.ListScope)]
        [ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
        [Configurable(ConfigurableParams.EnforceSchemaVersion)]
        public virtual int PartitionID
        {
            // A null column reads as int.MinValue, which PartitionKey then turns into a key with
            // value 0.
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

        /// <inheritdoc />
        [ToolTipText(typeof(VisitSite), "VisitSiteTemplateToolTipText")]
        [PersistentProperty("Template", System.Data.DbType.Boolean, DefaultValue = false, Nullable = false, IsIndex = false)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        [UserSelectable(UserSelectableParams.EmbedScope)]
        public virtual bool Template
        {
            // A null column reads as false.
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

        /// <inheritdoc />
        [ToolTipText(typeof(VisitSite), "VisitSiteProtectedToolTipText")]
        [PersistentProperty("Protected", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [UserSelectable(UserSelectableParams.ListScope)]
        public virtual bool Protected
        {
            // A null column reads as false.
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

        /// <inheritdoc />
        [ToolTipText(typeof(VisitSite), "VisitSiteLastModifiedByIDToolTipText")]
        [PersistentProperty("LastModifiedByID", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.ListScope)]
        [ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
        [Configurable(ConfigurableParams.EnforceSchemaVersion)]
        public virtual int LastModifiedByID
        {
            // A null column reads as int.MinValue.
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

        /// <inheritdoc />
        [ToolTipText(typeof(VisitSite), "VisitSiteLastModifiedTimeToolTipText")]
        [PersistentProperty("LastModifiedTime", System.Data.DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [UserSelectable(UserSelectableParams.EmbedScope)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Delete)]
        public virtual DateTime LastModifiedTime
        {
            // A null column reads as PlatformValues.MinDate.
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
                // The value is stored in UTC. Per DateTime.ToUniversalTime, a Local value is
                // converted, a Utc value is left as is, and an Unspecified value is treated as
                // local.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <inheritdoc />
        [ToolTipText(typeof(VisitSite), "VisitSiteHostingModeToolTipText")]
        [PersistentProperty("HostingMode", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBoxFiltered")]
        public virtual VisitSiteHostingMode HostingMode
        {
            // A null column reads as Automatic, which differs from the Both default that
            // Initialize gives new sites.
            get
            {
                object value = this["HostingMode"];
                if (value == null)
                {
                    return VisitSiteHostingMode.Automatic;
                }

                return (VisitSiteHostingMode)value;
            }
            set
            {
                // The enum is stored as its int value, which the getter casts back.
                this["HostingMode"] = ((int)value);
            }
        }

        /// <inheritdoc />
        [ToolTipText(typeof(VisitSite), "VisitSiteVisitorTemplateIDToolTipText")]
        [PersistentProperty("VisitorTemplateID", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
        [Configurable(ConfigurableParams.EnforceSchemaVersion)]
        public virtual int VisitorTemplateID
        {
            // A null column reads as 0.
            get
            {
                object value = this["VisitorTemplateID"];

                if (value == null)
                {
                    return 0;
                }

                return (int)value;
            }
            set
            {
                // Zero or any negative value clears the column to null. Example: -32768 from
                // VisitorTemplateKey becomes null and reads back as 0.
                if (value <= 0)
                {
                    this.SetNull("VisitorTemplateID");
                    return;
                }
                this["VisitorTemplateID"] = value;
            }
        }

        /// <inheritdoc />
        [ToolTipText(typeof(VisitSite), "VisitSiteDefaultVisitorPartitionIDToolTipText")]
        [PersistentProperty("DefaultVisitorPartitionID", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
        [Configurable(ConfigurableParams.EnforceSchemaVersion)]
        public virtual int DefaultVisitorPartitionID
        {
            get
            {
                // A null column reads as 0.
                object value = this["DefaultVisitorPartitionID"];

                if (value == null)
                {
                    return 0;
                }

                return (int)value;
            }
            set
            {
                // Zero or any negative value clears the column to null rather than storing it.
                if (value <= 0)
                {
                    this.SetNull("DefaultVisitorPartitionID");
                    return;
                }
                this["DefaultVisitorPartitionID"] = value;
            }
        }

        /// <inheritdoc />
        [ToolTipText(typeof(VisitSite), "VisitSiteImageIDToolTipText")]
        [PersistentProperty("ImageID", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
        [Configurable(ConfigurableParams.EnforceSchemaVersion)]
        public virtual int ImageID
        {
            // A null column reads as 0.
            get
            {
                object value = this["ImageID"];
                if (value == null)
                {
                    return 0;
                }
                return (int)value;
            }
            // Non-positive values are stored as int.MinValue rather than null. Example: setting 0
            // stores int.MinValue, the getter then returns int.MinValue, and Logo falls back to
            // the parent lookup.
            set
            {
                this["ImageID"] = (value > 0) ? value : int.MinValue;
            }
        }

        /// <inheritdoc />
        [ToolTipText(typeof(VisitSite), "VisitSiteEmailQRCodeToolTipText")]
        [PersistentProperty("EmailQRCode", System.Data.DbType.Boolean, DefaultValue = false, Nullable = false, IsIndex = false)]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool EmailQRCode
        {
            // A null column reads as false.
            get
            {
                object value = this["EmailQRCode"];

                if (value == null)
                {
                    return false;
                }

                return (bool)value;
            }
            set
            {
                this["EmailQRCode"] = value;
            }
        }

        /// <inheritdoc />
        [ToolTipText(typeof(VisitSite), "StickerLayoutIDToolTipText")]
        [PersistentProperty("StickerLayoutID", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
        public virtual int StickerLayoutID
        {
            get
            {
                // A null column reads as 0.
                object value = this["StickerLayoutID"];

                if (value == null)
                {
                    return 0;
                }

                return (int)value;
            }
            set
            {
                // Zero or any negative value clears the column to null. Example: -32768 from
                // StickerLayoutKey becomes null.
                if (value <= 0)
                {
                    this.SetNull("StickerLayoutID");
                    return;
                }
                this["StickerLayoutID"] = value;
            }
        }

        #endregion Properties


        #region Visit UDF List
        // Filled on the first read of DefaultVisitUDFProperties and then shared by every instance.
        private static PropertyGroup defaultVisitUDFProperties = null;
        // An empty PropertyGroup owned by the Visit type, so a new site starts with no visit UDF
        // fields.
        public static PropertyGroup DefaultVisitUDFProperties
        {
            get
            {
                if (defaultVisitUDFProperties == null)
                {
                    var lPropGroup = new PropertyGroup { OwnerType = typeof(Visit).FullName };
                    defaultVisitUDFProperties = lPropGroup;
                }
                return defaultVisitUDFProperties;
            }
        }
        // Works like VisitorFieldList, but for the VisitSiteVisitUDFFieldList child. Each access
        // first ensures the list exists in Container.
        public PropertyGroup VisitUDFFieldList
        {
            get
            {
                LoadVisitUDFFieldList();
                return GetVisitUDFFieldList().GetFieldList<PropertyGroup>();
            }
            set
            {
                LoadVisitUDFFieldList();
                GetVisitUDFFieldList().SetFieldList(value);
            }
        }

        // Read-only text form of VisitUDFFieldList. Reading it triggers the same load.
        [UserSelectable(UserSelectableParams.EmbedScope)]
        [PropertyCacheEnabled("ObjectID")]
        [Configurable(ConfigurableParams.EnforceFederatedObject)]
        public string VisitUDFFieldListText
        {
            get
            {
                return VisitUDFFieldList.GetReportRepresentation();
            }
        }

        // Returns the first VisitSiteVisitUDFFieldList in Container, or null.
        private VisitSiteVisitUDFFieldList GetVisitUDFFieldList()
        {
            return Container.OfType<VisitSiteVisitUDFFieldList>().FirstOrDefault();
        }

        // Follows the same pattern as LoadVisitorFieldList with its own flag. It queries by owner
        // id and type once, then creates the default list if none was found.
        private void LoadVisitUDFFieldList()
        {
            if (ObjectID == 0)
            {
                return;
            }

            if (!visitUDFFieldListLoaded)
            {
                ClientServerConnection lConnection = ClientServerConnection.Instance;
                string lQuery = "OwnerID = ? and OwnerType = ?";
                object[] lQueryParams = new object[] { ObjectID, GetType().FullName };
                using (var items = lConnection.FindCollection(typeof(VisitSiteVisitUDFFieldList), lQuery, lQueryParams) as IDataServiceCollection)
                {
                    Container.AddRange(items.ToArray());
                }
            }

            if (GetVisitUDFFieldList() == null)
            {
                InitializeVisitUDFFieldList();
            }

            visitUDFFieldListLoaded = true;
        }

        // Creates the UDF list from DefaultVisitUDFProperties and adds it to Container. It then
        // sets the flag so LoadVisitUDFFieldList skips the storage query.
        private void InitializeVisitUDFFieldList()
        {
            var lList = ClientServerConnection.Instance.CreateObject(typeof(VisitSiteVisitUDFFieldList)) as ICustomFieldList;
            lList.SetFieldList(DefaultVisitUDFProperties);
            Container.Add(lList);
            visitUDFFieldListLoaded = true;
        }
        #endregion
        // Both loaded flags are DataMember, so serialized copies keep them and do not query for
        // their field lists again.
        [DataMember]
        private bool visitUDFFieldListLoaded;
        [DataMember]
        private bool visitorFieldListLoaded;
        private const int _maxNumDocs = 5;
    }
}
