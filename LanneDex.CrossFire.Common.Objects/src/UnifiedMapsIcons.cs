/*
 * Holds one map icon as a persisted object whose values live in the base class's string-keyed
 * store. Each property getter reads this[name] and substitutes a fixed default when the slot is
 * null, and each setter writes the slot back. Editor-side state, such as translated labels, font
 * size choices and parsed image states, sits in plain fields outside that store. Validate requires
 * a name and, unless the icon is a template, a layer GUID, which it first takes from an owning
 * UnifiedMapLayer aggregate. TargetObjectID queries the server by TargetGUID, ReferenceObjectKey
 * builds on that lookup, and CopyTo transfers stored settings to another icon.
 */
using System;
using System.Data;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using System.IO;
using System.Drawing;
using System.Xml.Linq;
using System.Security.Cryptography;
using LanneDex.CrossFire.Common.EventServer;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// The attribute arguments link ReferenceObjectType to the TargetType column and
    /// ReferenceObjectKey to TargetGUID, TargetType, GUID and Name. They also list
    /// UnifiedMapLayerGUID as the key tag property, the same layer GUID that Validate copies from
    /// the owning layer.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [PersistentClass("UnifiedMapObject", false)]
    [Guid("B3227B5C-6854-44B0-B82C-B9D8B7E11AC7")]
    [ClassDescription(typeof(UnifiedMapsIcons), "MapsIconsDescription")]
    [ObjectKeyTagProperties(new string[] { "UnifiedMapLayerGUID" })]
    [CascadeDelete("ReferenceObjectID", "ReferenceObjectType", false)]
    [LookUpID("ReferenceObjectType", "TargetType", false, IsImportable = false, IsExportable = false)]
    [LookUpID("ReferenceObjectKey", "TargetGUID", "TargetType", "GUID", "Name", false, null)]
    [CLSCompliant(false)]
    public class UnifiedMapsIcons : DataServiceObject, IUnifiedMapsIcons
    {

        // Holds the last label assigned through DynamicTextChangePropertyTranslated. It is a plain
        // field, so neither the indexed store nor CopyTo carries it; only the mapped
        // DynamicTextChangeProperty is stored.
        private string _dynamicTextChangeProperyTranslated;

        // Starts empty on purpose. The DynamicTextFontSizes getter fills it with the standard
        // sizes the first time it is read while still empty.
        private  List<int> _dynamicTextFontSizes = new List<int>();

        // Maps a translated label to the property name kept in DynamicTextChangeProperty. It must
        // be filled before a label is assigned, because the translated setter looks the label up
        // only at the moment of assignment.
        private Dictionary<string, string> _dynamicTextChangePropertiesTranslated = new Dictionary<string, string>();

        private List<string> _dynamicTextChangePropertiesTranslatedList = new List<string>();
        // Parsed image states kept beside the raw IconImageStates string. Within this class,
        // setting one does not change the other.
        private List<MapIconImageState> _iconImageStatesList = new List<MapIconImageState>();
        // These editor-side values use plain backing fields, not the indexed store, so CopyTo
        // leaves them untouched on the copy.
        private string _layerName;
        private string _droppedTargetType;
        private string _translatedTargetType;
        private string _leftClickAction;
        /// <summary>
        /// Constructor
        /// </summary>
        public UnifiedMapsIcons()
        {
        }

        /// <summary>
        /// ReferenceObjectKey
        /// </summary>
        [UserSelectable(UserSelectableParams.ListMainFindOnly)]
        public ObjectKey ReferenceObjectKey
        {
            // Builds a key only when TargetType resolves to a Type and TargetGUID is set. The
            // numeric part comes from TargetObjectID, so every read of this key runs a server
            // query.
            get
            {
                // ReferenceObjectType is null when TargetType is unset or when TypeManager returns
                // null for the stored name.
                if (ReferenceObjectType != null && TargetGUID != Guid.Empty)
                {
                    return new ObjectKey(ReferenceObjectType, TargetObjectID);
                }
                else
                {
                    // Fallback key of type Viewers with ID 0. For example, an icon with TargetType
                    // set but TargetGUID still Guid.Empty gets this key, and no server query is
                    // made.
                    return new ObjectKey(typeof(Viewers), 0);
                }
            }
            set
            {
                // Only the key's first value is used, and it must be a boxed Int32 or the cast
                // throws InvalidCastException. A null key throws before anything is stored. The
                // key's type is not written, so TargetType keeps its current value.
                ReferenceObjectID = (int)value.Values[0];
            }
        }

        /// <summary>
        /// TargetObjectID
        /// </summary>
        public virtual Int32 TargetObjectID
        {
            get
            {
                // Int32.MinValue is the not-found result. It covers an empty TargetGUID, a
                // collection that comes back null, and a query that returns no rows.
                Int32 objectID = Int32.MinValue;
                if (TargetGUID != Guid.Empty)
                {
                    // Asks the table named by TargetType for rows whose GUID is in a one-element
                    // list that holds TargetGUID.
                    InStatementInfo inStatementInfo = new InStatementInfo(TargetType, "GUID", new object[] { TargetGUID });
                    CollectionCriteria criteria = new CollectionCriteria(TargetType, null, null);
                    if (inStatementInfo != null && criteria != null)
                    {
                        criteria.InStatementInfo = inStatementInfo;
                        // Selecting only ObjectID keeps each fetched row to the single column read
                        // below.
                        criteria.Properties = new string[] { "ObjectID" };
                        // FindCollection goes through the shared ClientServerConnection instance
                        // on every getter call. Callers that read the ID repeatedly should keep
                        // the result rather than read the property again.
                        DataServiceCollection collection = ClientServerConnection.Instance.FindCollection(criteria) as DataServiceCollection;
                        if (collection != null)
                        {
                            if (collection.DataTable != null && collection.DataTable.Rows.Count > 0)
                            {
                                // If several rows share the GUID, the first row's ID is returned.
                                // The cast requires the ObjectID column to come back as an Int32.
                                objectID = (Int32)collection.DataTable.Rows[0]["ObjectID"];
                            }
                            // The collection is disposed once the ID has been copied into
                            // objectID, which keeps the value alive after the table is released.
                            collection.Dispose();
                        }
                    }
                }
                return objectID;
            }
        }

        /// <summary>
        /// ToolTip
        /// </summary>
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsToolTipToolTipText")]
        public virtual String ToolTip
        {
            get
            {
                // Unlike most neighbours, ToolTip carries no PersistentProperty attribute. An
                // unset tooltip reads as an empty string rather than null, so callers can
                // concatenate it without a null check.
                object thisValue = this["ToolTip"];
                return thisValue == null ? "" : (String)thisValue;
            }
            set
            {
                this["ToolTip"] = value;
            }
        }

        /// <summary>
        /// Enabled
        /// </summary>
        public virtual Boolean Enabled
        {
            get
            {
                // Reads false until Enabled is assigned; the null slot and an explicit false look
                // the same to callers.
                object thisValue = this["Enabled"];
                return thisValue == null ? false : (Boolean)thisValue;
            }
            set
            {
                this["Enabled"] = value;
            }
        }

        /// <summary>
        /// ObjectID
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, AutoGenerated = true, PrimaryKey = true, IsIndex = false)]
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsObjectIDToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 ObjectID
        {
            get
            {
                object thisValue = this["ObjectID"];
                return thisValue == null ? Int32.MinValue : (Int32)thisValue;
            }
        }

        /// <summary>
        /// Name
        /// </summary>
        [PersistentProperty("Name", DbType.String, Size = 100, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsNameToolTipText")]
        public virtual String Name
        {
            get
            {
                object thisValue = this["Name"];
                // Unset reads as string.Empty, which Validate rejects just like an explicit empty
                // name. The column is non-nullable with a size of 100.
                return thisValue == null ? string.Empty : (String)thisValue;
            }
            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Description
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsDescriptionToolTipText")]
        public virtual String Description
        {
            get
            {
                object thisValue = this["Description"];
                // A null slot is mapped to string.Empty, so callers never receive null even though
                // the column allows it.
                return thisValue == null ? string.Empty : (String)thisValue;
            }
            set
            {
                this["Description"] = value;
            }
        }

        /// <summary>
        /// GUID
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = false)]
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object thisValue = this["GUID"];
                return thisValue == null ? Guid.Empty : (Guid)thisValue;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// LastModifiedTime
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, DateTimeKind = DateTimeKind.Utc, IsIndex = false)]
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsLastModifiedTimeToolTipText")]
        [UserSelectable(UserSelectableParams.ListMainFindOnly)]
        [Configurable(ConfigurableParams.ListMainFind)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreValue)]
        [DynamicViewAttribute(typeof(MapsIcons), DynamicViewColumnType.Configurable, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object thisValue = this["LastModifiedTime"];
                // Unset reads as PlatformValues.MinDate rather than default(DateTime).
                return thisValue == null ? PlatformValues.MinDate : (DateTime)thisValue;
            }
            set
            {
                // Converts to UTC before storing, to match the column's Utc kind. A Utc value
                // passes unchanged, while Local and Unspecified values are shifted by the
                // machine's offset, since ToUniversalTime treats Unspecified as local.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// LastModifiedByID
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.ListMainFind)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreValue)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 LastModifiedByID
        {
            get
            {
                object thisValue = this["LastModifiedByID"];
                // Int32.MinValue marks an unset modifier ID; the column itself is nullable.
                return thisValue == null ? Int32.MinValue : (Int32)thisValue;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// PartitionID
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.ListMainFind)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 PartitionID
        {
            get
            {
                object thisValue = this["PartitionID"];
                // Validate overwrites this value from the owning layer whenever the icon has an
                // aggregate, so a value set directly persists only for icons without one.
                return thisValue == null ? Int32.MinValue : (Int32)thisValue;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        // Checks run in a fixed order. The name comes first, then the layer GUID and partition are
        // copied from the aggregate, then the layer-GUID rule is applied. For example, Name "A"
        // inside a layer with GUID g and Template false gets g and passes. The same icon with no
        // aggregate and no GUID throws InvalidDataException.
        protected override void Validate()
        {
            // A null or empty Name throws InvalidDataException with no message, before any
            // aggregate values are copied.
            if (string.IsNullOrEmpty(Name))
                throw new InvalidDataException();

            // The aggregate is cast to UnifiedMapLayer, so an aggregate of any other type throws
            // InvalidCastException here.
            if (base.Aggregate != null)
            {
                // Copying before the check below lets the layer's GUID satisfy it. With these
                // lines moved after the check, an icon in a layer whose own GUID was never set
                // would be rejected.
                UnifiedMapLayerGUID = ((UnifiedMapLayer)base.Aggregate).GUID;
                PartitionID = ((UnifiedMapLayer)base.Aggregate).PartitionID;
            }

            // The unset getter returns Guid.Empty, so this check fails when no layer GUID was
            // set or Guid.Empty was assigned explicitly.
            if (UnifiedMapLayerGUID == Guid.Empty && Template == false )
                throw new InvalidDataException();
        }

        /// <summary>
        /// Protected
        /// </summary>
        [PersistentProperty("Protected", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsProtectedToolTipText")]
        public virtual Boolean Protected
        {
            get
            {
                object thisValue = this["Protected"];
                return thisValue == null ? false : (Boolean)thisValue;
            }
            set
            {
                this["Protected"] = value;
            }
        }

        /// <summary>
        /// UnifiedMapLayerGUID
        /// </summary>
        [PersistentProperty("UnifiedMapLayerGUID", DbType.Guid, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsMapsIDToolTipText")]
        public virtual Guid UnifiedMapLayerGUID
        {
            // With no stored value, a read returns Guid.Empty. Compare or store the
            // value only after it has been set.
            get
            {
                object thisValue = this["UnifiedMapLayerGUID"];
                return thisValue == null ? Guid.Empty : (Guid)thisValue;
            }
            set
            {
                // Validate replaces this slot with the aggregate layer's GUID when there is an
                // aggregate, so a value set here holds only for icons without one.
                this["UnifiedMapLayerGUID"] = value;
            }
        }

        /// <summary>
        /// RenderTargetType
        /// </summary>
        [PersistentProperty("RenderTargetType", DbType.String, Nullable = true, IsIndex = false)]
        public String RenderTargetType
        {
            get
            {
                object thisValue = this["RenderTargetType"];
                // Returns null when unset, unlike Layer or WidgetClassType, which return an empty
                // string. CopyTo copies it as it is.
                return thisValue == null ? null : (String)thisValue;
            }
            set
            {
                this["RenderTargetType"] = value;
            }
        }

        /// <summary>
        /// ZoomFactor
        /// </summary>
        [PersistentProperty("ZoomFactor", DbType.Double, Nullable = true, IsIndex = false)]
        public virtual Double ZoomFactor
        {
            get
            {
                object thisValue = this["ZoomFactor"];
                // Unset reads as NaN, and NaN compares unequal to everything including itself, so
                // test it with double.IsNaN. CopyTo does not copy ZoomFactor.
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["ZoomFactor"] = value;
            }
        }

        /// <summary>
        /// Opacity
        /// </summary>
        [PersistentProperty("Opacity", DbType.Double, Nullable = true, IsIndex = false)]
        public virtual Double Opacity
        {
            get
            {
                object thisValue = this["Opacity"];
                // Also NaN when unset, and also not copied by CopyTo.
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["Opacity"] = value;
            }
        }

        /// <summary>
        /// Angle
        /// </summary>
        [PersistentProperty("Angle", DbType.Double, Nullable = true, IsIndex = false)]
        public virtual Double Angle
        {
            get
            {
                object thisValue = this["Angle"];
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["Angle"] = value;
            }
        }

        /// <summary>
        /// ScaleX
        /// </summary>
        [PersistentProperty("ScaleX", DbType.Double, Nullable = true, IsIndex = false)]
        public virtual Double ScaleX
        {
            get
            {
                object thisValue = this["ScaleX"];
                // The three scale factors share the NaN default, and CopyTo copies each of them.
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["ScaleX"] = value;
            }
        }

        /// <summary>
        /// ScaleY
        /// </summary>
        [PersistentProperty("ScaleY", DbType.Double, Nullable = true, IsIndex = false)]
        public virtual Double ScaleY
        {
            get
            {
                object thisValue = this["ScaleY"];
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["ScaleY"] = value;
            }
        }

        /// <summary>
        /// ScaleZ
        /// </summary>
        [PersistentProperty("ScaleZ", DbType.Double, Nullable = true, IsIndex = false)]
        public virtual Double ScaleZ
        {
            get
            {
                object thisValue = this["ScaleZ"];
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["ScaleZ"] = value;
            }
        }

        /// <summary>
        /// TranslateX
        /// </summary>
        [PersistentProperty("TranslateX", DbType.Double, Nullable = true, IsIndex = false)]
        public virtual Double TranslateX
        {
            get
            {
                object thisValue = this["TranslateX"];
                // The translation values default to NaN and, unlike position and scale, are not
                // copied by CopyTo.
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["TranslateX"] = value;
            }
        }

        /// <summary>
        /// TranslateY
        /// </summary>
        [PersistentProperty("TranslateY", DbType.Double, Nullable = true, IsIndex = false)]
        public virtual Double TranslateY
        {
            get
            {
                object thisValue = this["TranslateY"];
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["TranslateY"] = value;
            }
        }

        /// <summary>
        /// TranslateZ
        /// </summary>
        [PersistentProperty("TranslateZ", DbType.Double, Nullable = true, IsIndex = false)]
        public virtual Double TranslateZ
        {
            get
            {
                object thisValue = this["TranslateZ"];
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["TranslateZ"] = value;
            }
        }

        /// <summary>
        /// X
        /// </summary>
        [PersistentProperty("X", DbType.Double, Nullable = true, IsIndex = false)]
        public virtual Double X
        {
            get
            {
                object thisValue = this["X"];
                // Position coordinates read NaN until set. Arithmetic on an unset coordinate
                // yields NaN rather than throwing, so an unset value can spread silently through
                // layout math.
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["X"] = value;
            }
        }

        /// <summary>
        /// Y
        /// </summary>
        [PersistentProperty("Y", DbType.Double, Nullable = true, IsIndex = false)]
        public virtual Double Y
        {
            get
            {
                object thisValue = this["Y"];
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["Y"] = value;
            }
        }

        /// <summary>
        /// Z
        /// </summary>
        [PersistentProperty("Z", DbType.Double, Nullable = true, IsIndex = false)]
        public virtual Double Z
        {
            get
            {
                object thisValue = this["Z"];
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["Z"] = value;
            }
        }

        /// <summary>
        /// Layer
        /// </summary>
        public virtual String Layer
        {
            get
            {
                object thisValue = this["Layer"];
                // Layer has no PersistentProperty attribute and reads as an empty string when
                // unset. It is a separate value from the LayerName field.
                return thisValue == null ? "" : (String)thisValue;
            }
            set
            {
                this["Layer"] = value;
            }
        }

        /// <summary>
        /// Height
        /// </summary>
        [PersistentProperty("Height", DbType.Double, Nullable = true, IsIndex = false)]
        public virtual Double Height
        {
            get
            {
                object thisValue = this["Height"];
                // Size reads NaN until set. CopyTo copies both Height and Width.
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["Height"] = value;
            }
        }

        /// <summary>
        /// Width
        /// </summary>
        [PersistentProperty("Width", DbType.Double, Nullable = true, IsIndex = false)]
        public virtual Double Width
        {
            get
            {
                object thisValue = this["Width"];
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["Width"] = value;
            }
        }

        /// <summary>
        /// TargetType
        /// </summary>
        [PersistentProperty("TargetType", DbType.String, Nullable = true, IsIndex = false)]
        public String TargetType
        {
            get
            {
                object thisValue = this["TargetType"];
                // Holds a type's full name. ReferenceObjectType writes this same slot and resolves
                // it back through TypeManager, so setting either property changes what the other
                // reads.
                return thisValue == null ? null : (String)thisValue;
            }
            set
            {
                this["TargetType"] = value;
            }
        }


        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsReferenceObjectIDToolTipText")]
        [Configurable(ConfigurableParams.ListMainFind)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 ReferenceObjectID
        {
            get
            {
                object thisValue = this["ReferenceObjectID"];
                // Set by the ReferenceObjectKey setter from the key's first value. Int32.MinValue
                // means unset. The property carries no PersistentProperty attribute.
                return thisValue == null ? Int32.MinValue : (Int32)thisValue;
            }
            set
            {
                this["ReferenceObjectID"] = value;
            }
        }

        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsReferenceObjectTypeToolTipText")]
        [UserSelectable(UserSelectableParams.ListMainFindOnly)]
        public virtual Type ReferenceObjectType
        {
            get
            {
                object thisValue = this.TargetType;
                // Reads TargetType rather than a slot of its own, and asks TypeManager.Instance to
                // map that name to a Type.
                return thisValue != null ? TypeManager.Instance[(String)thisValue] : null;
            }
            set
            {
                // The setter dereferences value, so it needs a non-null Type. When FullName is
                // null, as it is for a generic type parameter, the TargetType slot is cleared.
                if (value.FullName != null)
                    this["TargetType"] = value.FullName;
                else
                    this["TargetType"] = null;
            }
        } 
        /// <summary>
        /// A property to track if the MapIcon item is a new object that has been
        /// dragged and dropped from the toolbox but not saved
        /// so it can be rendered as a new item but editable.
        /// </summary>
        public bool IsEdit { get; set; }

        /// <summary>
        /// A property to track if the MapIcon item is a new object that has been
        /// copied and pasted from an existing MapIcon object but not saved
        /// so it can be rendered as a new item but editable.
        /// </summary>
        public bool IsCopied { get; set; }

        /// <summary>
        /// TargetGUID
        /// </summary>
        [PersistentProperty("TargetGUID", DbType.Guid, Nullable = true, IsIndex = false)]
        public virtual Guid TargetGUID
        {
            get
            {
                object thisValue = this["TargetGUID"];
                // Guid.Empty means no target. ReferenceObjectKey and TargetObjectID both skip the
                // server lookup in that case.
                return thisValue == null ? Guid.Empty : (Guid)thisValue;
            }
            set
            {
                this["TargetGUID"] = value;
            }
        }

        /// <summary>
        /// DroppedTargetType
        /// </summary>
        public string DroppedTargetType
        {
            get
            {
                return this._droppedTargetType;
            }
            set
            {
                this._droppedTargetType = value;
            }
        }

        /// <summary>
        /// TranslatedTargetType
        /// </summary>
        public string TranslatedTargetType
        {
            get
            {
                return this._translatedTargetType;
            }
            set
            {
                this._translatedTargetType = value;
            }
        }
        /// <summary>
        /// LeftClickAction
        /// </summary>
        public string LeftClickAction
        {
            get
            {
                return this._leftClickAction;
            }
            set
            {
                this._leftClickAction = value;
            }
        }
        /// <summary>
        /// LeftClickActionDenyVerb
        /// </summary>
        [PersistentProperty("LeftClickActionDenyVerb", DbType.String, Nullable = true, IsIndex = false)]
        public virtual String LeftClickActionDenyVerb
        {
            get
            {
                object thisValue = this["LeftClickActionDenyVerb"];
                return thisValue == null ? null : (String)thisValue;
            }
            set
            {
                this["LeftClickActionDenyVerb"] = value;
            }
        }

        /// <summary>
        /// ShowDynamicText
        /// </summary>
        [PersistentProperty("ShowDynamicText", DbType.Boolean, Nullable = false, IsIndex =false)]
        public virtual Boolean ShowDynamicText
        {
            get
            {
                object thisValue = this["ShowDynamicText"];
                // The column is non-nullable, but a null slot on an unsaved icon still reads
                // false.
                return thisValue == null ? false : (Boolean)thisValue;
            }
            set
            {
                this["ShowDynamicText"] = value;
            }
        }
       
        /// <summary>
        /// ShowShadow
        /// </summary>
        [PersistentProperty("ShowShadow", DbType.Boolean, Nullable = false, IsIndex = false)]
        public virtual Boolean ShowShadow
        {
            get
            {
                object thisValue = this["ShowShadow"];
                return thisValue == null ? false : (Boolean)thisValue;
            }
            set
            {
                this["ShowShadow"] = value;
            }
        }

        /// <summary>
        /// IconImageStates
        /// </summary>
        [PersistentProperty("IconImageStates", DbType.String, Nullable = true, IsIndex = false)]
        public virtual String IconImageStates
        {
            get
            {
                object thisValue = this["IconImageStates"];
                // Raw string form of the image states, copied whole by CopyTo. IconImageStatesList
                // is a separate in-memory list that nothing here fills from this string.
                return thisValue == null ? null : (String)thisValue;
            }
            set
            {
                this["IconImageStates"] = value;
            }
        }

        /// <summary>
        /// IconAlertStatus
        /// </summary>
        [PersistentProperty("IconAlertStatus", DbType.String, Nullable = true, IsIndex = false)]
        public string IconAlertStatus
        {
            get
            {
                object thisValue = this["IconAlertStatus"];
                return thisValue == null ? null : (string)thisValue;
            }
            set
            {
                this["IconAlertStatus"] = value;
            }
        }

        /// <summary>
        /// IconImageStatesList
        /// </summary>
        public List<MapIconImageState> IconImageStatesList
        {
            // Returns the field itself, so callers change the icon's list directly. Assigning null
            // makes later reads return null.
            get { return _iconImageStatesList; }
            set { _iconImageStatesList = value; }
        }

        /// <summary>
        /// AnimationActive
        /// </summary>
        public bool AnimationActive { get; set; }

        /// <summary>
        /// DynamicTextFontSize
        /// </summary>
        [PersistentProperty("DynamicTextFontSize", DbType.Int32, Nullable = true, IsIndex = false)]
        public int DynamicTextFontSize
        {
            get
            {
                object thisValue = this["DynamicTextFontSize"];
                // Unset reads as 12, one of the sizes offered by DynamicTextFontSizes.
                return thisValue == null ? 12 : (int)thisValue;
            }
            set
            {
                this["DynamicTextFontSize"] = value;
            }
        }

        // Exposes the list instance itself. Assigning null makes the next read throw
        // NullReferenceException at the Count check.
        public List<int> DynamicTextFontSizes
        {
            get
            {
                // Fills the list only while it is empty, so an instance gets the eleven sizes from
                // 8 to 48 once. A non-empty list supplied by a caller is returned untouched, and
                // an assigned empty list is filled in place.
                if (this._dynamicTextFontSizes.Count == 0)
                {
                    this._dynamicTextFontSizes.Add(8);
                    this._dynamicTextFontSizes.Add(10);
                    this._dynamicTextFontSizes.Add(12);
                    this._dynamicTextFontSizes.Add(14);
                    this._dynamicTextFontSizes.Add(16);
                    this._dynamicTextFontSizes.Add(18);
                    this._dynamicTextFontSizes.Add(20);
                    this._dynamicTextFontSizes.Add(24);
                    this._dynamicTextFontSizes.Add(28);
                    this._dynamicTextFontSizes.Add(32);
                    this._dynamicTextFontSizes.Add(48);
                }
                return this._dynamicTextFontSizes;
            }
            set
            {
                this._dynamicTextFontSizes = value;
            }
        }

        /// <summary>
        /// DynamicTextChangePropertyTranslated
        /// </summary>
        public string DynamicTextChangePropertyTranslated {
            get
            {
                return _dynamicTextChangeProperyTranslated;
            }
            set
            {
                // The label is stored first and then looked up. When the dictionary has no entry
                // for it, DynamicTextChangeProperty keeps its previous value.
                _dynamicTextChangeProperyTranslated = value;
                // The Count check short-circuits, so a null label is accepted while the dictionary
                // is empty. Once entries exist, ContainsKey(null) throws ArgumentNullException.
                if (this.DynamicTextChangePropertiesTranslated.Count > 0 &&
                    this.DynamicTextChangePropertiesTranslated.ContainsKey(this._dynamicTextChangeProperyTranslated))
                {
                    // For example, with the dictionary holding key K mapped to P, assigning K sets
                    // DynamicTextChangeProperty to P. That stored value, not K, is what
                    // persistence and CopyTo carry.
                    this.DynamicTextChangeProperty = this.DynamicTextChangePropertiesTranslated[this._dynamicTextChangeProperyTranslated];
                }
            }
        }

        /// <summary>
        /// DynamicTextChangePropertiesTranslated
        /// </summary>
        public Dictionary<string, string> DynamicTextChangePropertiesTranslated
        {
            get
            {
                // Returned by reference, so callers fill it in place before assigning a translated
                // label.
                return this._dynamicTextChangePropertiesTranslated;
            }
            set
            {
                this._dynamicTextChangePropertiesTranslated = value;
            }
        }

        /// <summary>
        /// DynamicTextChangePropertiesTranslatedList
        /// </summary>
        public List<string> DynamicTextChangePropertiesTranslatedList
        {
            get
            {
                return this._dynamicTextChangePropertiesTranslatedList;
            }
            set
            {
                this._dynamicTextChangePropertiesTranslatedList = value;
            }

        }

        /// <summary>
        /// DynamicTextChangeProperty
        /// </summary>
        [PersistentProperty("DynamicTextChangeProperty", DbType.String, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsY0ToolTipText")]
        public string DynamicTextChangeProperty
        {
            get
            {
                object thisValue = this["DynamicTextChangeProperty"];
                // Stored property name that the translated setter fills. It reads null when unset.
                return thisValue == null ? null : (String)thisValue;
            }
            set
            {
                this["DynamicTextChangeProperty"] = value;
            }
        }

        /// <summary>
        /// DynamicTextIncludeJournal
        /// </summary>
        [PersistentProperty("DynamicTextIncludeJournal", DbType.Boolean, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsY0ToolTipText")]
        public virtual Boolean DynamicTextIncludeJournal
        {
            get
            {
                object thisValue = this["DynamicTextIncludeJournal"];
                return thisValue == null ? false : (Boolean)thisValue;
            }
            set
            {
                this["DynamicTextIncludeJournal"] = value;
            }
        }

        /// <summary>
        /// ShapePoints
        /// </summary>
        [PersistentProperty("ShapePoints", DbType.String, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsVectorDataToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreChanges)]
        public String ShapePoints
        {
            get
            {
                object thisValue = this["ShapePoints"];
                // Held as one string, and CopyTo copies it whole.
                return thisValue == null ? null : (String)thisValue;
            }
            set
            {
                this["ShapePoints"] = value;
            }
        }

        /// <summary>
        /// DisplayPropertyID
        /// </summary>
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsDisplayPropertyIDToolTipText")]
        [Configurable(ConfigurableParams.ListMainFind)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual Int32 DisplayPropertyID
        {
            get
            {
                object thisValue = this["DisplayPropertyID"];
                // Unset reads as Int32.MinValue. That value lies outside the validated range of 1
                // to Int32.MaxValue, so it cannot be confused with a valid ID.
                return thisValue == null ? Int32.MinValue : (Int32)thisValue;
            }
            set
            {
                this["DisplayPropertyID"] = value;
            }
        }

        /// <summary>
        /// ExecutePropertyID
        /// </summary>
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsExecutePropertyIDToolTipText")]
        [Configurable(ConfigurableParams.ListMainFind)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual Int32 ExecutePropertyID
        {
            get
            {
                object thisValue = this["ExecutePropertyID"];
                // The same unset rule as DisplayPropertyID applies: Int32.MinValue falls below the
                // validated minimum of 1.
                return thisValue == null ? Int32.MinValue : (Int32)thisValue;
            }
            set
            {
                this["ExecutePropertyID"] = value;
            }
        }

        /// <summary>
        /// HideWhenInactive
        /// </summary>
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsHideWhenInactiveToolTipText")]
        public virtual Boolean HideWhenInactive
        {
            get
            {
                object thisValue = this["HideWhenInactive"];
                return thisValue == null ? false : (Boolean)thisValue;
            }
            set
            {
                this["HideWhenInactive"] = value;
            }
        }

        /// <summary>
        /// UseFadeBlink
        /// </summary>
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsUseFadeBlinkToolTipText")]
        public virtual Boolean UseFadeBlink
        {
            get
            {
                object thisValue = this["UseFadeBlink"];
                return thisValue == null ? false : (Boolean)thisValue;
            }
            set
            {
                this["UseFadeBlink"] = value;
            }
        }

        /// <summary>
        /// BlinkMilliseconds
        /// </summary>
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsBlinkMillisecondsToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 BlinkMilliseconds
        {
            get
            {
                object thisValue = this["BlinkMilliseconds"];
                // Unset reads as Int32.MinValue, a negative number. Callers must check for it
                // before treating the value as a blink interval.
                return thisValue == null ? Int32.MinValue : (Int32)thisValue;
            }
            set
            {
                this["BlinkMilliseconds"] = value;
            }
        }

        /// <summary>
        /// X0
        /// </summary>
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsX0ToolTipText")]
        public virtual Double X0
        {
            get
            {
                object thisValue = this["X0"];
                // X0 through Z1 have no PersistentProperty attribute and read NaN until set.
                // CopyTo copies none of them.
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["X0"] = value;
            }
        }


        /// <summary>
        /// Y0
        /// </summary>
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsY0ToolTipText")]
        public virtual Double Y0
        {
            get
            {
                object thisValue = this["Y0"];
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["Y0"] = value;
            }
        }

        /// <summary>
        /// Z0
        /// </summary>
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsZ0ToolTipText")]
        public virtual Double Z0
        {
            get
            {
                object thisValue = this["Z0"];
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["Z0"] = value;
            }
        }

        /// <summary>
        /// X1
        /// </summary>
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsX1ToolTipText")]
        public virtual Double X1
        {
            get
            {
                object thisValue = this["X1"];
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["X1"] = value;
            }
        }

       
        /// <summary>
        /// Y1
        /// </summary>
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsY1ToolTipText")]
        public virtual Double Y1
        {
            get
            {
                object thisValue = this["Y1"];
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["Y1"] = value;
            }
        }

        /// <summary>
        /// Z1
        /// </summary>
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsZ1ToolTipText")]
        public virtual Double Z1
        {
            get
            {
                object thisValue = this["Z1"];
                return thisValue == null ? Double.NaN : (Double)thisValue;
            }
            set
            {
                this["Z1"] = value;
            }
        }

        /// <summary>
        /// ShowContextMenu
        /// </summary>
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsShowContextMenuToolTipText")]
        public virtual Boolean ShowContextMenu
        {
            get
            {
                object thisValue = this["ShowContextMenu"];
                return thisValue == null ? false : (Boolean)thisValue;
            }
            set
            {
                this["ShowContextMenu"] = value;
            }
        }

        /// <summary>
        /// RequestConfirmation
        /// </summary>
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsRequestConfirmationToolTipText")]
        public virtual Boolean RequestConfirmation
        {
            get
            {
                object thisValue = this["RequestConfirmation"];
                return thisValue == null ? false : (Boolean)thisValue;
            }
            set
            {
                this["RequestConfirmation"] = value;
            }
        }

        /// <summary>
        /// DisplayProperty
        /// </summary>
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsDisplayPropertyToolTipText")]
        public virtual String DisplayProperty
        {
            get
            {
                object thisValue = this["IconImageStates"];
                return thisValue == null ? "" : (String)thisValue;
            }
            set
            {
                this["IconImageStates"] = value;
            }
        }

        /// <summary>
        /// ExecuteProperty
        /// </summary>
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsExecutePropertyToolTipText")]
        public virtual String ExecuteProperty
        {
            get
            {
                object thisValue = this["LeftClickActionDenyVerb"];
                return thisValue == null ? "" : (String)thisValue;
            }
            set
            {
                this["LeftClickActionDenyVerb"] = value;
            }
        }

        /// <summary>
        /// MapObjectType
        /// </summary>
        [PersistentProperty("MapObjectType", DbType.Int32, Nullable = true, DefaultValue = 0, IsIndex = false)]
        public virtual MapObjectType MapObjectType
        {
            get
            {
                object thisValue = this["MapObjectType"];
                // The slot holds an int, because the setter stores (int)value, and the getter
                // unboxes it straight to MapObjectType. Unset reads as UnifiedMap.
                return thisValue == null ? MapObjectType.UnifiedMap : (MapObjectType)thisValue;
            }
            set
            {
                this["MapObjectType"] = (int)value;
            }
        }

        /// <summary>
        /// Widget Class Type
        /// </summary>
        [PersistentProperty("WidgetClassType", DbType.String, Nullable = true, IsIndex = false)]
        public virtual String WidgetClassType
        {
            get
            {
                object thisValue = this["WidgetClassType"];
                // Empty string when unset. CopyTo copies it together with WidgetSettings.
                return thisValue == null ? "" : (String)thisValue;
            }
            set
            {
                this["WidgetClassType"] = value;
            }
        }


        /// <summary>
        /// Widget Settings
        /// </summary>
        [PersistentProperty("WidgetSettings", DbType.String, Nullable = true, IsIndex = false)]
        public virtual String WidgetSettings
        {
            get
            {
                object thisValue = this["WidgetSettings"];
                return thisValue == null ? "" : (String)thisValue;
            }
            set
            {
                this["WidgetSettings"] = value;
            }
        }

        /// <summary>
        /// Template flag
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, DefaultValue=false, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(UnifiedMapsIcons), "MapsIconsTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.ListMainFindOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual Boolean Template
        {
            get
            {
                object thisValue = this["Template"];
                // A template icon is exempt from Validate's layer-GUID rule. CopyTo does not copy
                // this flag, so the copy keeps whatever Template value it already has.
                return thisValue == null ? false : (Boolean)thisValue;
            }
            set
            {
                this["Template"] = value;
            }
        }
        /// <summary>
        /// Layer Name
        /// </summary>
        public string LayerName
        {
            get { return _layerName; }
            set
            {
                _layerName = value;
            }
        }

        // Copies stored fields one by one to another IUnifiedMapsIcons, then calls base.CopyTo. A
        // target of any other type receives nothing, not even the base copy. Values not copied
        // include GUID, ObjectID, UnifiedMapLayerGUID, Template, ZoomFactor, Opacity, TranslateX
        // to TranslateZ, X0 to Z1, ToolTip, Enabled, Protected and the plain-field editor state.
        public override void CopyTo(IDataServiceObject newObject)
        {
            // The as-cast yields null for other types, which skips the whole block, including the
            // base call.
            IUnifiedMapsIcons mapIcon = newObject as IUnifiedMapsIcons;
            if (mapIcon != null)
            {
                mapIcon.Name = Name;
                mapIcon.Description = Description;
                // PartitionID is copied, but Validate replaces it from the aggregate layer if the
                // copy has one.
                mapIcon.PartitionID = PartitionID;

                mapIcon.RenderTargetType = RenderTargetType;
                // Copies the source's rotation to the copy.
                mapIcon.Angle = Angle;
                mapIcon.ScaleX = ScaleX;
                mapIcon.ScaleY = ScaleY;
                mapIcon.ScaleZ = ScaleZ;
                mapIcon.X = X;
                mapIcon.Y = Y;
                // Copies the source's Z to the copy.
                mapIcon.Z = Z;
                mapIcon.Height = Height;
                mapIcon.Width = Width;
                mapIcon.TargetType = TargetType;
                // Copying TargetType and TargetGUID together makes the copy resolve to the same
                // target through TargetObjectID and ReferenceObjectKey.
                mapIcon.TargetGUID = TargetGUID;

                mapIcon.LeftClickActionDenyVerb = LeftClickActionDenyVerb;
                mapIcon.ShowDynamicText = ShowDynamicText;
                mapIcon.ShowShadow = ShowShadow;
                mapIcon.IconImageStates = IconImageStates;
                mapIcon.IconAlertStatus = IconAlertStatus;
                mapIcon.DynamicTextFontSize = DynamicTextFontSize;
                // The stored property name is copied directly, bypassing the translated-label
                // setter and its dictionary, which the copy does not receive.
                mapIcon.DynamicTextChangeProperty = DynamicTextChangeProperty;
                mapIcon.DynamicTextIncludeJournal = DynamicTextIncludeJournal;
                mapIcon.ShapePoints = ShapePoints;
                mapIcon.DynamicTextChangeProperty = DynamicTextChangeProperty;
                mapIcon.DynamicTextIncludeJournal = DynamicTextIncludeJournal;
                mapIcon.ShapePoints = ShapePoints;


                // Passes through the copy's setter, which stores the enum as an int.
                mapIcon.MapObjectType = MapObjectType;
                mapIcon.WidgetClassType = WidgetClassType;
                mapIcon.WidgetSettings = WidgetSettings;
                // Runs last, after every field above has been set on the copy.
                base.CopyTo(newObject);
            }
        }
    }
}
