/*
 * Defines the persisted event record. Its properties read and write named columns through the
 * object's indexer, and key properties turn stored IDs into ObjectKeys for lookups. Initialize
 * loads the event's action items and assessment links into the Container. Validate runs before a
 * save: it reacts to each changed property, enforces dependent flag rules and ranges, and rebuilds
 * schedule and overdue action items, which it places in the Container to be saved with the event.
 * Delete and CopyTo also gather dependent records into the Container. The private change flags are
 * cleared in Initialize and at the start of Validate for a non-new object, set while the changed
 * properties are walked, and read afterwards by ValidateActions, which fills the ID lists that
 * ModifiedScheduleActionIDs and DeletedTriggerActionIDs return as copies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Linq.Expressions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using System.ServiceModel;
using LanneDex.CrossFire.Common.Actions;
using TORLEVO.Enterprise.Common.Journal;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.EventServer;
using TORLEVO.Enterprise.Common.EventManagement;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using IImportContext = LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportContext;



namespace LanneDex.CrossFire.Common.Objects
{
    #region XFEvent class

    // The attribute arguments pair each key property with the ID column it wraps and the Name
    // column shown for it. For example, ArmScheduleKey goes with ArmScheduleID on ScheduleBase,
    // and ControllerObjectKey goes with ControllerID and ControllerClassType, limited to the two
    // listed controller classes. The child collections join message links and assessment links on
    // EventID, and action items on SourceID plus SourceType. The class is stored under the name
    // "Event".
    [CLSCompliant(false)]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.EventMessageLink", "ObjectID", "EventID", 29)]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.EventAssessLink", "ObjectID", "EventID", 30)]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.ActionItem", "ObjectID,ClassType", "SourceID,SourceType", ChildCollectionAccess.Read | ChildCollectionAccess.All, 31)]
    [LookUpID(typeof(ScheduleBase), "ArmScheduleKey", "ArmScheduleID", "ObjectID", "Name")]
    [LookUpID(typeof(ScheduleBase), "ActiveScheduleKey", "ActiveScheduleID", "ObjectID", "Name")]
    [LookUpID(typeof(XFEvent), "EventIfNotAckedObjectKey", "EventIfNotAckedID", "ObjectID", "Name")]
    [LookUpID(typeof(XFEvent), "EventIfNotClearedObjectKey", "EventIfNotClearedID", "ObjectID", "Name")]
    [LookUpID(typeof(Maps), "MapKey", "MapID", "ObjectID", "Name")]
	[LookUpID(typeof(UnifiedMap), "UnifiedMapKey", "UnifiedMapID", "ObjectID", "Name")]
	[LookUpID(typeof(Operator), "AcknowledgerObjectKey", "AcknowledgerID", "ObjectID", "Name")]
    [LookUpID(typeof(Operator), "ClearerObjectKey", "ClearerID", "ObjectID", "Name")]
    [LookUpID(typeof(Operator), "ResetterObjectKey", "ResetterID", "ObjectID", "Name")]
    [LookUpID(typeof(TimeZone), "TimeZoneObjectKey", "TimeZoneID", "ObjectID", "Name")]
    [OwnerActionBehavior(OwnerActionBehaviorAttribute.CauseListBehavior.MultipleCauseList)]
    [LookUpID("ControllerObjectKey", "ControllerID", "ControllerClassType", "ObjectID", "Name", false, new[] { "LanneDex.NextGen.Common.SecurityObjects.ISCController", "LanneDex.NextGen.Common.SecurityObjects.iStarController" })]
    [ObjectKeyTagProperties(
     "ArmedStatus"                                ,
     "Acknowledged"                               ,
     "ActiveStatus"                               ,
     "AllowAckWhileActive"                        ,
     "MinActiveTime"                              ,
     "LatchEvent"                                 , 
     "RequireAck"                                 ,
     "MonitorState"                               ,
     "Template"                                   ,
     "Enabled"                                    ,
     "Annunciate"                                 ,
     "Priority"                                   ,
	 "AckAlwaysClears"                            ,
	 "RemainSilent"                               ,
	 "RequireClear"                               ,
	 "AllowClearWhileActive"                      ,
     "MessageRequiredWhenCleared"                 ,
     "AckOperatorCannotClear"                     ,
	 "MaintenanceMode"                            ,
     "LogAllCausesToJournal"                      ,
     "IsMonitoringActive"                         )]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [DefaultSelectionColumns("Name, Description, ActiveStatus, ArmedStatus" )]
    [ShowAssociation("LanneDex.NextGen.Common.SecurityObjects.Personnel", "ObjectID", "ObjectID", "LanneDex.NextGen.Common.SecurityObjects.PersonnelActionItem", "PersonnelID", "EventID")]
    [ShowAssociation(typeof(JournalTrigger), "EventID", "ObjectID")]
    [ShowAssociation("LanneDex.NextGen.Common.SecurityObjects.KeypadCommand", "PanelEventID", "ObjectID")]
    [Guid("dad43e18-2038-4827-a366-58eb072e6dd0")]
	[PredefinedIdImportHelper]
    [XFEvent.EventObjectMatching]
    [PersistentClass("Event", false)]
    [ClassDescription(typeof(XFEvent), "XFEventDescription")]
    [UserSelectable(UserSelectableParams.ReadOnly)]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class XFEvent : DataServiceObject, ICrossFireEvent, IManualActionSupport, IActionable, IControllerReference, IXFEvent, IMaintenanceMode
    {
        /// <summary>
        /// The names of the event's properties that queries and notifications name.
        /// </summary>
        public static class PropertyNames
        {
            /// <summary>
            /// These must stay equal to the indexer keys used by the ActiveStatus and Annunciate
            /// accessors, so callers can name those properties without repeating string literals.
            /// </summary>
            public const string ActiveStatus = "ActiveStatus";
            public const string Annunciate = "Annunciate";
        }

        // Import matching hook applied to XFEvent itself. When an imported child is an
        // EventMessageLink, it first loads the parent event's message links into the Container.
        // Initialize does not load message links, so without this step they would not be present
        // when the base matcher runs.
        private class EventObjectMatchingAttribute : ImportObjectMatchingAttribute
        {
            public override IDataServiceObject FindMatchedObject(IImportContext context, IDataServiceObject parentObject, ExternalObject externalObject)
            {
                // Only EventMessageLink targets trigger the load. Every other child type goes
                // straight to the base matcher with the Container as Initialize left it.
                if (externalObject.TargetType == typeof(EventMessageLink))
                {
                    (parentObject as XFEvent).LoadEventMessageLinks();
                }

                return base.FindMatchedObject(context, parentObject, externalObject);
            }
        }

        #region Class visible properties
        // Set by LoadEventMessageLinks after its first query, so repeated import matches on the
        // same object do not add the links again. As a data member it travels with serialized
        // copies of the object.
        [DataMember]
        private bool _eventMessageLinksLoaded = false;

        // Backing store for ResetEvent. It is a serialized data member but not a persistent
        // column.
        [DataMember]
        private bool _resetEvent = false;

        // Backing store for EventMessage. It is serialized with the object but has no persistent
        // column.
        [DataMember]
        private string _eventMessage = null;

        /// <summary>
        /// We need to track if the Event has been converted from Host to Panel Event
        /// </summary>
        private bool _changedFromHostToPanel = false;

        /// <summary>
        /// If Active Schedule is Changed not Needed To Reset the Action Item for Time Zone
        /// </summary>
        private bool _activeScheduleChanged = false;

        /// <summary>
        /// If Arm Schedule is Changed not Needed To Reset the Action Item for Time Zone
        /// </summary>
        private bool _armScheduleChanged = false;

        /// <summary>
        /// If Time Zone is Changed we need to reset the Action Item for Time Zone
        /// </summary>
        private bool _timeZoneChanged = false;

        /// <summary>
        /// IDs of the schedule action items that have to be rebuilt.
        /// </summary>
        private List<int> _modifiedActionIDs;

        /// <summary>
        /// IDs of the trigger action items that have been deleted.
        /// </summary>
        private List<int> _deletedActionIDs;

        // Maps Priority onto the eight-step scale through ConvertToSDKPriority. With the default
        // Priority of 75 this gives 6.
        [PropertyCacheEnabled("Priority")]
        public int EventPriority
        {
            get
            {
                return ConvertToSDKPriority(this.Priority);
            }
        }

        // Alias of NeedMsgLog. The cache attribute names NeedMsgLog so the cached value follows
        // that column.
        [PropertyCacheEnabled("NeedMsgLog")]
        public bool MessageRequiredWhenAcknowledged
        {
            get
            {
                return this.NeedMsgLog;
            }
        }

        // Virtual so derived event types can demand credentials. Events of this class never do.
        public virtual bool CredentialsRequiredToAcknowledge
        {
            get
            {
                return false;
            }
        }

        // Wraps TimeZoneID as a TimeZone key for the selection control.
        [PropertyCacheEnabled("TimeZoneID")]
        [UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        public ObjectKey TimeZoneObjectKey
        {
            get
            {
                // The TimeZoneID getter already returns 0 for a null or negative column, so the
                // key carries either a positive zone ID or 0.
                return new ObjectKey(typeof(TimeZone), (int.MinValue == this.TimeZoneID) ? 0 : this.TimeZoneID);
            }
            set
            {
                // Takes the first key value as the zone ID. The key's class type is not checked,
                // unlike MapKey.
                this.TimeZoneID = (int)(value.Values[0]);
            }
        }

        // Reports whether a target of an action would run in a different time zone from this
        // event. Only time-zone-aware types and Group are examined; any other type gives false. A
        // single object counts as different only when its zone differs and its own type name, or
        // its ControllerClassType, contains ".Apc" or ".iStar". For a group, the recorded members
        // of a time-zone-aware member type are checked first. If none differ and the group is an
        // all-objects group, every object of the member type is then checked.
        public bool IsTimeZoneMismatch(Type targetType, int targetID)
        {
            bool isDifferent = false;

            if (typeof(ITimeZoneAware).IsAssignableFrom(targetType) || (targetType == typeof(Group)))
            {
                //The target could be a Controller or UserGroup                
                IDataServiceObject targetObject = ClientServerConnection.Instance.FindObject(targetType, targetID) as IDataServiceObject;
                // A target that FindObject cannot return leaves the result false.
                if (targetObject != null)
                {
                    if (targetType != typeof(Group))
                    {
                        // Both zone IDs go through the same TimeZone.ConvertNulltoHostTimeZone
                        // call before comparison, so an unset zone is compared in the same
                        // normalised form on both sides.
                        if (TimeZone.ConvertNulltoHostTimeZone(((ITimeZoneAware)targetObject).TimeZoneID) != TimeZone.ConvertNulltoHostTimeZone(this.TimeZoneID))
                        {
                            // A zone difference only matters for these controller families,
                            // matched by substring of the full type name. If that fails, the
                            // target's ControllerClassType property is tested for the same
                            // substrings, which covers objects attached to such a controller. Any
                            // other time-zone-aware target with a different zone still yields
                            // false.
                            if (targetType.FullName.Contains(".Apc") || targetType.FullName.Contains(".iStar"))
                            {
                                isDifferent = true;
                            }
                            else if (targetObject.Property["ControllerClassType"] != null && (targetObject.Property["ControllerClassType"].ToString().Contains(".Apc") || targetObject.Property["ControllerClassType"].ToString().Contains(".iStar")))
                            {
                                isDifferent = true;
                            }
                        }
                    }
                    else if (!isDifferent && targetType == typeof(Group))
                    {
                        //now check the group members' time zones                        
                        if (typeof(ITimeZoneAware).IsAssignableFrom(((Group)targetObject).GroupType))
                        {
                            // Member zones are compared only when the group's member type is
                            // itself time-zone-aware. Other groups skip this step and go to the
                            // all-objects check.
                            isDifferent = checkGroupTimeZones(targetID, ((Group)targetObject).GroupType);
                        }

                        //check the predefined groups - all members
                        if (!isDifferent && ((Group)targetObject).IsAllObjectsGroup())
                        {
                            // Reached only if no recorded member differed. An all-objects group is
                            // judged against every object of its member type.
                            isDifferent = checkPredefinedGroupTimeZones(((Group)targetObject).GroupType);
                        }
                    }
                }
            }

            return isDifferent;
        }

        // Joins the GroupMember rows of group id to the member type on TargetObjectID = ObjectID.
        // Members whose ControllerClassType is the ISC controller class are left out, and only
        // ControllerClassType and TimeZoneID are fetched. The first member whose zone differs from
        // this event's TimeZoneID, after negatives are raised to 0, makes the result true. Query
        // errors are traced and leave the result false.
        private bool checkGroupTimeZones(int id, Type groupType)
        {
            bool isDifferent = false;

            try
            {
                ComplexCollectionCriteria criteria = new ComplexCollectionCriteria();

                // The clause qualifies columns with full type names. For a member type T it reads
                // "<GroupMember full name>.GroupID = ? and <T full name>.ControllerClassType <>
                // ?", and the two placeholders are bound in order from Arguments: the group ID,
                // then the excluded controller class name.
                criteria.CollectionCriteria.WhereClause = string.Format("{0}.GroupID = ?  and  {1}.{2} <> ?", typeof(GroupMember).FullName, groupType.FullName, "ControllerClassType");
                criteria.CollectionCriteria.Arguments = new object[] { id, "LanneDex.NextGen.Common.SecurityObjects.ISCController" };

                criteria.Types = new[] { groupType.FullName };
                criteria.Properties = new[] { new[] { "ControllerClassType", "TimeZoneID" } };
                criteria.PrimaryType = typeof(GroupMember).FullName;
                criteria.Mappings = new[] { new DataServiceCollectionMapping(typeof(GroupMember), groupType, new[] { "TargetObjectID" }, new[] { "ObjectID" }) };

                // The member objects are read from the first child collection of the complex
                // result. A null result or a null first collection leaves the answer false.
                ComplexDataServiceCollection newCollection = ClientServerConnection.Instance.FindComplexCollection(criteria, null, null) as ComplexDataServiceCollection;
                if (newCollection != null)
                {
                    IDataServiceCollection childCollection = newCollection[0];
                    if (childCollection != null)
                    {
                        // Container loading is turned off while enumerating, so each member is
                        // read without its children. Only the two fetched columns are compared.
                        childCollection.LoadContainerOnEnumeration = false;

                        foreach (ITimeZoneAware controller in childCollection)
                        {
                            // Example: a member stored with zone -1 is raised to 0. It then
                            // matches an event whose TimeZoneID reads 0, but differs from an event
                            // in zone 4 and ends the loop with true.
                            if (controller != null && (System.Math.Max((int)controller.Property["TimeZoneID"], 0) != TimeZoneID))
                            {
                                isDifferent = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is only written to Trace. The method returns the value found so far,
                // usually false, and the caller treats the group as matching.
                Trace.WriteLine("Exception in checkGroupTimeZones(): " + ex.ToString());
            }

            return isDifferent;
        }

        // Asks for any object of groupType with a positive time zone that differs from this
        // event's and is not an ISC controller. Any returned row means a mismatch. Objects with
        // zone 0 or below never count as different here, and errors are traced and give false.
        private bool checkPredefinedGroupTimeZones(Type groupType)
        {
            bool isDifferent = false;

            try
            {
                object[] args = new object[] { this.TimeZoneID, "LanneDex.NextGen.Common.SecurityObjects.ISCController" };
                CollectionCriteria criteria = new CollectionCriteria(groupType, "TimeZoneID > 0 and TimeZoneID <> ? and ControllerClassType <> ? ", args);
                // Only the two filter columns are requested, because only the row count is used.
                criteria.Properties = new[] { "TimeZoneID", "ControllerClassType" };

                DataServiceCollection newCollection = ClientServerConnection.Instance.FindCollection(criteria) as DataServiceCollection;
                if (newCollection != null)
                {
                    if (newCollection.Count > 0)
                    {
                        isDifferent = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception in checkPredefinedGroupTimeZones(): " + ex.ToString());
            }

            return isDifferent;
        }       

        // Virtual for derived event types. Events of this class never require credentials to
        // clear.
        public virtual bool CredentialsRequiredToClear
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Converts the priority to the SDK priority.
        /// </summary>
        /// <param name="priority">The CAB-based priority value</param>
        /// <returns>The SDK priority, from 1 (highest) to 8 (information).</returns>
        private static int ConvertToSDKPriority(int priority)
        {

            // Bands of 25 map priorities onto 1 (highest) to 8, highest band first. For example,
            // 180 lies in [175, 200) and gives 2, 60 gives 7, and 0 gives 8. Anything of 200 or
            // more gives 1.
            if (priority >= 200)
            {
                return 1;
            }
            else if (priority >= 175)
            {
                return 2;
            }
            else if (priority >= 150)
            {
                return 3;
            }
            else if (priority >= 125)
            {
                return 4;
            }
            else if (priority >= 100)
            {
                return 5;
            }
            else if (priority >= 75)
            {
                return 6;
            }
            else if (priority >= 50)
            {
                return 7;
            }
            else if (priority >= 0)
            {
                return 8;
            }
            // Negative priorities fall through to 1, the highest level. This includes
            // int.MinValue, which the Priority getter returns for a null column.
            return 1;
        }

        // Reads and writes _resetEvent directly. It has no persistent column.
        public bool ResetEvent
        {
            get
            {
                return this._resetEvent;
            }
            set
            {
                this._resetEvent = value;
            }
        }

        // Wraps MapID as a Maps key. Both 0 and int.MinValue are reported as a key of 0.
        [PropertyCacheEnabled("MapID")]
        [ToolTipText(typeof(XFEvent), "XFEventMapNameToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public ObjectKey MapKey
        {
            get
            {
                if ((this.MapID != 0)
                    && (this.MapID != int.MinValue))
                {
                    return new ObjectKey(typeof(Maps), this.MapID);
                }
                return new ObjectKey(typeof(Maps), 0);
            }
            set
            {
                // Keys of any class other than Maps, and null keys, are ignored and leave MapID
                // unchanged. A Maps key without values clears MapID to 0.
                if ((value != null)
                    && (value.ClassType == typeof(Maps)))
                {
                    if (value.Values == null)
                    {
                        this.MapID = 0;
                    }
                    else
                    {
                        this.MapID = (int)(value.Values[0]);
                    }
                }
            }
        }

        // Same pattern as MapKey, applied to UnifiedMapID and UnifiedMap keys.
        [PropertyCacheEnabled("UnifiedMapID")]
        [ToolTipText(typeof(XFEvent), "XFEventMapNameToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public ObjectKey UnifiedMapKey
        {
            get
            {
                if ((this.UnifiedMapID != 0)
                    && (this.UnifiedMapID != int.MinValue))
                {
                    return new ObjectKey(typeof(UnifiedMap), this.UnifiedMapID);
                }
                return new ObjectKey(typeof(UnifiedMap), 0);
            }
            set
            {
                // Only UnifiedMap keys are accepted. A key without values clears the ID to 0, and
                // other keys are ignored.
                if ((value != null)
                    && (value.ClassType == typeof(UnifiedMap)))
                {
                    if (value.Values == null)
                    {
                        this.UnifiedMapID = 0;
                    }
                    else
                    {
                        this.UnifiedMapID = (int)(value.Values[0]);
                    }
                }
            }
        }

        // Wraps ArmScheduleID as a ScheduleBase key, reporting 0 and int.MinValue as a key of 0.
        [PropertyCacheEnabled("ArmScheduleID")]
        [ToolTipText(typeof(XFEvent), "XFEventArmScheduleNameToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public ObjectKey ArmScheduleKey
        {
            get
            {
                if ((this.ArmScheduleID != 0)
                    && (this.ArmScheduleID != int.MinValue))
                {
                    return new ObjectKey(typeof(ScheduleBase), this.ArmScheduleID);
                }
                return new ObjectKey(typeof(ScheduleBase), 0);
            }
            set
            {
                // Unlike MapKey, the setter does not check the key's class type: the first value
                // of any non-null key becomes the arm schedule ID. A key without values stores 0.
                if (value != null)
                {
                    if (value.Values == null)
                    {
                        this.ArmScheduleID = 0;
                    }
                    else
                    {
                        this.ArmScheduleID = (int)(value.Values[0]);
                    }
                }
            }
        }

        // Wraps the event activated when this one is not acknowledged in time. A stored 0, or the
        // int.MinValue read for a null column, gives a key of 0.
        [PropertyCacheEnabled("EventIfNotAckedID")]
        [ToolTipText(typeof(XFEvent), "XFEventEventIfNotAckedObjectKeyToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public ObjectKey EventIfNotAckedObjectKey
        {
            get
            {
                if ((this.EventIfNotAckedID != 0)
                    && (this.EventIfNotAckedID != int.MinValue))
                {
                    return new ObjectKey(typeof(XFEvent), this.EventIfNotAckedID);
                }
                return new ObjectKey(typeof(XFEvent), 0);
            }
            set
            {
                if (value != null)
                {
					// Clearing goes through SetNull on the column instead of writing 0. Both a key
					// with no values and a key whose first value is 0 count as clearing.
					if (value.Values == null || (int)(value.Values[0]) == 0)
                    {
                        this.SetNull("EventIfNotAckedID");
                    }
                    else
                    {
                        this.EventIfNotAckedID = (int)(value.Values[0]);
                    }
                }
            }
        }

        // Wraps the event activated when this one is not cleared in time, with the same 0 and
        // int.MinValue handling as the acknowledge variant.
        [PropertyCacheEnabled("EventIfNotClearedID")]
        [ToolTipText(typeof(XFEvent), "XFEventEventIfNotClearedObjectKeyToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public ObjectKey EventIfNotClearedObjectKey
        {
            get
            {
                if ((this.EventIfNotClearedID != 0)
                    && (this.EventIfNotClearedID != int.MinValue))
                {
                    return new ObjectKey(typeof(XFEvent), this.EventIfNotClearedID);
                }
                return new ObjectKey(typeof(XFEvent), 0);
            }
            set
            {
                if (value != null)
                {
					// As with the acknowledge key, no values or a first value of 0 nulls the
					// column, and any other value is stored as the ID.
					if (value.Values == null || (int)(value.Values[0]) == 0)
                    {
                        this.SetNull("EventIfNotClearedID");
                    }
                    else
                    {
                        this.EventIfNotClearedID = (int)(value.Values[0]);
                    }
                }
            }
        }

        // Wraps ActiveScheduleID as a ScheduleBase key. Like ArmScheduleKey, the setter takes any
        // non-null key's first value and stores 0 when the key has no values.
        [PropertyCacheEnabled("ActiveScheduleID")]
        [ToolTipText(typeof(XFEvent), "XFEventActiveScheduleKeyToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public ObjectKey ActiveScheduleKey
        {
            get
            {
                if ((this.ActiveScheduleID != 0)
                    && (this.ActiveScheduleID != int.MinValue))
                {
                    return new ObjectKey(typeof(ScheduleBase), this.ActiveScheduleID);
                }
                return new ObjectKey(typeof(ScheduleBase), 0);
            }
            set
            {
                if (value != null)
                {
                    if (value.Values == null)
                    {
                        this.ActiveScheduleID = 0;
                    }
                    else
                    {
                        this.ActiveScheduleID = (int)(value.Values[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets user the frame device object who has exclusive access for this particular event.
        /// </summary>
        /// <value>
        /// The controller device object to access this event.
        /// </value>
        [PropertyCacheEnabled("ControllerID,ControllerClassType")]
        [ToolTipText(typeof(XFEvent), "XFEventControllerObjectKeyToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public ObjectKey ControllerObjectKey
        {
            // The key's class comes from ControllerClassType, so it names whichever controller
            // class the event is attached to.
            get
            {
                // With a controller ID set the key carries it. With only a class set, the key is
                // typed but carries 0. With neither, the fallback key is typed as XFEvent with 0.
                if ((this.ControllerID != 0) && (this.ControllerID != int.MinValue))
                {
                    return new ObjectKey(this.ControllerClassType, this.ControllerID);
                }
                else if (this.ControllerClassType != null)
                {
                    return new ObjectKey(this.ControllerClassType, 0);
                }
                return new ObjectKey(typeof(XFEvent), 0);
            }
            set
            {
                if (value != null)
                {
                    
                        if (value.Values == null)
                        {
                            this.ControllerID = 0;
                        }
                        else
                        {
                            this.ControllerID = (int)(value.Values[0]);
                        }                    
                    
                    // The class type is copied from the key even when Values is null. A
                    // controller-typed key without values therefore sets ControllerID to 0 and
                    // keeps the controller class.
                    this.ControllerClassType = value.ClassType;
                }
            }
        }

        /// <summary>
        /// Gets or sets the acknowledger operator object.
        /// </summary>
        /// <value>The acknowledger operator object.</value>
        [UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        [ToolTipText(typeof(XFEvent), "XFEventAcknowledgerNameToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [PropertyCacheEnabled("AcknowledgerID")]
        [ConfigurableAttribute(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public ObjectKey AcknowledgerObjectKey
        {
            // Wraps AcknowledgerID as an Operator key. The setter stores 0 for a key without
            // values and ignores a null key, and it does not check the key's class.
            get
            {
                if ((this.AcknowledgerID != 0)
                    && (this.AcknowledgerID != int.MinValue))
                {
                    return new ObjectKey(typeof(Operator), this.AcknowledgerID);
                }
                return new ObjectKey(typeof(Operator), 0);
            }
            set
            {
                if (value != null)
                {
                    if (value.Values == null)
                    {
                        this.AcknowledgerID = 0;
                    }
                    else
                    {
                        this.AcknowledgerID = (int)(value.Values[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the clearer operator object.
        /// </summary>
        /// <value>The clearer operatro object.</value>
        [UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        [ToolTipText(typeof(XFEvent), "XFEventClearerNameToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [PropertyCacheEnabled("ClearerID")]
        [ConfigurableAttribute(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public ObjectKey ClearerObjectKey
        {
            // Same behaviour as AcknowledgerObjectKey, applied to ClearerID.
            get
            {
                if ((this.ClearerID != 0)
                    && (this.ClearerID != int.MinValue))
                {
                    return new ObjectKey(typeof(Operator), this.ClearerID);
                }
                return new ObjectKey(typeof(Operator), 0);
            }
            set
            {
                if (value != null)
                {
                    if (value.Values == null)
                    {
                        this.ClearerID = 0;
                    }
                    else
                    {
                        this.ClearerID = (int)(value.Values[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the resetter.
        /// </summary>
        /// <value>The resetter.</value>
        [ToolTipText(typeof(XFEvent), "XFEventResetterNameToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [PropertyCacheEnabled("ResetterID")]
        [UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public ObjectKey ResetterObjectKey
        {
            // Same behaviour as AcknowledgerObjectKey, applied to ResetterID.
            get
            {
                if ((this.ResetterID != 0)
                    && (this.ResetterID != int.MinValue))
                {
                    return new ObjectKey(typeof(Operator), this.ResetterID);
                }
                return new ObjectKey(typeof(Operator), 0);
            }
            set
            {
                if (value != null)
                {
                    if (value.Values == null)
                    {
                        this.ResetterID = 0;
                    }
                    else
                    {
                        this.ResetterID = (int)(value.Values[0]);
                    }
                }
            }
        }

        // Folds several columns into one display state. The four active codes branch on
        // Acknowledged; every other ActiveStatus maps to Armed or Disarmed. Acknowledged, OverDue
        // and ClearOverdue are tested before RequireAck. For example, an active event with
        // RequireAck false whose status is OverDue still reports ActiveOverdue.
        [PropertyCacheEnabled("Enabled,ActiveStatus,ArmedStatus,Acknowledged,RequireAck")]
        [MonitorState]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public EventMonitorState MonitorState
        {
            get
            {
                switch (this.ActiveStatus)
                {
                    case EventStateCode.Active:
                    case EventStateCode.ActiveFromNoMainsPower:
                    case EventStateCode.ActiveFromLowBattery:
                    case EventStateCode.ActiveFromFaMode:
                        if (this.Acknowledged == AcknowledgedStatus.Acknowledged)
                        {
                            return EventMonitorState.ActiveAcknowledged;
                        }
                        else if (this.Acknowledged == AcknowledgedStatus.OverDue)
                        {
                            return EventMonitorState.ActiveOverdue;
                        }
                        else if (this.Acknowledged == AcknowledgedStatus.ClearOverdue)
                        {
                            return EventMonitorState.ClearOverdue;
                        }
                        else if ((this.Acknowledged == AcknowledgedStatus.RequiresAck) ||
                            (this.Acknowledged == AcknowledgedStatus.AutoAcked) ||
                            (!RequireAck))
                        {
                            return EventMonitorState.ActiveAckUnknown;
                        }
                        else if (this.Acknowledged == AcknowledgedStatus.AckedByAnotherOperator)
                        {
                            return EventMonitorState.ActiveAcknowledged;
                        }
                        else
                        {
                            return EventMonitorState.ActiveAckUnknown;
                        }
                    default:
                        // Covers every status that is not active, including Inactive. An armed but
                        // disabled event reports Disarmed.
                        if ((this.ArmedStatus == EventStateCode.Armed) && (this.Enabled))
                        {
                            return EventMonitorState.Armed;
                        }
                        else
                        {
                            return EventMonitorState.Disarmed;
                        }
                }
            }
        }

        // Held in _eventMessage rather than in a persistent column. The cache attribute has no
        // source columns listed.
        [PropertyCacheEnabled]
        public string EventMessage
        {
            get
            {
                return this._eventMessage;
            }
            set
            {
                this._eventMessage = value;
            }
        }

        // Kept in the indexer under its own key. The getter returns null if the stored value is
        // not an EventContext. Validate sets it to null when ActiveStatus changes to Inactive.
        [PropertyCacheEnabled]
		public EventContext EventContextParameters {
			get {
				return this["EventContextParameters"] as EventContext;
			}
			set {
				this["EventContextParameters"] = value;
			}
		}

        #endregion Class visible properties

        #region ICrossFireEvent Members

        /// <summary>
        /// Determines whether this event is enabled and armed.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this event is enabled and armed; otherwise, <c>false</c>.
        /// </returns>
        public bool IsEnabledAndArmed()
        {
            // Requires both the Enabled flag and an ArmedStatus of exactly Armed.
            return this.Enabled && this.IsArmed();
        }

        /// <summary>
        /// Determines whether the event's armed state is <c>EventStateCode.Armed</c>
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if the event's armed state is <c>EventStateCode.Armed</c>; otherwise, <c>false</c>.
        /// </returns>
        public bool IsArmed()
        {

            // Only the Armed code counts. Any other ArmedStatus value, including the default, is
            // treated as not armed.
            return this.ArmedStatus == EventStateCode.Armed;

        }

        /// <summary>
        /// Determine if this Event is assigned to a Controller.
        /// </summary>
        /// <returns>
        /// True if added to a Controller.
        /// </returns>
        public bool IsAttachedToAController()
        {
            // Only positive IDs count as attached. A value of 0, a negative value, or the
            // int.MinValue read for a null column all mean a host event.
            return (this.ControllerID > 0);
        }

        #endregion


        #region IObject Interface Members

        /// <summary>
        /// Gets the name of the object.
        /// </summary>
        /// <value></value>
        /// <returns>The name of the object.</returns>
        public string ObjectName
        {
            get
            {
                return this.Name;
            }
        }

        #endregion

        #region ICrossFireObject Members

        /// <summary>
        /// The PartitionID of the object.
        /// </summary>
        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof(XFEvent), "PartitionToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [Configurable(ConfigurableParams.OtherRequiredObject | ConfigurableParams.ExportToConfigured)]
        public ObjectKey PartitionKey
        {
            // IDs below 1, including int.MinValue for a null column, give a key of 0.
            get
            {
                if (this.PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                else
                {
                    return new ObjectKey(typeof(Partition), this.PartitionID);
                }
            }
            set
            {
                // A null key, a key without values, or a null first value sets the partition to
                // the application server's default partition instead of leaving it unset.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                    
                }
                else
                {
                    this.PartitionID = (int)(value.Values[0]);
                }
            }
        }

        #endregion // ICrossFireObject Members

        /// <summary>
        /// Gets the verbs that can be applied to this type.
        /// </summary>
        /// <param name="verb">The verb name.</param>
        /// <returns>An array of strings that enumerated the client executor classes to 
        /// be used to perform the requested operation.</returns>
        public override string[][] Verbs(string verb)
        {
            // For the DenyUpdate verb, one extra executor list holding the instructions-editing
            // executor is appended to the base lists. Every other verb returns the base lists
            // unchanged.
            if (string.CompareOrdinal(verb, typeof(DenyUpdate).FullName) == 0)
            {
                List<string[]> oldVerbs = new List<string[]>(base.Verbs(verb));

                List<string> verbList = new List<string>();
                verbList.Add("LanneDex.CrossFire.Client.ClientComponents.Event.EditInstructionsExecutor");
                oldVerbs.Add(verbList.ToArray());

                return oldVerbs.ToArray();
            }
            else
            {
                return base.Verbs(verb);
            }
        }

        #region Class internal methods

        /// <summary>
        /// Initializes this object with an optional bool to 
        /// indicate if the collection should be 
        /// loaded on enumeration.
        /// </summary>
        /// <param name="loadContainer">if set to <c>true</c> [load container].</param>
        protected override void Initialize(bool loadContainer)
        {
            // Children are loaded only when requested and only for a saved object. An unsaved
            // event, whose ObjectID reads int.MinValue, keeps an empty Container.
            if (loadContainer && (this.ObjectID > 0))
            {
                // Load the action item children that are directly associated with us.
                string whereClause = "SourceID = ? and SourceType = ? and PropertyName != ?";
                // Loads action items whose source is this event, except those on the Acknowledged
                // property. Those are the overdue-activation items, which UpdateAckOverdueAction,
                // UpdateClearOverdueAction and UpdateClearOverdueActionForPanelEvent look up
                // themselves.
                object[] args = { (int)this.ObjectKey.Values[0], this.ObjectKey.ClassType.FullName, "Acknowledged" };
                IDataServiceCollection allObjects = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), whereClause, args) as IDataServiceCollection;
                if (allObjects != null)
                {
                    foreach (IDataServiceObject actionItem in allObjects)
                    {
						this.Container.Add(actionItem);
                    }
                    // The query collection is disposed once its items are in the Container. The
                    // items stay referenced from the Container.
                    allObjects.Dispose();
                }

                whereClause = "EventID = ?";
                args = new object[] { (int)this.ObjectKey.Values[0] };
                allObjects = ClientServerConnection.Instance.FindCollection(typeof(EventAssessLink), whereClause, args) as IDataServiceCollection;
                if (allObjects != null)
                {
                    foreach (IDataServiceObject accessView in allObjects)
                    {
                        // Links to documents go through markOrphanDoc, which flags a link for
                        // deletion when its document is gone. Every link, flagged or not, is then
                        // added so ValidateAccessViews sees all of them.
                        if (((EventAssessLink)accessView).TargetTypeName == "Document")
                        {
                            markOrphanDoc((EventAssessLink)accessView);
                        }
                        this.Container.Add(accessView);
                    }
                    allObjects.Dispose();
                }
            }


            //reset the event for panel
            if (this.ControllerID < 0)
            {
                // A negative ControllerID, including the int.MinValue read for a null column, is
                // rewritten as 0. Later tests such as ControllerID > 0 and
                // CauseListManagedByDevice (== 0) then treat it as a host event.
                this.ControllerID = 0;
            }

            //reset the flag to init for Host Event
            _changedFromHostToPanel = false;

            // All change flags start false on every load. Validate sets them again from the
            // properties changed in that save.
            _activeScheduleChanged = false;
            _armScheduleChanged = false;
            _timeZoneChanged = false;

            // Initialize the base class.                    
             base.Initialize(loadContainer);            
        }

        // Looks up the linked document read-only and without commit. When none is found, the link
        // is marked for deletion and added to the Container so the removal is saved with the
        // event. The query collection is disposed in both cases.
        private void markOrphanDoc(EventAssessLink eaLink)
        {
            string whereClause = "ObjectID = ? ";
            object[] args = { eaLink.TargetID };
            IDataServiceCollection allObjects = ClientServerConnection.Instance.FindCollection(typeof(Documents), whereClause, args, null, CollectionOptions.ReadOnly | CollectionOptions.NoCommit) as IDataServiceCollection;
            if (allObjects == null || allObjects.Count == 0)
            {
                eaLink.MarkForDeletion = true;
                this.Container.Add(eaLink);
            }
            if (allObjects != null)
            {
                allObjects.Dispose();
            }
        }

        // Adds every message link of this event to the Container, querying by ObjectID. Repeat
        // calls on the same object do nothing.
        private void LoadEventMessageLinks()
        {
            if (!this._eventMessageLinksLoaded)
            {
                string whereClause = "EventID = ?";
                object[] args = { this.ObjectID };
                using (IDataServiceCollection allObjects = ClientServerConnection.Instance.FindCollection(typeof(EventMessageLink), whereClause, args) as IDataServiceCollection)
                {
                    if (allObjects != null)
                    {
                        foreach (IDataServiceObject editable in allObjects)
                        {
                            this.Container.Add(editable);
                        }
                    }
                }

                // Set even when the query returned nothing, so an event without links is not
                // queried again.
                this._eventMessageLinksLoaded = true;
            }
        }

        /// <summary>
        /// Validates this object
        /// </summary>
        protected override void Validate()
        {
            // Runs before a save. For a modified event, the dependent-flag rules come first. A new
            // event gets range checks, schedule and overdue action items, its initial armed state,
            // an optional state-change action and a dial-up check. Any other state walks
            // ChangedProperties and reacts per property. Both paths then run the container checks,
            // null an unset zone, check overdue settings, recompute IsMonitoringActive and call
            // base validation. The checks in this class fail by throwing DataServiceException with
            // ReasonCode Invalid.
            if (this.State == ObjectState.Modified)
            {
                // Runs before the per-property switch below, so values it forces, such as
                // RequireAck or a cleared EventIfNotAckedID, are the values the later overdue and
                // monitoring checks see.
                this.ValidateCollaborativeProperties(); // Require that this event is set appropriately for panel events.
            }
            
            // A new event has no change list to drive the switch, so every check and build step
            // runs once. The ranges are 0 to 3600000 for activation delay and minimum active time,
            // 0 to 359999 for the acknowledge time, the same for the clear time when a
            // clear-overdue event is set, and 0 to 200 for priority. Each validator throws rather
            // than returning false.
            if (this.State == ObjectState.New)
            {
                // Check the min active time.
                XFEvent.ValidateActivationDelayTime(this.ActivationDelay.ToString());
                XFEvent.ValidateMinimumActivationTime(this.MinActiveTime.ToString());
                XFEvent.ValidateMaximumNoAckTime(this.MaxNoAckTime.ToString());
                this.ValidateMaximumNoClearTime(this.MaxNoClearTime.ToString());
                XFEvent.ValidatePriority(this.Priority.ToString());
                // On a new object each Update method skips the search for an existing action item
                // and only creates or attaches new ones.
                this.UpdateActiveSchedule();
                this.UpdateArmSchedule();
                this.UpdateAckOverdueAction();
                this.UpdateClearOverdueAction();

                // if this is a newly created event that has ArmedDefault == false, then
                // we need to explictly set ArmedStatus to Disarmed and ActiveStatus to
                // Normal since the EventState would have given some default values
                // which are not relevant in the context otherwise.
                if (this.ArmedDefault)
                {
                    this.ArmedStatus = EventStateCode.Armed;
                }
                else
                {
                    this.ArmedStatus = EventStateCode.Disarmed;
                    this.ActiveStatus = EventStateCode.Inactive;
                }

                // Add action item to generate state change event for the second generation of the client.
                if (LanneDex.CrossFire.Common.Core.CoreEnvironment.IsHybrid || LanneDex.CrossFire.Common.Shared.DataUtilities.IsFeatureLicensed(_victorWebServiceGuid))
                {
                    // Only in hybrid mode or when the feature keyed by the static GUID is
                    // licensed, and only if no state-change action for this GUID exists yet, so
                    // validating again does not add a second one. Its name and description are
                    // translated resource formats filled with the event name.
                    if (ClientServerConnection.Instance.FindObject(typeof(ChangeEventStateAction), "EventGUID = ?", new object[] { this.GUID }, false) == null)
                    {
                        ChangeEventStateAction stateAction = ClientServerConnection.Instance.CreateObject(typeof(ChangeEventStateAction)) as ChangeEventStateAction;
                        stateAction.EventGUID = this.GUID;
                        stateAction.EventStateChange = EventState.Active;
                        stateAction.Name = string.Format(CoreUtilities.GetTranslatedStringFromResourceId(typeof(CoreEvent), "DEFAULT_ACTIVATE_EVENT_ACTION_NAME"), this.Name);
                        stateAction.Description = string.Format(CoreUtilities.GetTranslatedStringFromResourceId(typeof(CoreEvent), "DEFAULT_ACTIVATE_EVENT_ACTION_DESCRIPTION"), this.Name);

                        this.Container.Add(stateAction);
                    }
                }

                // For existing events the dial-up range is checked only when Dialup is among the
                // changed properties.
                ValidateDialup();
            }
            else
            {
                //reset the flag for Desktop
                _changedFromHostToPanel = false;
                // Flags from an earlier save are cleared here, so only properties changed in this
                // save can set them.
                _activeScheduleChanged = false;
                _armScheduleChanged = false;
                _timeZoneChanged = false;

                // The lists are emptied rather than replaced. Copies already handed out by
                // ModifiedScheduleActionIDs and DeletedTriggerActionIDs are separate lists and are
                // not affected.
                if (_modifiedActionIDs != null)
                {
                    _modifiedActionIDs.Clear();
                }

                if (_deletedActionIDs != null)
                {
                    _deletedActionIDs.Clear();
                }

                // Changes are handled in ChangedProperties order, and the time-zone flags depend
                // on it. If TimeZoneID comes first, its case rebuilds the schedule item and the
                // later schedule case only sets its flag. If a schedule change comes first, it
                // rebuilds and the TimeZoneID case skips. Either way one rebuild uses both the new
                // schedule and the new zone. The continue statements just move on to the next
                // change.
                foreach (PropertyChangedEventArgs args in this.ChangedProperties)
                {
                    string propertyName = args.Property;
                    switch (propertyName)
                    {
                        case "ArmedDefault":
                            //Only allow update of ArmedStatus for direct update if there is not more than one cause list item.
                            int? count = new int?(0);
                            int countValue = 0;
                            object[] parameters = new object[] { this.ObjectKey, "ArmedStatus" };
                            // Asks the event server how many cause-list entries drive ArmedStatus
                            // for this event. A null or non-integer reply counts as 0. With more
                            // than one entry the cause list owns the armed state, and the new
                            // default is not written.
                            count = ClientServerConnection.Instance.ServiceRequest(typeof(IEventServer).FullName, "GetCauseListCount", parameters).OperationResult as int?;
                            if (count.HasValue)
                            {
                                countValue = count.Value;
                            }

                            if (countValue > 1)
                            {
                                break;
                            }

                            // Example: with one cause entry, ArmedDefault switched to true and
                            // ArmedStatus currently Disarmed, ArmedStatus becomes Armed. If it is
                            // already Armed, nothing is written.
                            EventStateCode state = this.ArmedDefault ? EventStateCode.Armed : EventStateCode.Disarmed;
                            if (state == this.ArmedStatus)
                            {
                                break;
                            }
                            this.ArmedStatus = state;                            
                            break;

                        // Each timing or priority change is checked alone. The validators throw on
                        // a bad value, so their return values are not used.
                        case "ActivationDelay":
                            XFEvent.ValidateActivationDelayTime(this.ActivationDelay.ToString());
                            break;

                        case "MinActiveTime":
                            XFEvent.ValidateMinimumActivationTime(this.MinActiveTime.ToString());
                            break;

                        case "MaxNoAckTime":
                            XFEvent.ValidateMaximumNoAckTime(this.MaxNoAckTime.ToString());
                            break;

                        case "MaxNoClearTime":
                            this.ValidateMaximumNoClearTime(this.MaxNoClearTime.ToString());
                            break;

                        case "Priority":
                            XFEvent.ValidatePriority(this.Priority.ToString());
                            break;

                        case "ActiveScheduleID":
                            //reset the flag to indicate Time Schedule is updated
                            _activeScheduleChanged = true;
                        
                            // If the time zone has been changed, The Add/Update need to be processed together       
                            if (_timeZoneChanged)
                                continue;

                            this.UpdateActiveSchedule();
                            break;

                        case "ArmScheduleID":
                            //reset the flag to indicate Time Schedule is updated
                            _armScheduleChanged = true;
                        
                            // If the time zone has been changed, The Add/Update need to be processed together       
                            if (_timeZoneChanged)
                                continue;

                            this.UpdateArmSchedule();
                            break;

                        // A changed overdue target rebuilds its activating action item. A target
                        // of 0 or less makes the rebuild remove the existing item.
                        case "EventIfNotAckedID":
                            this.UpdateAckOverdueAction();
                            break;

                        case "EventIfNotClearedID":
                            this.UpdateClearOverdueAction();
                            break;                        

                        // Set for any change of ControllerID: host to panel, panel to host, or one
                        // controller to another. ValidateActions reads it only when the event is
                        // on a controller.
                        case "ControllerID":
                            //The action items for Time Zone need to be re-created 
                            //since the Default Time Zone (Host) == null is not sent to the device.
                            //Plus the old Action Item need to be deleted accross desktop and Services
                            _changedFromHostToPanel = true;                                               
                            break;

                        // _timeZoneChanged is cleared at the start of the edit branch above and in
                        // Initialize. ValidateActions reads it to collect every action item ID.
                        case "TimeZoneID":
                            //if TimeZoneID is changed, no matter new or existing, the action items for time zone need to be reset
                            _timeZoneChanged = true;

                            //Desktop compatibility with Services.
                            if (this.ActiveScheduleID > 0)
                            {
                                // The Add/Update have been sent to services for AddActiveScheduleAction requests. Services will handle
                                if (_activeScheduleChanged)
                                    continue;

                                // If Active Schedule have not be sent, The add/update need to be processed together       
                                this.UpdateActiveSchedule();
                            }
                            else if (this.ArmScheduleID > 0)
                            {
                                // The Add/Update have been sent to services for AddArmScheduleAction requests. Services will handle
                                if (_armScheduleChanged)
                                    continue;

                                // If Arm Schedule have not be sent, The add/update need to be processed together       
                                this.UpdateArmSchedule();
                            }
                            
                            break;

                        case "Name":
                            if (LanneDex.CrossFire.Common.Core.CoreEnvironment.IsHybrid || LanneDex.CrossFire.Common.Shared.DataUtilities.IsFeatureLicensed(_victorWebServiceGuid))
                            {
                                // Keeps the state-change action's name and description in step
                                // with the new name, read from ChangedPropertyDictionary. If no
                                // action exists, nothing is created here.
                                ChangeEventStateAction action = ClientServerConnection.Instance.FindObject(typeof(ChangeEventStateAction), "EventGUID = ?", new object[] { this.GUID }, false) as ChangeEventStateAction;
                                if (action != null)
                                {
                                    action.Name = string.Format(CoreUtilities.GetTranslatedStringFromResourceId(typeof(CoreEvent), "DEFAULT_ACTIVATE_EVENT_ACTION_NAME"), this.ChangedPropertyDictionary["Name"].NewValue);
                                    action.Description = string.Format(CoreUtilities.GetTranslatedStringFromResourceId(typeof(CoreEvent), "DEFAULT_ACTIVATE_EVENT_ACTION_DESCRIPTION"), this.ChangedPropertyDictionary["Name"].NewValue);

                                    this.Container.Add(action);
                                }
                            }
                            break;

                        case "ActiveStatus":
                            if (this.ActiveStatus == EventStateCode.Inactive)
                            {
                                // This event has been turned off,
                                // so we want to make sure the event context
                                // parameters are cleared.
                                this.EventContextParameters = null;
                            }
                            break;

                        case "Dialup":
                            // Re-checks the enum range whenever Dialup was changed on an existing
                            // event.
                            ValidateDialup();
                            break;
                    }
                }
            }

            // These container-wide checks run for every state, after the branch above.
            // ValidateActions reads the flags and lists prepared by the switch, so it must stay
            // after it.
            this.ValidateActions();
            LanneDex.CrossFire.Common.Shared.AppServerValidationHelper.ValidateLocalOnlyObject(this);
            this.ValidateAccessViews();
            this.ValidatePredefinedMessages();

            if (this.TimeZoneID == int.MinValue)
            {
                this.SetNull("TimeZoneID");
            }

            // Runs after the per-property updates, so it checks the final overdue IDs and times,
            // including any that ValidateCollaborativeProperties reset to 0.
            this.ValidateOverdue();
            // Computed last so IsMonitoringActive reflects any ArmedStatus or ActiveStatus written
            // earlier in this Validate.
            this.ValidateMonitoring();

            base.Validate();
        }

        // Example: with Annunciate true, ActiveStatus Active and the event disarmed, the event is
        // monitored only when the system variable keeps disarmed events active. Only the plain
        // Active code counts here, not the other active codes that MonitorState accepts.
        private void ValidateMonitoring()
        {
            // Determine whether our event should be monitored
            // or not based on our current configuration. If the
            // Annunciate flag is set, then we'll monitor it if
            // the event is either Active or if there is a chance
            // that it could become so, depending on if the user
            // has chosen to keep disarmed events active.
            if (!this.IsKeepDisarmedEventActive())
            {
                this.IsMonitoringActive = this.Annunciate &&
                                            this.ActiveStatus == EventStateCode.Active &&
                                            this.IsArmed();
            }
            else
            {
                this.IsMonitoringActive = this.Annunciate &&
                                            this.ActiveStatus == EventStateCode.Active;
            }
        }

		// Reads the EventHandling / KeepDisarmedEventActive system variable on every call. A
		// missing variable, or a value Convert.ToBoolean rejects, gives false.
		private bool IsKeepDisarmedEventActive()
		{
			bool returnValue = false;

			IDataServiceObject keepDisarmedEventActiveVariable = SystemVariables.GetSystemVariable("EventHandling", "KeepDisarmedEventActive");
			if (keepDisarmedEventActiveVariable != null)
			{
				try
				{
					object valueObject = keepDisarmedEventActiveVariable.Property["ValueObject"];
					returnValue = Convert.ToBoolean(valueObject);
				}
				catch
				{
				}
			}

			return returnValue;
		}

        // Accepts integer values from Never through ActivationAndDeactivation inclusive. Any
        // integer cast to DialupValues outside that span throws EventDialupOutOfRange.
        private void ValidateDialup()
        {
            // We need to ensure that the note value is in our supported range.
            if ((int)this.Dialup < (int)DialupValues.Never || (int)this.Dialup > (int)DialupValues.ActivationAndDeactivation)
            {
                DataServiceException ex = new DataServiceException("EventDialupOutOfRange", typeof(XFEvent));
                ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                throw ex;
            }
        }

        // Validate the Overdue setting combinations which don't work on Panel Event
        private void ValidateOverdue()
        {
            // A controller event that requires acknowledgement or clearing may not name a
            // clear-overdue event. After that, either overdue target needs a positive duration.
            if (this.ControllerID > 0)
            {
                if (this.RequireClear || this.RequireAck)
                {
                    if (this.EventIfNotClearedID > 0)
                    {
                        DataServiceException ex = new DataServiceException("PanelEventOverdueAckConfigurationError", typeof(XFEvent));
                        ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                        throw ex;
                    }
                }
            }

            // the EventIfNotAcked doesn't have a time duration specified.
            if (this.EventIfNotAckedID > 0 && this.MaxNoAckTime < 1)
            {
                DataServiceException ex = new DataServiceException("EventOverDueDurationError", typeof(XFEvent));
                ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                throw ex;
            }

            // the EventIfNotCleared doesn't have a time duration specified.
            if (this.EventIfNotClearedID > 0 && this.MaxNoClearTime < 1)
            {
                DataServiceException ex = new DataServiceException("ClearOverDueDurationError", typeof(XFEvent));
                ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                throw ex;
            }

            // The clear-overdue target is loaded so a controller-attached target can be refused.
            if (this.EventIfNotClearedID > 0)
            {
                XFEvent overdueEvent = ClientServerConnection.Instance.FindObject(this.EventIfNotClearedObjectKey, false) as XFEvent;

                // Clear Overdue event can't be a panel event
                if (overdueEvent.ControllerID > 0)
                {
                    DataServiceException ex = new DataServiceException("ClearOverduePanelEventError", typeof(XFEvent));
                    ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Performs collaborative checking of object properties. For example, if a client sets 
        /// AllowsAckWhileActive to true, then RequiredAcknowledgement must also be set to true
        /// </summary>
        private void ValidateCollaborativeProperties()
        {
            // This methods ensures that the properties of this event are set to the
            // correct values for a panel event. Hopefully, the UI will prevent the user from
            // enterring invalid settings, but this is a safety check in case.
            foreach (PropertyChangedEventArgs args in this.ChangedProperties)
            {
                // Runs for every modified event, attached or not. Each changed boolean is read
                // from args.NewValue and applied in list order, so a later case can undo an
                // earlier one. For example, AllowAckWhileActive turned off after RequireClear
                // turned on still forces AllowClearWhileActive false.
                string propertyName = args.Property;
                switch (propertyName)
                {
                    // This event must set Annunciate and Send to journal whenever NeedMsgLog is
                    // turned on.
                    case "NeedMsgLog":
                        // Requiring a message on acknowledge needs acknowledgement, annunciation
                        // and journaling, so all three are turned on.
                        if ((bool)args.NewValue)
                        {
                            this.Annunciate = this.SendToJournal = this.RequireAck = true;
                        }
                        break;
                    // Turning it on needs the same three flags. Turning it off drops the two
                    // options that rely on acknowledging while active: clear while active and ack
                    // always clears.
                    case "AllowAckWhileActive":
                        if ((bool)args.NewValue)
                        {
                            this.Annunciate = this.SendToJournal = this.RequireAck = true;
                        }
                        else
                        {
                            this.AllowClearWhileActive = this.AckAlwaysClears = false;
                        }
                        break;
                    // Acknowledgement that clears needs acknowledgement while active as well as
                    // the three base flags.
                    case "AckAlwaysClears":
                        if ((bool)args.NewValue)
                        {
                            this.Annunciate = this.SendToJournal = this.RequireAck = this.AllowAckWhileActive = true;
                        }
                        break;
                    // This event must set Annunciate and Send to journal whenever NeedMsgLog is
                    // turned on.
                    case "RequireAck":
                        // Turning acknowledgement on needs annunciation and journaling. Turning it
                        // off drops every acknowledge and clear option that depends on it.
                        if ((bool)args.NewValue)
                        {
                            this.Annunciate = this.SendToJournal = true;
                        }
                        else
                        {
                            this.NeedMsgLog = 
                            this.AllowAckWhileActive = 
                            this.AckAlwaysClears = 
                            this.RequireClear = 
                            this.AllowClearWhileActive = 
                            this.RequireAckOnReactivation = 
                            this.MessageRequiredWhenCleared = 
                            this.AckOperatorCannotClear = false;
                            
                            // The acknowledge-overdue target is cleared and its action item
                            // rebuilt, so the existing trigger item is marked for deletion.
                            this.EventIfNotAckedID = 0;
                            this.UpdateAckOverdueAction();
                        }
                        break;
                    // This event must set SendToJournal and disable RequireAck, NeedMsgLog and AllowAckWhileActive if Annunciate is turned off.
                    // If Annunciate is turned on SendToJournal must be set.
                    case "Annunciate":
                        // Annunciating requires journaling. Turning annunciation off drops the
                        // acknowledge options, but RequireClear and its options are left as they
                        // were.
                        if ((bool)args.NewValue)
                        {
                            this.SendToJournal = true;
                        }
                        else
                        {
                            this.NeedMsgLog =
                            this.AllowAckWhileActive = 
                            this.AckAlwaysClears = 
                            this.RequireAck = false;
                        }
                        // Runs for both values but only fails when annunciation is turned off
                        // while the event has assessment links.
                        this.ValidateAnnunciate((bool)args.NewValue);
                        break;
                    // This event must disable SendToJournal and RequireAck, NeedMsgLog and AllowAckWhileActive if SendToJournal is turned off.
                    case "SendToJournal":
                        // Without journaling, annunciation and the acknowledge options are turned
                        // off. RequireClear is not touched here.
                        if ((bool)args.NewValue == false)
                        {
                            this.Annunciate = this.AckAlwaysClears = this.RequireAck = 
                            this.NeedMsgLog = this.AllowAckWhileActive = false;
                        }
                        break;
                    // Requiring a clear needs the acknowledge chain and excludes
                    // ack-always-clears. Turning it off drops the clear options, zeroes
                    // MaxNoClearTime and removes the clear-overdue target and its action item.
                    case "RequireClear":
                        if ((bool)args.NewValue)
                        {
                            this.Annunciate = this.SendToJournal = this.RequireAck = true;
                            this.AckAlwaysClears = false;
                        }
                        else
                        {
                            this.AllowClearWhileActive = this.RequireAckOnReactivation = 
                                this.AckOperatorCannotClear = 
                            this.MessageRequiredWhenCleared = false;

                            this.MaxNoClearTime = 0;
                            this.EventIfNotClearedID = 0;
                            this.UpdateClearOverdueAction();

                        }
                        break;
                    // Either option needs RequireClear and the acknowledge chain, and excludes
                    // ack-always-clears.
                    case "MessageRequiredWhenCleared":
                    case "RequireAckOnReactivation":
                        if ((bool)args.NewValue)
                        {
                            this.RequireAck = this.SendToJournal = this.Annunciate = this.RequireClear = true;
                            this.AckAlwaysClears = false;
                        }
                        break;
                    // Clearing while active also needs acknowledging while active, RequireClear
                    // and the acknowledge chain.
                    case "AllowClearWhileActive":
                        if ((bool)args.NewValue)
                        {
                            this.AllowAckWhileActive = this.RequireClear = this.RequireAck = this.SendToJournal = this.Annunciate = true;
                            this.AckAlwaysClears = false;
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Ensures that the collection of predefined messages 
        /// for the event do not exceed the maximum number of 
        /// allowed predefined messages.
        /// </summary>
        private void ValidatePredefinedMessages()
        {
            // Counts message links in the Container that are not marked for deletion. A positive
            // MessageID counts as one direct message; otherwise the link's GroupID is collected.
            // Group members are counted with one query, and the limit is effectively a total above
            // 100. Example: 40 direct links plus groups with 70 members in all gives 110 and
            // throws TooManyPredefinedMessages. A message reached both directly and through a
            // group counts twice.
            int directMessageCount = 0;
            List<int> groupIDs = new List<int>();
            foreach (IDataServiceObject link in this.Container)
            {
                if (link is EventMessageLink)
                {
                    EventMessageLink predefinedMessageLink = link as EventMessageLink;
                    if (predefinedMessageLink != null)
                    {
                        if (!predefinedMessageLink.MarkForDeletion)
                        {
                            if (predefinedMessageLink.MessageID > 0)
                            {
                                directMessageCount++;
                            }
                            else
                            {
                                groupIDs.Add(predefinedMessageLink.GroupID);
                            }
                        }
                        predefinedMessageLink.Dispose();
                    }
                }
            }

            // Without group links only the direct count is tested.
            if (groupIDs.Count == 0)
            {
                if (directMessageCount > 100)
                {
                    DataServiceException ex = new 
                        DataServiceException("TooManyPredefinedMessages", typeof(XFEvent));
                    ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                    throw ex;
                }
            }
            else if (groupIDs.Count > 0)
            {
                object[] groupIDArray = new object[groupIDs.Count];
                for (int index = 0; index < groupIDs.Count; index++)
                {
                    groupIDArray[index] = groupIDs[index];
                }

                // No where clause is set. The IN statement alone limits rows to the collected
                // group IDs.
                CollectionCriteria criteria = new CollectionCriteria(typeof(GroupMember).FullName, null, null);
                InStatementInfo inStatementInfo = new InStatementInfo(typeof(GroupMember).FullName, "GroupID", groupIDArray);
                criteria.InStatementInfo = inStatementInfo;
                int indirectMessageCount = 0;
                IDataServiceCollection associatedMessages = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;
                if (associatedMessages != null)
                {
                    indirectMessageCount = associatedMessages.Count;
                    associatedMessages.Dispose();
                }

                // With no direct links the member count alone must stay within 100. Otherwise
                // their sum must.
                if (directMessageCount == 0)
                {
                    if (indirectMessageCount > 100)
                    {
                        DataServiceException ex = new 
                            DataServiceException("TooManyPredefinedMessages", typeof(XFEvent));
                        ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                        throw ex;
                    }
                }
                else if ((directMessageCount + indirectMessageCount) > 100)
                {
                    DataServiceException ex = new 
                        DataServiceException("TooManyPredefinedMessages", typeof(XFEvent));
                    ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Checks to ensure the UI is setting a valid combination of Annunciate and SendToMonitor for the current state
        /// of the event.
        /// </summary>
        /// <param name="newValue">The new value of the Annunciate property.</param>
        private void ValidateAnnunciate(bool newValue)
        {
            // Queries assessment links read-only and without commit. Turning annunciation off is
            // refused while any link exists. Turning it on always passes, though the query still
            // runs.
            string whereClause = "EventID = ?";
            object[] args = { this.ObjectID };
            IDataServiceCollection allObjects = ClientServerConnection.Instance.FindCollection(typeof(EventAssessLink), whereClause, args, null, CollectionOptions.ReadOnly | CollectionOptions.NoCommit) as IDataServiceCollection;
            if (allObjects != null)
            {
                if (allObjects.Count > 0 && newValue == false)
                {
                    DataServiceException ex = new DataServiceException("AssessableEventsCantChangeSendToMonitorFalse", typeof(XFEvent));
                    ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                    throw ex;
                }

                allObjects.Dispose();
            }
        }

        /// <summary>
        /// Ensures that there are no duplicate types of assessable resources for this event.
        /// </summary>
        private void ValidateAccessViews()
        {
            // Each assessment link in the Container that is not marked for deletion contributes
            // its target type. A second link of the same type throws DuplicateAssessType. Orphan
            // links flagged in Initialize are skipped.
            List<string> assessTypes = new List<string>();

            foreach (object item in this.Container)
            {
                EventAssessLink eventAssessLink = item as EventAssessLink;
                if (eventAssessLink != null && !eventAssessLink.MarkForDeletion)
                {
                    // Types are compared as exact, case-sensitive strings taken from the
                    // TargetType property.
                    string linkType = eventAssessLink.Property["TargetType"].ToString();
                    bool typeExists = false;

                    foreach (string existingType in assessTypes)
                    {
                        if (linkType == existingType)
                        {
                            typeExists = true;
                            break;
                        }
                    }

                    if (!typeExists)
                    {
                        assessTypes.Add(linkType);
                    }
                    else
                    {
                        DataServiceException ex = new DataServiceException("DuplicateAssessType", typeof(XFEvent));
                        ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                        throw ex;
                    }
                }
            }
        }

        // ensure we have all collaborative actions
        private void ValidateActions()
        {
            // Keypad actions are not allowed on non controller events. 
            // ISC trackLink mode are not allowed on non controller events. 
            bool isNotControllerEvent = (ControllerID <= 0);

            //Initialize the modified Action IDs if not a new event and the time zone has changed.
            if (_timeZoneChanged)
            {                            
                // When the time zone changed, the ObjectID of every ActionItem held directly in
                // the Container is recorded as modified, whether or not it belongs to a schedule.
                foreach (object item in this.Container)
                {
                    if (item is ActionItem)
                    {
                        ActionItem actionItem = item as ActionItem;

                        if (actionItem != null)
                        {
                            // add the modified Action item's ID (only for Def Groups and Time Zone Activation actions)
                            if (_modifiedActionIDs == null)
                            {
                                _modifiedActionIDs = new List<int>();
                            }
                            this._modifiedActionIDs.Add(actionItem.ObjectID);
                        }
                    }                                
                }
            }// END if(_timeZoneChanged)

            // Time zone gets onto the panel for host events when two conditions are satisfied:
            // 1- Host event being activated by a time spec
            // 2- Action is activating event with a time zone
            if (isNotControllerEvent)
            {
                // Host events refuse keypad and ISC track-link actions, identified by the
                // ActionFilterAttribute on the action object's type. Actions that implement
                // IValidateAction then validate themselves.
                foreach (object item in this.Container)
                {
                    if (item is ActionItem)
                    {
                        ActionItem actionItem = item as ActionItem;
                        if (actionItem != null)
                        {
                            Type actionType = actionItem.ActionObject.GetType();
                            ActionFilterAttribute attr = (ActionFilterAttribute)Attribute.GetCustomAttribute(actionType, typeof(ActionFilterAttribute));

                            if (attr != null && attr.Filter == ActionFilterTypes.KeypadAction)
                            {
                                var exception = new DataServiceException("KeypadActionsNotAllowed", typeof(XFEvent));
                                exception.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                                throw exception;
                            }

                            // ISC trackLink mode are not allowed on non controller events. 
                            if (attr != null && attr.Filter == ActionFilterTypes.ISCTrackLink)
                            {
                                var exception = new DataServiceException(nameof(LanneDex.CrossFire.Common.Shared.ValidationMessages.ISCTrackLinkModeActionsNotAllowed), typeof(XFEvent));
                                exception.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                                throw exception;
                            }

                            if (actionItem.ActionObject != null && actionItem.ActionObject is IValidateAction)
                            {
                                IValidateAction actionObject = actionItem.ActionObject as IValidateAction;

                                if (actionObject != null)
                                {
                                    actionObject.Validate(actionItem);
                                }
                            }
                        }
                   }
                }
            }
            else
            {
                //When event is converted from a Host Event for Time Zone adjustment,
                //the container is emptied for rebuild to avoid conflaction of two time zones for the same time spec.
                if (_changedFromHostToPanel)
                {
                    // Reached for controller events whose ControllerID changed in this save. If a
                    // schedule changed too, action items inside each TimeSpec in the Container are
                    // recorded as modified.
                    foreach (object item in this.Container)
                    {
                        if (_activeScheduleChanged || _armScheduleChanged)
                        {
                            if (item is TimeSpec)
                            {
                                TimeSpec timeSpec = item as TimeSpec;
                                if (timeSpec == null)
                                {
                                    continue;
                                }

                                foreach (object timeSpecItem in timeSpec.Container)
                                {
                                    if (timeSpecItem is ActionItem)
                                    {
                                        ActionItem actionItem = timeSpecItem as ActionItem;

                                        if (actionItem != null)
                                        {
                                            // add the modified Action item's ID (only for Def Groups and Time Zone Activation actions)
                                            if (_modifiedActionIDs == null)
                                            {
                                                _modifiedActionIDs = new List<int>();
                                            }
                                            this._modifiedActionIDs.Add(actionItem.ObjectID);
                                        }
                                    }
                                }
                            }
                        }// END If Schedule is changed

                        // Items marked for deletion are recorded as deleted trigger actions. The
                        // rest run their own validation.
                        if (item is ActionItem)
                        {
                            ActionItem actionItem = item as ActionItem;
                            if (actionItem != null)
                            {
                                if (actionItem.MarkForDeletion)
                                {
                                    if (_deletedActionIDs == null)
                                    {
                                        _deletedActionIDs = new List<int>();
                                    }
                                    this._deletedActionIDs.Add(actionItem.ObjectID);
                                }
                                else if (actionItem.ActionObject != null && actionItem.ActionObject is IValidateAction)
                                {
                                    IValidateAction actionObject = actionItem.ActionObject as IValidateAction;

                                    if (actionObject != null)
                                    {
                                        actionObject.Validate(actionItem);
                                    }
                                }
                            }
                        }
                    }
                }// END If Converted from a Host Event

                // Every controller event then refuses ISC track-link actions and runs each
                // action's own validation. Keypad actions are allowed here, unlike on host events.
                foreach (object item in this.Container)
                {
                    if (item is ActionItem)
                    {
                        ActionItem actionItem = item as ActionItem;
                        if (actionItem != null)
                        {
                            Type actionType = actionItem.ActionObject.GetType();
                            ActionFilterAttribute attr = (ActionFilterAttribute)Attribute.GetCustomAttribute(actionType, typeof(ActionFilterAttribute));
                            
                            // ISC trackLink mode are not allowed on non controller events. 
                            if (attr != null && attr.Filter == ActionFilterTypes.ISCTrackLink)
                            {
                                DataServiceException exception = new DataServiceException(nameof(LanneDex.CrossFire.Common.Shared.ValidationMessages.ISCTrackLinkModeActionsNotAllowed), typeof(XFEvent));
                                exception.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                                throw exception;
                            }

                            if (actionItem.ActionObject is IValidateAction)
                            {
                                IValidateAction actionObject = actionItem.ActionObject as IValidateAction;
                                if (actionObject != null)
                                {
                                    actionObject.Validate(actionItem);
                                }
                            }
                        }
                    }
                }
            }// END if(isNotControllerEvent)
        }// END method
       
        // Before base deletion, gathers dependants into the Container. Events whose overdue
        // targets point here get those IDs set to 0 and are saved with the delete. Message links
        // and video links are marked for deletion. In hybrid or licensed setups, causes, action
        // pairs and state-change actions are marked too. Personnel action items are marked when
        // that type is registered. All of this happens before base.Delete is called.
        protected override void Delete()
        {
            string whereClause = "EventIfNotAckedID = ? OR EventIfNotClearedID = ?";
            object[] args = { this.ObjectID, this.ObjectID };
            using (IDataServiceCollection allEvents = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.CrossFire.Common.Objects.XFEvent), whereClause, args) as IDataServiceCollection)
            {
                if (allEvents != null)
                {
                    // Referencing events are enumerated without loading their own children. Only
                    // the two overdue IDs are changed.
                    allEvents.LoadContainerOnEnumeration = false;

                    foreach (IXFEvent referencingEvent in allEvents)
                    {
                        // One event may point here for both purposes, so each field is tested and
                        // reset separately.
                        if (referencingEvent.EventIfNotAckedID == this.ObjectID)
                        {
                            referencingEvent.EventIfNotAckedID = 0;
                        }

                        if (referencingEvent.EventIfNotClearedID == this.ObjectID)
                        {
                            referencingEvent.EventIfNotClearedID = 0;
                        }

                        this.Container.Add(referencingEvent);
                    }
                }
            }

            // Message links are found by this event's key value and marked for deletion.
            whereClause = "EventID = ?";
            args = new object[] { (int)this.ObjectKey.Values[0] };
            using (IDataServiceCollection allObjects = ClientServerConnection.Instance.FindCollection(typeof(EventMessageLink), whereClause, args) as IDataServiceCollection)
            {
                if (allObjects != null)
                {
                    foreach (EventMessageLink messageLink in allObjects)
                    {
                        messageLink.MarkForDeletion = true;
                        this.Container.Add(messageLink);
                    }
                }
            }

            // Cleanup /remove the video links, we no longer care
            // about them once we're gone.
            whereClause = "EventGUID = ?";
            // Video links are matched by GUID, not by ObjectID.
            args = new object[] { this.GUID };
            using (IDataServiceCollection allVideo = ClientServerConnection.Instance.FindCollection(typeof(EventRecordVideoLink), whereClause, args) as IDataServiceCollection)
            {
                if (allVideo != null)
                {
                    allVideo.LoadContainerOnEnumeration = false;
                    foreach (EventRecordVideoLink eventVideoLink in allVideo)
                    {
                        eventVideoLink.MarkForDeletion = true;
                        this.Container.Add(eventVideoLink);
                    }
                }
            }

            // The same hybrid-or-licensed condition that creates the state-change action in
            // Validate decides whether these GUID-keyed records are removed.
            if (LanneDex.CrossFire.Common.Core.CoreEnvironment.IsHybrid || LanneDex.CrossFire.Common.Shared.DataUtilities.IsFeatureLicensed(_victorWebServiceGuid))
            {
                using (DataServiceCollection causes = ClientServerConnection.Instance.FindCollection(typeof(EventCause), "EventGUID = ?", new object[] { this.GUID }, null) as DataServiceCollection)
                {
                    if (causes != null)
                    {
                        causes.LoadContainerOnEnumeration = false;

                        foreach (IDataServiceObject cause in causes)
                        {
                            cause.MarkForDeletion = true;
                            this.Container.Add(cause);
                        }
                    }
                }

                using (DataServiceCollection pairs = ClientServerConnection.Instance.FindCollection(typeof(EventActionItemPair), "EventGUID = ?", new object[] { this.GUID }) as DataServiceCollection)
                {
                    if (pairs != null)
                    {
                        foreach (IDataServiceObject pair in pairs)
                        {
                            pair.MarkForDeletion = true;
                            this.Container.Add(pair);
                        }
                    }
                }

                using (DataServiceCollection stateActions = ClientServerConnection.Instance.FindCollection(typeof(ChangeEventStateAction), "EventGUID = ?", new object[] { this.GUID }) as DataServiceCollection)
                {
                    if (stateActions != null)
                    {
                        foreach (IDataServiceObject stateAction in stateActions)
                        {
                            stateAction.MarkForDeletion = true;
                            this.Container.Add(stateAction);
                        }
                    }
                }
            }

            // Delete the personnel action items
            whereClause = "EventID = ? ";
            args = new object[] { this.ObjectID };
            // The personnel action item type is resolved by name through TypeManager. If it is not
            // registered, those items are left alone.
            Type personnelActionItemType = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.PersonnelActionItem"];

            if (personnelActionItemType != null)
            {
                using (IDataServiceCollection allObjects = ClientServerConnection.Instance.FindCollection(personnelActionItemType, whereClause, args) as IDataServiceCollection)
                {
                    if (allObjects != null)
                    {
                        foreach (IDataServiceObject personnelActionItem in allObjects)
                        {
                            personnelActionItem.MarkForDeletion = true;
                            this.Container.Add(personnelActionItem);
                        }
                    }
                    personnelActionItemType = null;
                }
            }

            base.Delete();
        }

        /// <summary>
        /// Copies the settings, action items, assessment links and predefined message links of this event to another event.
        /// </summary>
        /// <param name="newObject">The event that receives the copy.</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // Copies configuration and children, not runtime state. This method does not copy
            // Name, GUID, PartitionID, ActiveStatus, ArmedStatus, acknowledgement fields or
            // operator IDs. A null argument, or one that is not an IXFEvent, throws
            // ArgumentException.
            if (newObject == null)
            {
                throw new ArgumentException("CopyTo of Event Object did not get an IXFEvent Object passed in.");
            }

            IXFEvent newEvent = newObject as IXFEvent;
            if (newEvent == null)
            {
                throw new ArgumentException("CopyTo of Event Object did not get an IXFEvent Object passed in.");
            }

            // State images are copied before the field assignments.
            ObjectUtils.CopyStateImages(this, newEvent);
            newEvent.Description = this.Description;
            newEvent.Enabled = this.Enabled;
            newEvent.AckAlwaysClears = this.AckAlwaysClears;
            newEvent.ActivateText = this.ActivateText;
            newEvent.ActivationDelay = this.ActivationDelay;
            newEvent.ActiveScheduleID = this.ActiveScheduleID;
            newEvent.AllowAckWhileActive = this.AllowAckWhileActive;
            newEvent.Annunciate = this.Annunciate;
            newEvent.SendToJournal = this.SendToJournal;
            newEvent.ArmedDefault = this.ArmedDefault;
            newEvent.ArmScheduleID = this.ArmScheduleID;
            newEvent.ControllerClassType = this.ControllerClassType;
            newEvent.ControllerID = this.ControllerID;
            newEvent.DeactivateText = this.DeactivateText;
            newEvent.EventBreakthrough = this.EventBreakthrough;
            // An unset acknowledge-overdue ID (int.MinValue) is skipped so the copy keeps its own
            // value. For the clear-overdue ID only positive values are copied.
            if (this.EventIfNotAckedID != int.MinValue)
            {
                newEvent.EventIfNotAckedID = this.EventIfNotAckedID;
            }
            newEvent.Instructions = this.Instructions;
            newEvent.MaxNoAckTime = this.MaxNoAckTime;
            newEvent.MinActiveTime = this.MinActiveTime;
            newEvent.NeedMsgLog = this.NeedMsgLog;
            newEvent.Priority = this.Priority;
            newEvent.RequireAck = this.RequireAck;
            newEvent.TimeZoneID = this.TimeZoneID;
            newEvent.MapID = this.MapID;
            newEvent.RequireClear = this.RequireClear;
            newEvent.AllowClearWhileActive = this.AllowClearWhileActive;
            newEvent.MessageRequiredWhenCleared = this.MessageRequiredWhenCleared;
            newEvent.RequireAckOnReactivation = this.RequireAckOnReactivation;
            newEvent.AckOperatorCannotClear = this.AckOperatorCannotClear;
            newEvent.RemainSilent = this.RemainSilent;
            newEvent.MaxNoClearTime = this.MaxNoClearTime;
            newEvent.LogAllCausesToJournal = this.LogAllCausesToJournal;
            if (this.EventIfNotClearedID > 0)
            {
                newEvent.EventIfNotClearedID = this.EventIfNotClearedID;
            }
            newEvent.MaintenanceMode = this.MaintenanceMode;
            newEvent.Dialup = this.Dialup;

            IDataServiceObject newEventObject = newEvent;

            // Action items and assessment links are cloned into new objects through their own
            // CopyTo. Other Container items are not copied.
            foreach (object item in this.Container)
            {
                ActionItem actionItem = item as ActionItem;
                if (actionItem != null)
                {
                    IActionItem newActionItem = ClientServerConnection.Instance.CreateObject(typeof(ActionItem)) as IActionItem;
                    actionItem.CopyTo(newActionItem);
                    newEventObject.Container.Add(newActionItem);
                }
                else
                {
                    EventAssessLink assessLink = item as EventAssessLink;
                    if (assessLink != null)
                    {
                        IEventAssessLink newAssessLink = ClientServerConnection.Instance.CreateObject(typeof(EventAssessLink)) as IEventAssessLink;
                        assessLink.CopyTo(newAssessLink);
                        newEventObject.Container.Add(newAssessLink);
                    }
                }
            }

            // For a source with a key, message links are read from storage and cloned. For a
            // source without a key, the links already in the Container are added to the copy as
            // the same instances, skipping those marked for deletion.
            if (this.ObjectKey != null)
            {
                string whereClause = "EventID = ?";
                object[] args = { (int)this.ObjectKey.Values[0] };
                IDataServiceCollection messageLinks = ClientServerConnection.Instance.FindCollection(typeof(EventMessageLink), whereClause, args) as IDataServiceCollection;
                if (messageLinks != null)
                {
                    foreach (IDataServiceObject messageLink in messageLinks)
                    {
                        IEventMessageLink newMessageLink = ClientServerConnection.Instance.CreateObject(typeof(EventMessageLink)) as IEventMessageLink;
                        messageLink.CopyTo(newMessageLink);
                        newEventObject.Container.Add(newMessageLink);
                    }
                    messageLinks.Dispose();
                }
            }
            else
            {
                foreach (IDataServiceObject item in this.Container)
                {
                    if (item is EventMessageLink)
                    {
                        EventMessageLink messageLink = (EventMessageLink)item;
                        if (messageLink != null && !messageLink.MarkForDeletion)
                        {
                            newEventObject.Container.Add(messageLink);
                        }
                    }
                }
            }

            // The base copy runs last, after the event fields and children have been set.
            base.CopyTo(newObject);
        }

        /// <summary>
        /// Returns the name of the event.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Builds the audit information; for field audits of changes, the IDs are converted to names and
        /// entries whose value did not change are left out.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Only for field audits of ObjectChanged messages. IDs are first turned into names.
            // Entries whose NewValue and OldValue are the same object, compared as object
            // references, are then dropped. If nothing is left, the converted list is passed on
            // unfiltered.
            if (enableFieldAudit && messageType.Equals("ObjectChanged"))
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
                if (args != null && args.Count() > 0)
                {
                    // The filtered array goes to the base method only when it has at least one
                    // entry.
                    PropertyChangedEventArgs[] changedArgs = args.Where(arg => arg.NewValue != arg.OldValue).ToArray();
                    if (changedArgs != null && changedArgs.Count() > 0)
                    {
                        return base.ObjectAuditInfo(messageType, changedArgs, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
                    }
                }
            }

            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        /// <summary>
        /// Validates the activation delay (0 to 3600000).
        /// </summary>
        public static bool ValidateActivationDelayTime(string valueToValidate)
        {
            // Parses with the current culture. A value outside 0 to 3600000, a format error or an
            // overflow all throw EventActivationDelayOutOfRange, so a call that returns always
            // returns true.
            bool isValid = true;
            try
            {
                // ActivationDelay is a long, so a stored value above int.MaxValue, such as
                // 5000000000, overflows int.Parse and is reported as out of range.
                int value = int.Parse(valueToValidate, CultureInfo.CurrentCulture);
                if (value < 0 || value > 3600000)
                {
                    isValid = false;
                }
            }
            catch (OverflowException)
            {
                isValid = false;
            }
            catch (FormatException)
            {
                isValid = false;
            }

            if (!isValid)
            {
                DataServiceException ex = new DataServiceException("EventActivationDelayOutOfRange", typeof(XFEvent));
                ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                throw ex;
            }
            return isValid;
        }

        /// <summary>
        /// Validates the minimum active time (0 to 3600000).
        /// </summary>
        public static bool ValidateMinimumActivationTime(string valueToValidate)
        {
            // Same parse-and-throw pattern with the same 0 to 3600000 bounds, reported as
            // EventMinActiveTimeOutOfRange.
            bool isValid = true;
            try
            {
                int value = int.Parse(valueToValidate, CultureInfo.CurrentCulture);
                if (value < 0 || value > 3600000)
                {
                    isValid = false;
                }
            }
            catch (OverflowException)
            {
                isValid = false;
            }
            catch (FormatException)
            {
                isValid = false;
            }

            if (!isValid)
            {
                DataServiceException ex = new DataServiceException("EventMinActiveTimeOutOfRange", typeof(XFEvent));
                ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                throw ex;
            }
            return isValid;
        }

        /// <summary>
        /// Validates the maximum time without acknowledgement (0 to 359999).
        /// </summary>
        public static bool ValidateMaximumNoAckTime(string valueToValidate)
        {
            // The upper bound is exclusive: 359999 passes and 360000 throws
            // EventMaxNoAckTimeOutOfRange.
            bool isValid = true;
            try
            {
                int value = int.Parse(valueToValidate, CultureInfo.CurrentCulture);
                if (value < 0 || value >= 360000)
                {
                    isValid = false;
                }
            }
            catch (OverflowException)
            {
                isValid = false;
            }
            catch (FormatException)
            {
                isValid = false;
            }

            if (!isValid)
            {
                DataServiceException ex = new DataServiceException("EventMaxNoAckTimeOutOfRange", typeof(XFEvent));
                ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                throw ex;
            }
            return isValid;
        }

        /// <summary>
        /// Validates the maximum time without clearing (0 to 359999) when a clear overdue event is set.
        /// </summary>
        private bool ValidateMaximumNoClearTime(string valueToValidate)
        {
            // An instance method, because the check depends on EventIfNotClearedID. With no
            // clear-overdue event set, any value passes, including one already out of range.
            if (this.EventIfNotClearedID <= 0)
            {
                return true;
            }

            bool isValid = true;
            try
            {
                int value = int.Parse(valueToValidate, CultureInfo.CurrentCulture);
                if (value < 0 || value >= 360000)
                {
                    isValid = false;
                }
            }
            catch (OverflowException)
            {
                isValid = false;
            }
            catch (FormatException)
            {
                isValid = false;
            }

            if (!isValid)
            {
                DataServiceException ex = new DataServiceException("EventMaxNoClearTimeOutOfRange", typeof(XFEvent));
                ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                throw ex;
            }
            return isValid;
        }

        /// <summary>
        /// Validates the priority (0 to 200); an empty value is accepted.
        /// </summary>
        public static bool ValidatePriority(string valueToValidate)
        {
            // An empty string passes without parsing. Otherwise Convert.ToInt32 is used: a format
            // error, or a value outside 0 to 200, throws EventPriorityOutOfRange.
            bool isValid = true;
            if (valueToValidate.Length == 0)
            {
                return true;
            }

            try
            {
                int value = Convert.ToInt32(valueToValidate);
                if (value < 0 || value > 200)
                {
                    isValid = false;
                }
            }
            catch (FormatException)
            {
                isValid = false;
            }

            if (!isValid)
            {
                DataServiceException ex = new DataServiceException("EventPriorityOutOfRange", typeof(XFEvent));
                ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                throw ex;
            }
            return isValid;
        }

        /// <summary>
        /// Gets a copy of the IDs of the schedule action items that were modified.
        /// </summary>
        public List<int> ModifiedScheduleActionIDs()
        {
            // Returns a copy so callers cannot change the internal list. It is null until an ID
            // has first been collected, and an empty list after a later Validate has cleared it.
            List<int> result = null;
            if (_modifiedActionIDs != null)
            {
                result = new List<int>(_modifiedActionIDs);
            }
            return result;
        }

        /// <summary>
        /// Gets a copy of the IDs of the trigger action items that were deleted.
        /// </summary>
        public List<int> DeletedTriggerActionIDs()
        {
            // Same copy semantics as ModifiedScheduleActionIDs, for action items recorded as
            // deleted when a controller event's ControllerID changed.
            List<int> result = null;
            if (_deletedActionIDs != null)
            {
                result = new List<int>(_deletedActionIDs);
            }
            return result;
        }

        /// <summary>
        /// Creates, updates or removes the action item that activates the acknowledge overdue event.
        /// </summary>
        private void UpdateAckOverdueAction()
        {
            // Looks for the existing trigger item: this event as source, property Acknowledged,
            // value Acknowledged. That search is skipped for new events. With no target the item
            // is removed. With a target the existing item is repointed or a new ActivateEvent item
            // is built. Controller events finish by rebuilding the OverDue item too.
            IActionItem overdueAction = null;
            string propertyName = "Acknowledged";
            if (this.State != ObjectState.New)
            {
                overdueAction = ClientServerConnection.Instance.FindObject(typeof(ActionItem), "TargetType = ? and SourceID = ? and SourceType = ? and PropertyName = ? and PropertyValue = ?", new object[] { typeof(XFEvent).FullName, this.ObjectID, typeof(XFEvent).FullName, propertyName, (int)AcknowledgedStatus.Acknowledged }, true) as IActionItem;
            }

            // A controller event that loses its acknowledge-overdue target also has MaxNoAckTime
            // reset to 0.
            if (overdueAction != null && this.EventIfNotAckedID <= 0)
            {
                if (this.ControllerID > 0)
                {
                    this.MaxNoAckTime = 0;
                }
                overdueAction.MarkForDeletion = true;
                this.Container.Add(overdueAction);
            }

            // The repointed or new item goes into the Container so it is saved with the event.
            if (this.EventIfNotAckedID > 0)
            {
                if (overdueAction != null)
                {
                    overdueAction.SourceID = this.ObjectID;
                    overdueAction.TargetID = this.EventIfNotAckedID;
                }
                else
                {
                    ActivateEvent activateEvent = new ActivateEvent();
                    activateEvent.TargetId = this.EventIfNotAckedID;
                    activateEvent.TargetType = typeof(XFEvent).FullName;
                    overdueAction = ClientServerConnection.Instance.CreateObject(typeof(ActionItem)) as IActionItem;
                    overdueAction.ActionObject = activateEvent;
                    overdueAction.PropertyName = propertyName;
                    // The trigger value is the enum's integer written with the invariant culture.
                    overdueAction.PropertyValue = ((int)AcknowledgedStatus.Acknowledged).ToString(CultureInfo.InvariantCulture);
                    overdueAction.TargetID = this.EventIfNotAckedID;
                    overdueAction.TargetType = this.GetType();
                }
                this.Container.Add(overdueAction);
            }

            // Only controller events rebuild the clear-overdue trigger here, because for them it
            // activates the acknowledge-overdue target.
            if (this.ControllerID > 0)
            {
                this.UpdateClearOverdueActionForPanelEvent();
            }
        }

        /// <summary>
        /// Creates, updates or removes the action item that activates the clear overdue event.
        /// </summary>
        private void UpdateClearOverdueAction()
        {
            // Same shape as UpdateAckOverdueAction, but keyed on the OverDue value and pointed at
            // EventIfNotClearedID. There is no controller-specific step.
            IActionItem overdueAction = null;
            string propertyName = "Acknowledged";
            if (this.State != ObjectState.New)
            {
                overdueAction = ClientServerConnection.Instance.FindObject(typeof(ActionItem), "TargetType = ? and SourceID = ? and SourceType = ? and PropertyName = ? and PropertyValue = ?", new object[] { typeof(XFEvent).FullName, this.ObjectID, typeof(XFEvent).FullName, propertyName, (int)AcknowledgedStatus.OverDue }, true) as IActionItem;
            }

            if (overdueAction != null && this.EventIfNotClearedID <= 0)
            {
                overdueAction.MarkForDeletion = true;
                this.Container.Add(overdueAction);
            }

            if (this.EventIfNotClearedID > 0)
            {
                if (overdueAction != null)
                {
                    overdueAction.SourceID = this.ObjectID;
                    overdueAction.TargetID = this.EventIfNotClearedID;
                }
                else
                {
                    ActivateEvent activateEvent = new ActivateEvent();
                    activateEvent.TargetId = this.EventIfNotClearedID;
                    activateEvent.TargetType = typeof(XFEvent).FullName;
                    overdueAction = ClientServerConnection.Instance.CreateObject(typeof(ActionItem)) as IActionItem;
                    overdueAction.ActionObject = activateEvent;
                    overdueAction.PropertyName = propertyName;
                    overdueAction.PropertyValue = ((int)AcknowledgedStatus.OverDue).ToString(CultureInfo.InvariantCulture);
                    overdueAction.TargetID = this.EventIfNotClearedID;
                    overdueAction.TargetType = this.GetType();
                }
                this.Container.Add(overdueAction);
            }
        }

        /// <summary>
        /// For panel events that require clearing, the acknowledge overdue host event is activated when the clear is overdue.
        /// </summary>
        private void UpdateClearOverdueActionForPanelEvent()
        {
            // Any existing OverDue trigger item is first marked for deletion.
            IActionItem overdueAction = null;
            string propertyName = "Acknowledged";
            if (this.State != ObjectState.New)
            {
                overdueAction = ClientServerConnection.Instance.FindObject(typeof(ActionItem), "TargetType = ? and SourceID = ? and SourceType = ? and PropertyName = ? and PropertyValue = ?", new object[] { typeof(XFEvent).FullName, this.ObjectID, typeof(XFEvent).FullName, propertyName, (int)AcknowledgedStatus.OverDue }, true) as IActionItem;
            }

            if (overdueAction != null)
            {
                overdueAction.MarkForDeletion = true;
                this.Container.Add(overdueAction);
            }

            // A new trigger is built only for a controller event that requires clearing and has an
            // acknowledge-overdue target.
            if (this.ControllerID <= 0 || !this.RequireClear || this.EventIfNotAckedID <= 0)
            {
                return;
            }

            // The target must exist and be a host event. If it is missing or controller-attached,
            // nothing further is built.
            XFEvent ackOverdueEvent = ClientServerConnection.Instance.FindObject(this.EventIfNotAckedObjectKey, false) as XFEvent;
            if (ackOverdueEvent == null || ackOverdueEvent.ControllerID > 0)
            {
                return;
            }

            if (this.EventIfNotAckedID > 0)
            {
                if (overdueAction != null)
                {
                    overdueAction.SourceID = this.ObjectID;
                    overdueAction.TargetID = this.EventIfNotAckedID;
                }
                else
                {
                    ActivateEvent activateEvent = new ActivateEvent();
                    activateEvent.TargetId = this.EventIfNotAckedID;
                    activateEvent.TargetType = typeof(XFEvent).FullName;
                    overdueAction = ClientServerConnection.Instance.CreateObject(typeof(ActionItem)) as IActionItem;
                    overdueAction.ActionObject = activateEvent;
                    overdueAction.PropertyName = propertyName;
                    overdueAction.PropertyValue = ((int)AcknowledgedStatus.OverDue).ToString(CultureInfo.InvariantCulture);
                    overdueAction.TargetID = this.EventIfNotAckedID;
                    overdueAction.TargetType = this.GetType();
                }
                this.Container.Add(overdueAction);
            }
        }

        /// <summary>
        /// Ensures the schedule exists and, for panel events, is not a recurring schedule.
        /// </summary>
        private void ValidateSchedule(int controllerID, int scheduleID)
        {
            // 0 means no schedule and passes. A schedule that cannot be found throws
            // ScheduleNotFound.
            if (scheduleID == 0)
            {
                return;
            }

            ScheduleBase schedule = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(ScheduleBase), scheduleID), false) as ScheduleBase;
            if (schedule == null)
            {
                DataServiceException ex = new DataServiceException("ScheduleNotFound", typeof(XFEvent));
                ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                throw ex;
            }

            // Controller events may not use a RecurringSchedule.
            if (controllerID > 0 && schedule.ClassType == typeof(RecurringSchedule))
            {
                DataServiceException ex = new DataServiceException("ScheduleNotValid", typeof(XFEvent));
                ex.ReasonCode = DataServiceLayerExceptionCode.Invalid;
                throw ex;
            }
        }

        /// <summary>
        /// Rebuilds the action item that activates this event on its active schedule and time zone.
        /// </summary>
        private void UpdateActiveSchedule()
        {
            // Validates the schedule, then for a saved event finds the ActivateEvent item that
            // targets this event and has a ScheduleTimeZonePair as its source. GetOrCreateLink
            // returns the pair for the current schedule and zone. Example: moving schedule 7 from
            // zone 3 to zone 5 gives the pair for 7 and 5. The old item's source differs, so it is
            // deleted, and a new item is created under the new pair.
            this.ValidateSchedule(this.ControllerID, this.ActiveScheduleID);

            IActionItem existingAction = null;
            if (this.State != ObjectState.New)
            {
                existingAction = ClientServerConnection.Instance.FindObject(typeof(ActionItem), "TargetID = ? and TargetType = ? and SourceType = ? and ActionType = ?", new object[] { (int)this.ObjectKey.Values[0], this.ObjectKey.ClassType.FullName, typeof(ScheduleTimeZonePair).FullName, typeof(ActivateEvent).FullName }, true) as IActionItem;
            }

            // The pair is looked up before the schedule ID is tested, so a cleared schedule still
            // gets a pair to compare against.
            ScheduleTimeZonePair schedulePair = ScheduleTimeZonePair.GetOrCreateLink(this.ActiveScheduleID, this.TimeZoneID);
            // An existing item on another pair is removed even when no new schedule is set.
            if (existingAction != null && existingAction.SourceID != schedulePair.ObjectID)
            {
                existingAction.MarkForDeletion = true;
                this.Container.Add(existingAction);
            }

            if (this.ActiveScheduleID > 0)
            {
                ScheduleBase schedule = ClientServerConnection.Instance.FindObject(this.ActiveScheduleKey, true) as ScheduleBase;
                if (schedule != null)
                {
                    // An item already on the right pair is kept and handed to the schedule's
                    // Container instead of being rebuilt.
                    if (existingAction != null && existingAction.SourceID == schedulePair.ObjectID)
                    {
                        schedule.Container.Add(existingAction);
                    }
                    else
                    {
                        ActivateEvent activateEvent = new ActivateEvent();
                        activateEvent.TargetId = this.ObjectID;
                        activateEvent.TargetType = this.ClassType.FullName;
                        IActionItem newAction = ClientServerConnection.Instance.CreateObject(typeof(ActionItem)) as IActionItem;
                        newAction.ActionObject = activateEvent;
                        newAction.PropertyName = "Active";
                        newAction.PropertyValue = true.ToString();
                        newAction.TargetID = this.ObjectID;
                        newAction.TargetType = this.ClassType;
                        newAction.TimeZoneID = this.TimeZoneID;
                        newAction.SourceID = schedulePair.ObjectID;
                        newAction.SourceType = schedulePair.ClassType;
                        schedulePair.Container.Add(newAction);
                    }

                    // The pair goes into this Container unless UpdateSchedTZPair merged its
                    // children into a pair already there.
                    if (!this.UpdateSchedTZPair(schedulePair))
                    {
                        this.Container.Add(schedulePair);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the action item that arms this event on its arm schedule and time zone.
        /// </summary>
        private void UpdateArmSchedule()
        {
            // Same steps as UpdateActiveSchedule, finding and building an ArmEvent item for
            // ArmScheduleID.
            this.ValidateSchedule(this.ControllerID, this.ArmScheduleID);

            IActionItem existingAction = null;
            if (this.State != ObjectState.New)
            {
                existingAction = ClientServerConnection.Instance.FindObject(typeof(ActionItem), "TargetID = ? and TargetType = ? and SourceType = ? and ActionType = ?", new object[] { (int)this.ObjectKey.Values[0], this.ObjectKey.ClassType.FullName, typeof(ScheduleTimeZonePair).FullName, typeof(ArmEvent).FullName }, true) as IActionItem;
            }

            ScheduleTimeZonePair schedulePair = ScheduleTimeZonePair.GetOrCreateLink(this.ArmScheduleID, this.TimeZoneID);
            if (existingAction != null && existingAction.SourceID != schedulePair.ObjectID)
            {
                existingAction.MarkForDeletion = true;
                this.Container.Add(existingAction);
            }

            if (this.ArmScheduleID > 0)
            {
                ScheduleBase schedule = ClientServerConnection.Instance.FindObject(this.ArmScheduleKey, true) as ScheduleBase;
                if (schedule != null)
                {
                    if (existingAction != null && existingAction.SourceID == schedulePair.ObjectID)
                    {
                        schedule.Container.Add(existingAction);
                    }
                    else
                    {
                        ArmEvent armEvent = new ArmEvent();
                        armEvent.TargetId = this.ObjectID;
                        armEvent.TargetType = this.ClassType.FullName;
                        IActionItem newAction = ClientServerConnection.Instance.CreateObject(typeof(ActionItem)) as IActionItem;
                        newAction.ActionObject = armEvent;
                        newAction.PropertyName = "Active";
                        newAction.PropertyValue = true.ToString();
                        newAction.TargetID = this.ObjectID;
                        newAction.TargetType = this.ClassType;
                        newAction.TimeZoneID = this.TimeZoneID;
                        schedulePair.Container.Add(newAction);
                    }

                    if (!this.UpdateSchedTZPair(schedulePair))
                    {
                        this.Container.Add(schedulePair);
                    }
                }
            }
        }

        /// <summary>
        /// When the arm and active schedules are the same, merges the new pair's children into the
        /// schedule/time zone pair already held in the container.
        /// </summary>
        /// <returns><c>true</c> if the children were merged into an existing pair.</returns>
        private bool UpdateSchedTZPair(ScheduleTimeZonePair stzPair)
        {
            // Applies only when the two schedules are equal and the Container is not empty. Only
            // the first Container item is examined: if it is a ScheduleTimeZonePair, the new
            // pair's children are added to it and true is returned. Otherwise the loop stops and
            // false tells the caller to add the new pair itself.
            bool merged = false;
            if (this.ArmScheduleID == this.ActiveScheduleID && this.Container.Count > 0)
            {
                foreach (IDataServiceObject item in this.Container)
                {
                    if (item == null || !(item is ScheduleTimeZonePair))
                    {
                        break;
                    }

                    foreach (IDataServiceObject child in stzPair.Container)
                    {
                        item.Container.Add(child);
                    }
                    merged = true;
                    break;
                }
            }
            return merged;
        }
        #endregion

        #region Class lifetime events

        /// <summary>
        /// Initializes a new instance of the <see cref="XFEvent"/> class.
        /// </summary>
        public XFEvent()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XFEvent"/> class where the object ID is passed in.
        /// </summary>
        /// <param name="objectID">The object ID.</param>
        public XFEvent(int objectID)
            : this()
        {
            // The ObjectID setter is private, so this constructor writes the column through the
            // indexer.
            this["ObjectID"] = objectID;
        }

        #endregion

        #region Event Class accessors

        /// <summary>
        /// Gets or sets the object ID.
        /// </summary>
        /// <value>The object ID.</value>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(XFEvent), "XFEventObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                // Returns int.MinValue while the column is empty, which Initialize and the other
                // checks of ObjectID > 0 read as unsaved. Getters here follow one rule for a null
                // column: IDs give int.MinValue (TimeZoneID, MapID and UnifiedMapID give 0),
                // booleans false, strings "", dates PlatformValues.MinDate, and enums their
                // default or, for Dialup, Never.
                object result = this["ObjectID"];
                if (result == null)
                {
                    return int.MinValue;
                }
                return (int)result;
            }
            
            private set
            {
                this["ObjectID"] = value;
            }
        }


        /// <summary>
        /// Gets or sets the ack always clears.
        /// </summary>
        /// <value>The ack always clears.</value>
        [PersistentProperty("AckAlwaysClears", DbType.Boolean, true, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventAckAlwaysClearsToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool AckAlwaysClears
        {
            get
            {
                // A null column reads false, the same as for the other boolean accessors.
                object result = this["AckAlwaysClears"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["AckAlwaysClears"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the time zone ID.
        /// </summary>
        /// <value>The time zone ID.</value>
        [PersistentProperty("TimeZoneID", DbType.Int32)]
        [ToolTipText(typeof(XFEvent), "EventTimeZoneIDToolTipText")]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int TimeZoneID
        {
            get
            {
                // Negative values, including a stored int.MinValue, read as 0. Example: a stored
                // -1 reads 0.
                object result = this["TimeZoneID"];
                if (result == null || (int)result < 0)
                {
                    return 0;
                }
                return (int)result;
            }
            set
            {
                this["TimeZoneID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        [PersistentProperty("ActivateText", DbType.String, Size=256, Nullable=true)]
        [ToolTipText(typeof(XFEvent), "XFEventActivateTextToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string ActivateText
        {
            get
            {
                object result = this["ActivateText"];
                if (result == null)
                {
                    return "";
                }
                return (string)result;
            }
            set
            {
                this["ActivateText"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the activation delay.
        /// </summary>
        /// <value>The activation delay.</value>
        [PersistentProperty("ActivationDelay", DbType.Int64, true, DefaultValue = 0)]
        [ToolTipText(typeof(XFEvent), "XFEventActivationDelayToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, (long)3600000)]
        public virtual long ActivationDelay
        {
            get
            {
                object result = this["ActivationDelay"];
                if (result == null)
                {
                    // An empty column reads long.MinValue, not the declared default of 0.
                    return long.MinValue;
                }
                return (long)result;
            }
            set
            {
                this["ActivationDelay"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the event must be acknowledged while active.
        /// </summary>
        /// <value>Whether the event must be acknowledged while active.</value>
        [PersistentProperty("AllowAckWhileActive", DbType.Boolean, true, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventAllowAckWhileActiveToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool AllowAckWhileActive
        {
            get
            {
                object result = this["AllowAckWhileActive"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["AllowAckWhileActive"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the event is announced in alarm viewers.
        /// </summary>
        /// <value>Whether the event is announced in alarm viewers.</value>
        [PersistentProperty("Annunciate", DbType.Boolean, true, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventAnnunciateToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool Annunciate
        {
            get
            {
                object result = this["Annunciate"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["Annunciate"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the deactivate text.
        /// </summary>
        /// <value>The deactivate text.</value>
        [PersistentProperty("DeactivateText", DbType.String, Size=256, Nullable=true)]
        [ToolTipText(typeof(XFEvent), "XFEventDeactivateTextToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string DeactivateText
        {
            get
            {
                object result = this["DeactivateText"];
                if (result == null)
                {
                    return "";
                }
                return (string)result;
            }
            set
            {
                this["DeactivateText"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true)]
        [ToolTipText(typeof(XFEvent), "XFEventDescriptionToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine", QuickSearch = true)]
        public virtual string Description
        {
            get
            {
                object result = this["Description"];
                if (result == null)
                {
                    return "";
                }
                return (string)result;
            }
            set
            {
                this["Description"] = value;
            }
        }         

        /// <summary>
        /// Gets or sets whether the event pops up in alarm viewers on activation.
        /// </summary>
        /// <value>Whether the event pops up in alarm viewers on activation.</value>
        [PersistentProperty("DisplayOnActivate", DbType.Boolean)]
        [ToolTipText(typeof(XFEvent), "XFEventDisplayOnActivateToolTipText")]
        public virtual bool DisplayOnActivate
        {
            get
            {
                object result = this["DisplayOnActivate"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["DisplayOnActivate"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the event pops up in alarm viewers on deactivation.
        /// </summary>
        /// <value>Whether the event pops up in alarm viewers on deactivation.</value>
        [PersistentProperty("DisplayOnDeactivate", DbType.Boolean)]
        [ToolTipText(typeof(XFEvent), "XFEventDisplayOnDeactivateToolTipText")]
        public virtual bool DisplayOnDeactivate
        {
            get
            {
                object result = this["DisplayOnDeactivate"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["DisplayOnDeactivate"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the event is enabled.
        /// </summary>
        /// <value>Whether the event is enabled.</value>
        [PersistentProperty("Enabled", DbType.Boolean, true, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventEnabledToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Enabled
        {
            get
            {
                object result = this["Enabled"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["Enabled"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(XFEvent), "XFEventGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object result = this["GUID"];
                if (result == null)
                {
                    return Guid.Empty;
                }
                return (Guid)result;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the instructions.
        /// </summary>
        /// <value>The instructions.</value>
        [PersistentProperty("Instructions", DbType.String, Size = 3000, Nullable = true)]
        [ToolTipText(typeof(XFEvent), "XFEventInstructionsToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine", QuickSearch = false)]
        public virtual string Instructions
        {
            get
            {
                object result = this["Instructions"];
                if (result == null)
                {
                    return "";
                }
                return (string)result;
            }
            set
            {
                this["Instructions"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the last running operator ID.
        /// </summary>
        /// <value>The last running operator ID.</value>
        [PersistentProperty("LastModifiedByID", DbType.Int32, true, DefaultValue = 1)]
        [ToolTipText(typeof(XFEvent), "XFEventLastModifiedByIDToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object result = this["LastModifiedByID"];
                if (result == null)
                {
                    return int.MinValue;
                }
                return (int)result;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the last modified time.
        /// </summary>
        /// <value>The last modified time.</value>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(XFEvent), "XFEventLastModifiedTimeToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [DynamicView(typeof(XFEvent), DynamicViewColumnType.UTCDateTime, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object result = this["LastModifiedTime"];
                if (result == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)result;
            }
            set
            {
                // Stored in UTC. A Local value is converted, and an Unspecified value is treated
                // as local time by ToUniversalTime before conversion. The same applies to the
                // other DateTime setters below.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the max acknowledgement time.
        /// </summary>
        /// <value>The max acknowledgement time.</value>
        [PersistentProperty("MaxNoAckTime", DbType.Int64, true, DefaultValue = 0)]
        [ToolTipText(typeof(XFEvent), "XFEventMaxNoAckTimeToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, (long)359999)]
        public virtual long MaxNoAckTime
        {
            get
            {
                object result = this["MaxNoAckTime"];
                if (result == null)
                {
                    return 0;
                }
                return (long)result;
            }
            set
            {
                this["MaxNoAckTime"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the min active time.
        /// </summary>
        /// <value>The min active time.</value>
        [PersistentProperty("MinActiveTime", DbType.Int64, true, DefaultValue = false)]
        [ToolTipText(typeof(XFEvent), "XFEventMinActiveTimeToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, (long)3600000)]
        public virtual long MinActiveTime
        {
            get
            {
                object result = this["MinActiveTime"];
                if (result == null)
                {
                    return long.MinValue;
                }
                return (long)result;
            }
            set
            {
                this["MinActiveTime"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = true)]
        [ToolTipText(typeof(XFEvent), "XFEventNameToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                object result = this["Name"];
                if (result == null)
                {
                    return "";
                }
                return (string)result;
            }
            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether to log a message.
        /// </summary>
        /// <value>Whether to log a message.</value>
        [PersistentProperty("NeedMsgLog", DbType.Boolean, true, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventNeedMsgLogToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool NeedMsgLog
        {
            get
            {
                object result = this["NeedMsgLog"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["NeedMsgLog"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        /// <value>The priority.</value>
        [PersistentProperty("Priority", DbType.Int32, true, DefaultValue = 75)]
        [ToolTipText(typeof(XFEvent), "XFEventPriorityToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 255)]
        public virtual int Priority
        {
            get
            {
                object result = this["Priority"];
                if (result == null)
                {
                    // An empty column reads int.MinValue, which ConvertToSDKPriority maps to 1.
                    return int.MinValue;
                }
                return (int)result;
            }
            set
            {
                this["Priority"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the protected flag.
        /// </summary>
        /// <value>The protected flag.</value>
        [PersistentProperty("Protected", DbType.Boolean, false, DefaultValue = 0)]
        [ToolTipText(typeof(XFEvent), "XFEventProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                object result = this["Protected"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["Protected"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether to require acknowledgement.
        /// </summary>
        /// <value>Whether to require acknowledgement.</value>
        [PersistentProperty("RequireAck", DbType.Boolean, true, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventRequireAckToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool RequireAck
        {
            get
            {
                object result = this["RequireAck"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["RequireAck"] = value;
            }

        }

        /// <summary>
        /// Gets or sets the set event flag.
        /// </summary>
        /// <value>The set event flag.</value>
        [PersistentProperty("SetEvent", DbType.Boolean)]
        [ToolTipText(typeof(XFEvent), "XFEventSetEventToolTipText")]
        public virtual bool SetEvent
        {
            get
            {
                object result = this["SetEvent"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["SetEvent"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the event if not acked ID.
        /// </summary>
        /// <value>The event if not acked ID.</value>
        [PersistentProperty("EventIfNotAckedID", DbType.Int32)]
        [ToolTipText(typeof(XFEvent), "XFEventEventIfNotAckedIDToolTipText")]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int EventIfNotAckedID
        {
            get
            {
                object result = this["EventIfNotAckedID"];
                if (result == null)
                {
                    return int.MinValue;
                }
                return (int)result;
            }
            set
            {
                this["EventIfNotAckedID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether this event is armed by default.
        /// </summary>
        /// <value>Whether this event is armed by default.</value>
        [PersistentProperty("ArmedDefault", DbType.Boolean, true, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventArmedDefaultToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool ArmedDefault
        {
            get
            {
                object result = this["ArmedDefault"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["ArmedDefault"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether this is a default record.
        /// </summary>
        /// <value>Whether this is a default record.</value>
        [PersistentProperty("DefaultRecord", DbType.Boolean)]
        [ToolTipText(typeof(XFEvent), "XFEventDefaultRecordToolTipText")]
        public virtual bool DefaultRecord
        {
            get
            {
                object result = this["DefaultRecord"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["DefaultRecord"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the latching state of the event.
        /// </summary>
        /// <value>The latching state of the event.</value>
        [PersistentProperty("LatchEvent", DbType.Boolean, true, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventLatchEventToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public virtual bool LatchEvent
        {
            get
            {
                object result = this["LatchEvent"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["LatchEvent"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the event is silenced. This is used when multiple users
        /// acknowledge an event. 
        /// </summary>
        /// <value>Whether the event is silenced.</value>
        [PersistentProperty("Silenced", DbType.Boolean, true, DefaultValue = false)]
        [ToolTipText(typeof(XFEvent), "XFEventSilencedToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool Silenced
        {
            get
            {
                object result = this["Silenced"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["Silenced"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether this event inherits from the source.
        /// </summary>
        /// <value>Whether this event inherits from the source.</value>
        [PersistentProperty("Template", DbType.Boolean, true, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventTemplateToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Template
        {
            get
            {
                object result = this["Template"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["Template"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the primary key of the attached device controller.
        /// </summary>
        /// <value>The primary key attached device controller.</value>
		[PersistentProperty("ControllerID", DbType.Int32)]
        [ToolTipText(typeof(XFEvent), "XFEventControllerIDToolTipText")]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ControllerID
        {
            get
            {
                object result = this["ControllerID"];
                if (result == null)
                {
                    // An empty column reads int.MinValue. Initialize rewrites any negative value
                    // to 0 on load.
                    return int.MinValue;
                }
                return (int)result;
            }
            set
            {
                this["ControllerID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the fully qualified .NET class name of the device controller who 
        /// will perform the event action.
        /// If no <see cref="ControllerID"/> is specified, this value may be left empty.
        /// </summary>
        /// <value>The fully qualified .NET class name.</value>
        [PersistentProperty("ControllerClassType", DbType.String, Size = 300, Nullable = true)]
        [ToolTipText(typeof(XFEvent), "XFEventControllerClassTypeToolTipText")]
        public virtual Type ControllerClassType
        {
            get
            {
                // Stored as the full type name and resolved through TypeManager on read. A stored
                // value that is not a string reads as null.
                object result = this["ControllerClassType"];
                if (result == null)
                {
                    return null;
                }
                if (result.GetType() != typeof(string))
                {
                    return null;
                }
                return TypeManager.Instance[(string)result];
            }
            set
            {
                // A null type, or one without a FullName, stores null.
                if (value != null && value.FullName != null)
                {
                    this["ControllerClassType"] = value.FullName;
                    return;
                }
                this["ControllerClassType"] = null;
            }
        }

        /// <summary>
        /// Gets or sets the acknowledgement status of the event. This is used when multiple
        /// workstations are using a zone event and acknowledge it one after the other. If an
        /// event is use.
        /// </summary>
        /// <value>The status of the event.</value>
        [PersistentProperty("AckStatus", DbType.Int32)]
        [ToolTipText(typeof(XFEvent), "XFEventAckStatusToolTipText")]
        [UserSelectable(UserSelectableParams.NewDetail)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToNewDevice)]
        public virtual AcknowledgedStatus AckStatus
        {
            get
            {
                object result = this["AckStatus"];
                if (result == null)
                {
                    return default(AcknowledgedStatus);
                }
                return (AcknowledgedStatus)result;
            }
            set
            {
                // Stored as its integer value. The getter casts the stored integer back to the
                // enum.
                this["AckStatus"] = (int)value;
            }
        }

		/// <summary>
		/// Gets or sets the acknowledged status of the event.
		/// </summary>
		/// <value>The status of the event.</value>
		[PersistentProperty("Acknowledged", DbType.Int32)]
		[ToolTipText(typeof(XFEvent), "XFEventAcknowledgedToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
		[Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public virtual AcknowledgedStatus Acknowledged
        {
            get
            {
                object result = this["Acknowledged"];
                if (result == null)
                {
                    return default(AcknowledgedStatus);
                }
                return (AcknowledgedStatus)result;
            }
            set
            {
                this["Acknowledged"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the primary key of the schedule which time spec the active action.
        /// </summary>
        /// <value>The primary key of the schedule.</value>
        [PersistentProperty("ActiveScheduleID", DbType.Int32, true, DefaultValue = 0)]
        [ToolTipText(typeof(XFEvent), "XFEventActiveScheduleIDToolTipText")]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ActiveScheduleID
        {
            get
            {
                object result = this["ActiveScheduleID"];
                if (result == null)
                {
                    return int.MinValue;
                }
                return (int)result;
            }
            set
            {
                this["ActiveScheduleID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the primary key of the schedule which time spec the arm action.
        /// </summary>
        /// <value>The primary key of the schedule.</value>
        [PersistentProperty("ArmScheduleID", DbType.Int32, true, DefaultValue = 0)]
        [ToolTipText(typeof(XFEvent), "XFEventArmScheduleIDToolTipText")]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ArmScheduleID
        {
            get
            {
                object result = this["ArmScheduleID"];
                if (result == null)
                {
                    return int.MinValue;
                }
                return (int)result;
            }
            set
            {
                this["ArmScheduleID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the event state.
        /// </summary>
        /// <value>The event state.</value>
        [PersistentProperty("ActiveStatus", DbType.Int32, true, DefaultValue = EventStateCode.Inactive)]
        [ToolTipText(typeof(XFEvent), "XFEventActiveStatusToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual EventStateCode ActiveStatus
        {
            get
            {
                object result = this["ActiveStatus"];
                if (result == null)
                {
                    return default(EventStateCode);
                }
                return (EventStateCode)result;
            }
            set
            {
                this["ActiveStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the arm state.
        /// </summary>
        /// <value>The State of the Arm.</value>
        [PersistentProperty("ArmedStatus", DbType.Int32, true, DefaultValue = default(EventStateCode))]
        [ToolTipText(typeof(XFEvent), "XFEventArmedStatusToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual EventStateCode ArmedStatus
        {
            get
            {
                object result = this["ArmedStatus"];
                if (result == null)
                {
                    return default(EventStateCode);
                }
                return (EventStateCode)result;
            }
            set
            {
                this["ArmedStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the primary key of the acknowledger Operator object.
        /// </summary>
        /// <value>The primary key of the acknowledger Operator object.</value>
        [PersistentProperty("AcknowledgerID", DbType.Int32)]
        [ToolTipText(typeof(XFEvent), "XFEventAcknowledgerIDToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int AcknowledgerID
        {
            get
            {
                object result = this["AcknowledgerID"];
                if (result == null)
                {
                    return int.MinValue;
                }
                return (int)result;
            }
            set
            {
                this["AcknowledgerID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the event can breakthrough regardless of current viewer access rights.
        /// </summary>
        /// <value>Whether the event can breakthrough regardless of current viewer access rights.</value>
		[PersistentProperty("EventBreakthrough", DbType.Boolean, false, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventEventBreakthroughToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool EventBreakthrough
        {
            get
            {
                object result = this["EventBreakthrough"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["EventBreakthrough"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the time when a cause of this event was last triggered.
        /// </summary>
		[PersistentProperty("LastActiveCauseOn", DbType.DateTime, Nullable = true, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(XFEvent), "XFEventLastActiveCauseOnToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        [DynamicView(typeof(XFEvent), DynamicViewColumnType.UTCDateTime, DateTimeKind = DateTimeKind.Local)]
        public virtual DateTime LastActiveCauseOn
        {
            get
            {
                object result = this["LastActiveCauseOn"];
                if (result == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)result;
            }
            set
            {
                value = value.ToUniversalTime();
                this["LastActiveCauseOn"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the primary key of the resetter Operator object.
        /// </summary>
        /// <value>The primary key of the resetter Operator object.</value>
        [PersistentProperty("ResetterID", DbType.Int32)]
        [ToolTipText(typeof(XFEvent), "XFEventResetterIDToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ResetterID
        {
            get
            {
                object result = this["ResetterID"];
                if (result == null)
                {
                    return int.MinValue;
                }
                return (int)result;
            }
            set
            {
                this["ResetterID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID of the Partition object to which this Event belongs.
        /// </summary>
        /// <value>The Partition ID.</value>
        [PersistentProperty("PartitionID", DbType.Int32, true, IsIndex = true, DefaultValue = 1)]
        [ToolTipText(typeof(XFEvent), "XFEventPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object result = this["PartitionID"];
                if (result == null)
                {
                    return int.MinValue;
                }
                return (int)result;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether to send to the monitor for this event.
        /// </summary>
        /// <value>Whether to send to the monitor for this event.</value>
		[PersistentProperty("SendToJournal", DbType.Boolean, true, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventSendToJournalToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool SendToJournal
        {
            get
            {
                object result = this["SendToJournal"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["SendToJournal"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the default event map id.
        /// </summary>
        /// <value>The default event map id.</value>
        [PersistentProperty("MapID", DbType.Int32)]
        [ToolTipText(typeof(XFEvent), "XFEventMapIDToolTipText")]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToNewDevice)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int MapID
        {
            get
            {
                object result = this["MapID"];
                if (result == null)
                {
                    return 0;
                }
                return (int)result;
            }
            set
            {
                this["MapID"] = value;
            }
        }

		/// <summary>
		/// Gets or sets the default unified event map id.
		/// </summary>
		/// <value>The default unified event map id.</value>
		[PersistentProperty("UnifiedMapID", DbType.Int32)]
		[ToolTipText(typeof(XFEvent), "XFEventMapIDToolTipText")]
		[Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToNewDevice)]
		[ControlIntegerRangeValidation(1, int.MaxValue)]
		public virtual int UnifiedMapID {
			get {
				object result = this["UnifiedMapID"];
				if (result == null) {
					return 0;
				}
				return (int)result;
			}
			set {
				this["UnifiedMapID"] = value;
			}
		}

        /// <summary>
        /// Gets or sets whether the event requires exclusive editing. This can only be set programmatically.
        /// </summary>
        /// <value>Whether the event requires exclusive editing.</value>
        [PersistentProperty("SpecialEditingRequired", DbType.Boolean, true, DefaultValue = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public virtual bool SpecialEditingRequired
        {
            get
            {
                object result = this["SpecialEditingRequired"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["SpecialEditingRequired"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the time when the event was last acknowledged.
        /// </summary>
		[PersistentProperty("AcknowledgedTime", DbType.DateTime, Nullable = true, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(EventPriority), "XFEventAcknowledgedTimeToolTipText")]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public virtual DateTime AcknowledgedTime
        {
            get
            {
                object result = this["AcknowledgedTime"];
                if (result == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)result;
            }
            set
            {
                value = value.ToUniversalTime();
                this["AcknowledgedTime"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the time when the event was latched.
        /// </summary>
		[PersistentProperty("LatchTime", DbType.DateTime, Nullable = true, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(EventPriority), "XFEventLatchTimeToolTipText")]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        public virtual DateTime LatchTime
        {
            get
            {
                object result = this["LatchTime"];
                if (result == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)result;
            }
            set
            {
                value = value.ToUniversalTime();
                this["LatchTime"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the event requires that it be cleared since the last acknowledgement.
        /// </summary>
        /// <value>Whether the event requires that it be cleared since the last acknowledgement.</value>
		[PersistentProperty("RequireClear", DbType.Boolean, true, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventRequireClearToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool RequireClear
        {
            get
            {
                object result = this["RequireClear"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["RequireClear"] = value;
            }

        }

        /// <summary>
        /// Gets or sets whether the operator must add a message to clear.
        /// </summary>
        [PersistentProperty("MessageRequiredWhenCleared", DbType.Boolean, false, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventMessageRequiredWhenClearedToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool MessageRequiredWhenCleared
        {
            get
            {
                object result = this["MessageRequiredWhenCleared"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["MessageRequiredWhenCleared"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the event can be cleared while active.
        /// </summary>
        [PersistentProperty("AllowClearWhileActive", DbType.Boolean, true, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventAllowClearWhileActiveToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool AllowClearWhileActive
        {
            get
            {
                object result = this["AllowClearWhileActive"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["AllowClearWhileActive"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the event if not cleared id.
        /// </summary>
        /// <value>The event if not cleared id.</value>
        [PersistentProperty("EventIfNotClearedID", DbType.Int32)]
        [ToolTipText(typeof(XFEvent), "XFEventEventIfNotClearedIDToolTipText")]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int EventIfNotClearedID
        {
            get
            {
                object result = this["EventIfNotClearedID"];
                if (result == null)
                {
                    return int.MinValue;
                }
                return (int)result;
            }
            set
            {
                this["EventIfNotClearedID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the max clear time.
        /// </summary>
        /// <value>The max clear time.</value>
		[PersistentProperty("MaxNoClearTime", DbType.Int64, true, DefaultValue = 0)]
		[ToolTipText(typeof(XFEvent), "XFEventMaxNoClearTimeToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, (long)359999)]
        public virtual long MaxNoClearTime
        {
            get
            {
                object result = this["MaxNoClearTime"];
                if (result == null)
                {
                    return 0;
                }
                return (long)result;
            }
            set
            {
                this["MaxNoClearTime"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether acknowledgement should be required when the event reactivates.
        /// </summary>
        [PersistentProperty("RequireAckOnReactivation", DbType.Boolean, true, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventRequireAckOnReactivationToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool RequireAckOnReactivation
        {
            get
            {
                object result = this["RequireAckOnReactivation"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["RequireAckOnReactivation"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the event remains silent after it is acknowledged.
        /// </summary>
        [PersistentProperty("RemainSilent", DbType.Boolean, true, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventRemainSilentToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool RemainSilent
        {
            get
            {
                object result = this["RemainSilent"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["RemainSilent"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the operator who acknowledges the event is excluded from clearing the event.
        /// </summary>
        [PersistentProperty("AckOperatorCannotClear", DbType.Boolean, true, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventAckOperatorCannotClearToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool AckOperatorCannotClear
        {
            get
            {
                object result = this["AckOperatorCannotClear"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["AckOperatorCannotClear"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the primary key of the clearer Operator object.
        /// </summary>
        /// <value>The primary key of the clearer Operator object.</value>
        [PersistentProperty("ClearerID", DbType.Int32)]
        [ToolTipText(typeof(XFEvent), "XFEventClearerIDToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ClearerID
        {
            get
            {
                object result = this["ClearerID"];
                if (result == null)
                {
                    return int.MinValue;
                }
                return (int)result;
            }
            set
            {
                this["ClearerID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether this object's container is in maintenance mode or not.
        /// </summary>
        [PersistentProperty("MaintenanceMode", DbType.Boolean, false, DefaultValue = false)]
		[ToolTipText(typeof(XFEvent), "XFEventMaintenanceModeToolTipText")]
		[UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool MaintenanceMode
        {
            get
            {
                object result = this["MaintenanceMode"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["MaintenanceMode"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the activation date time.
        /// </summary>
        /// <value>The activation date time.</value>
		[PersistentProperty("ActivationDateTime", DbType.DateTime, Nullable = true, DateTimeKind = DateTimeKind.Utc)]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToNewDevice)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        [UserSelectable(UserSelectableParams.NewDetail)]
        public virtual DateTime ActivationDateTime
        {
            get
            {
                object result = this["ActivationDateTime"];
                if (result == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)result;
            }
            set
            {
                value = value.ToUniversalTime();
                this["ActivationDateTime"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether this event will log information for all of its causes.
        /// </summary>
        /// <value>Whether this event will log information for all of its causes.</value>
        [PersistentProperty("LogAllCausesToJournal", DbType.Boolean, true, DefaultValue = false)]
        [ToolTipText(typeof(XFEvent), "LogAllCausesToJournalToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.InitialValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool LogAllCausesToJournal
        {
            get
            {
                object result = this["LogAllCausesToJournal"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this["LogAllCausesToJournal"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the dial-up functionality
        /// </summary>        
        [PersistentProperty("Dialup", DbType.Int32, true, DefaultValue = DialupValues.Never)]
        [ToolTipText(typeof(XFEvent), "XFEventDialupToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectable | UserSelectableParams.NoQuickSearch)]
        public virtual DialupValues Dialup
        {
            get
            {
                object result = this["Dialup"];
                if (result == null)
                {
                    // An empty column reads Never, the lowest value ValidateDialup accepts.
                    return DialupValues.Never;
                }
                return (DialupValues)result;
            }
            set
            {
                // Stored as an integer. ValidateDialup checks that it lies between Never and
                // ActivationAndDeactivation.
                this["Dialup"] = (int)value;
            }
        }

        /// <summary>
        /// Indicates if this event currently should be part of an alarm list 
        /// based on the event's current state and configuration. 
        /// </summary>
        [PersistentProperty("IsMonitoringActive", DbType.Boolean, false, DefaultValue = false)]
        [ToolTipText(typeof(XFEvent), "XFEventIsMonitoringActiveToolTipText")]
        [UserSelectable(UserSelectableParams.NewDetail)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Update)]
        [Configurable(ConfigurableParams.NotExported | ConfigurableParams.ExportToConfigured)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public bool IsMonitoringActive
        {
            get
            {
                object result = this["IsMonitoringActive"];
                if (result == null)
                {
                    return false;
                }

                return (bool)result;
            }
            set
            {
                this["IsMonitoringActive"] = value;
            }
        }        
        #endregion Event Class accessors

        #region Internal information

        // ArmedStatus is the cause-list ID that GetDefaultCauseListValue compares against
        // ordinally.
        internal static string _armedStatusProperty = "ArmedStatus";
        internal static string _activeProperty = "ActiveStatus";


        #endregion Internal information

        #region Implementation fields

        private static TraceSwitch _trace = new TraceSwitch("Event Server Object", "Trace switch for the event server object");
        // Feature identifier passed to IsFeatureLicensed in Validate and Delete. It decides
        // whether state-change actions are created and renamed, and whether causes, action pairs
        // and state-change actions are removed.
        private static string _victorWebServiceGuid = "7da625c6-c678-4958-9e09-c56b13ccb5c9"; //Must match Victor Web Service Common 
        
        #endregion // Implementation fields

        #region IActionable Members

        /// <summary>
        /// Gets the type name of the object being affected.
        /// </summary>
        public Type CauserClassType
        {
            get
            {
                // Always XFEvent, even for a derived instance. The overdue action items instead
                // record this.GetType().
                return typeof(XFEvent);
            }
        }

        /// <summary>
        /// Gets the ID of the object being affected.
        /// </summary>
        public int CauserObjectID
        {
            get
            {
                return this.ObjectID;
            }
        }

        /// <summary>
        /// Gets the ObjectKey of the object being affected.
        /// </summary>
        public ObjectKey CauserObjectKey
        {
            get
            {
                return this.ObjectKey;
            }
        }

        /// <summary>
        /// Gets whether this event's cause lists are maintained by the associated device 
        /// or by the server.
        /// </summary>
        public bool CauseListManagedByDevice
        {
            get
            {
                // Any non-zero ControllerID counts as device-managed. Initialize rewrites
                // negatives to 0, so after a load only host events answer false.
                if (this.ControllerID == 0)
                {
                    return false;
                }
                return true;
            }
        }

        public string GetDefaultCauseListValue(string listId)
        {
            // The ArmedStatus list defaults to the Armed or Disarmed code chosen by ArmedDefault.
            // Every other list ID gets the Inactive code. Values are the enum integers as strings.
            string result = ((int)(EventStateCode.Inactive)).ToString();
            if (string.CompareOrdinal(listId, XFEvent._armedStatusProperty) == 0)
            {
                if (this.ArmedDefault)
                {
                    result = ((int)(EventStateCode.Armed)).ToString();
                }
                else
                {
                    result = ((int)(EventStateCode.Disarmed)).ToString();
                }
            }
            return result;
        }
		/// <summary>
		/// Determines whether this instance can apply actions directly on the object.
		/// </summary>
		/// <remarks>
		/// For non controller instances action can be executed directly.</remarks>
		/// <returns>
		/// 	<c>true</c> if this instance can direct execute; otherwise, <c>false</c>.
		/// </returns>
        public bool CanDirectExecute
        {
            get
            {
				// Host events, with ControllerID 0 or below, can have actions applied directly.
				// Controller events cannot.
				return this.ControllerID <= 0;
            }
        }

        #endregion
		
        public void CleanContainerforMaintenanceModeView()
        {
        }
    }

    #endregion XFEvent class
}
