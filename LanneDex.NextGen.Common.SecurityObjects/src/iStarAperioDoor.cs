/*
 * Defines a door record for an iStar controller that keeps its configuration and live status as
 * named columns in the data-service object it inherits from iStarDoor. Most properties read a
 * column through the base indexer, turn a missing value into a fixed fallback (int.MinValue,
 * Unknown, Secure, Disable, false or an empty string), and write the value back under the same
 * name, storing enums as their integer values. The ObjectKey properties wrap the stored integer
 * IDs so selection controls can show and set groups, a schedule and the cluster, and they map a
 * zero or empty key back to a null column. IsPIM485Device and IsAperioDevice classify a device key
 * either by its own class type or by the ParentClassType column fetched from the server.
 * NewDoorInputLink creates a link object and places it in the door's container. The class
 * attributes tie key properties to their ID properties and declare ClearanceItem children joined
 * on DoorID.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using SecurityDefs = LanneDex.NextGen.Common.SecurityObjectDefinitions;
using CommonObjects = LanneDex.CrossFire.Common.Objects;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    using CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// iStarAperioDoor Class
    /// </summary>
    [ObjectKeyTagProperties("ControllerClassType", "UnlockTime", "MaintenanceMode")]
    [LookUpID("ControllerObjectKey", "ControllerID", "ControllerClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.iStarController" })]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [Guid("3D55A72A-E99E-43B7-A63E-525416D8B843")]
    [ClassDescription(typeof(iStarAperioDoor), "iStarAperioDoorDescription")]
    [UserSelectable(UserSelectableParams.False), ConfigurableClass(ImportTopLevelAlways = true)]
    [LookUpID(typeof(iSTARAperioReader), "InReaderObjectKey", "InReaderID", "ObjectID", "Name")]
    [LookUpID(typeof(iStarInput), "DoorSwitchObjectKey", "DoorSwitchID", "ObjectID", "Name")]
    [LookUpID(typeof(iStarInput), "RTEObjectKey", "RTEID", "ObjectID", "Name")]
    [LookUpID(typeof(CommonObjects.Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(CommonObjects.Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(Cluster), "ClusterObjectKey", "ClusterID", "ObjectID", "Name")]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ClearanceItem","ObjectID","DoorID", ChildCollectionAccess.All, 36, ChildOrder = 1)]
    [CLSCompliant(false)]
    public class iStarAperioDoor : iStarDoor, SecurityDefs.IiStarAperioDoor
    {
        // Cache behind ClusterObjectKey. Null means the key is rebuilt from ClusterID on the next
        // read; once it is filled, it is not refreshed when ClusterID changes.
        private ObjectKey _clusterObjectKey;

        /// <summary>
        /// iStarAperioDoor Constructor.
        /// </summary>
        public iStarAperioDoor()
        {
        }
        /// <summary>
        /// This should be true if we are managing the reason lists locally
        /// </summary>
        public bool CauseListManagedByDevice
        {
            // Returns true for every instance without consulting any state, so anything that
            // checks it sees this door's cause lists as device-managed, with defaults coming from
            // GetDefaultCauseListValue.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// returns the Default Cause List Value managed by device
        /// </summary>
        /// <param name="listId">The List Id</param>
        /// <returns></returns>
        public string GetDefaultCauseListValue(string listId)
        {
            // The empty string is the result for any list id that has no case, so an unknown id
            // yields "" rather than null or an exception.
            string returnValue = "";
            // A switch on a null string matches no case, so a null listId also falls through to
            // the empty result.
            switch (listId)
            {
                case "ModeStatus":
                    // The default is the numeric value of CrossReferenceModeStatus.Access
                    // formatted as a decimal string, not the member's name.
                    returnValue = ((int)SecurityDefs.CrossReferenceModeStatus.Access).ToString();
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// IntrusionZoneName .
        /// </summary>
        [PropertyCacheEnabled("ObjectID"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), ToolTipText(typeof(Door), "DoorIntrusionZoneNameToolTipText")]
        public virtual string IntrusionZoneName
        {
            get
            {
                // Returns the empty string for every instance and has no setter, so the text box
                // named in the attributes can only display it.
                return string.Empty;
            }
        }
        // Overrides without adding attributes or logic; reads and writes go straight to
        // iStarDoor's DoorLockID.
        public override int DoorLockID
        {
            get
            {
                return base.DoorLockID;
            }
            set
            {
                base.DoorLockID = value;
            }
        }

        /// <summary>
        /// Is PIM485 Device
        /// </summary>
        /// <param name="objectKey"></param>
        /// <returns></returns>
        public bool IsPIM485Device(ObjectKey objectKey)
        {
            // Starts as false, so any path that does not positively match reports a non-PIM485
            // device, including one that throws.
            bool returnValue = false;
            try
            {
                // Fast path: a key whose class is the PIM485 reader type matches without a server
                // call. A null key skips this test and reaches the query below; dereferencing it
                // there throws, and the catch returns false.
                if (objectKey != null && objectKey.ClassType.Equals(typeof(iStarPIM485Reader)))
                {
                    returnValue = true;
                }
                else
                {
                    // Queries the key's own class for the row whose ObjectID equals the key's
                    // first value. For example, a reader key whose first value is 17 becomes
                    // "ObjectID = ?" with 17 as the parameter on that class.
                    CollectionCriteria cc = new CollectionCriteria(objectKey.ClassType.ToString(),"ObjectID = ?", new object[] { objectKey.Values[0] });
                    // Only ParentClassType is requested, which keeps the fetched row to the one
                    // column the test needs.
                    cc.Properties = new string[]{"ParentClassType"};
                    // The result is cast with "as". A result of another type becomes null, the
                    // next access throws into the catch, and false is returned.
                    DataServiceCollection dsc = ClientServerConnection.Instance.FindCollection(cc) as DataServiceCollection;
                    // No row means the object was not found, and the result stays false.
                    if (dsc.DataTable.Rows.Count > 0)
                    {
                        DataRow dr = dsc.DataTable.Rows[0];
                        // A DBNull value fails the string cast and throws, which the catch turns
                        // into false.
                        string s = (string)dr["ParentClassType"];
                        // The stored value is compared with the namespace-qualified name from
                        // typeof(...).ToString(), using an exact, case-sensitive match.
                        if (s != null && s.Equals(typeof(iStarPIM485Reader).ToString()))
                        {
                            returnValue = true;
                        }
                    }
                    // Releases the collection after the single row has been read; the flag already
                    // holds the answer.
                    dsc.Dispose();
                }
            }
            catch
            {
                // Any failure is reported as false rather than thrown. This covers a null key, a
                // key with no values, a server error and a bad cast.
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Is Aperio Device
        /// </summary>
        /// <param name="objectKey"></param>
        /// <returns></returns>
        public bool IsAperioDevice(ObjectKey objectKey)
        {
            // Same flow as IsPIM485Device, but testing for iStarAperioHubBoard: first the key's
            // own type, then its ParentClassType column.
            bool returnValue = false;
            try
            {
                // A key for the hub board itself matches here without a server call; a null key
                // goes to the query and ends in the catch.
                if (objectKey != null && objectKey.ClassType.Equals(typeof(iStarAperioHubBoard)))
                {
                    returnValue = true;
                }
                else
                {
                    // A device whose parent is the hub board is found through this query. An
                    // example is a row whose ParentClassType holds the hub board's full type name.
                    CollectionCriteria cc = new CollectionCriteria(objectKey.ClassType.ToString(), "ObjectID = ?", new object[] { objectKey.Values[0] });
                    cc.Properties = new string[] { "ParentClassType" };
                    DataServiceCollection dsc = ClientServerConnection.Instance.FindCollection(cc) as DataServiceCollection;
                    if (dsc.DataTable.Rows.Count > 0)
                    {
                        DataRow dr = dsc.DataTable.Rows[0];
                        string s = (string)dr["ParentClassType"];
                        // DBNull in the column throws on the cast above, and an empty or different
                        // type name leaves the result false.
                        if (s != null && s.Equals(typeof(iStarAperioHubBoard).ToString()))
                        {
                            returnValue = true;
                        }
                    }
                    // Disposes the collection once the row has been checked; an exception before
                    // this point goes straight to the catch.
                    dsc.Dispose();
                }
            }
            catch
            {
                // As in IsPIM485Device, every exception is reported as false, not a device of this
                // kind.
                returnValue = false;
            }
            return returnValue;
        }

        public SecurityDefs.IiStarDoorInputLink NewDoorInputLink(int inputId, SecurityDefs.InputTypes linkType)
        {
            try
            {
                // The link is created through the shared server connection, so it is a
                // data-service object of the requested class. The cast assumes CreateObject
                // returns an iStarDoorInputLink.
                iStarDoorInputLink diLink = (iStarDoorInputLink)ClientServerConnection.Instance.CreateObject(typeof(iStarDoorInputLink));
                // The door's current ObjectID is copied into the link at this point, so an ID
                // assigned to the door later is not picked up by this link.
                diLink.DoorID = this.ObjectID;
                diLink.InputID = inputId;
                diLink.LinkType = linkType;
                // Adds the link to the container this door belongs to, which keeps it with the
                // door's other objects there. The method returns that same instance so the caller
                // can change it further.
                base.Container.Add(diLink);
                return diLink;
            }
            catch (DataServiceException de)
            {
                // Data-service errors go back to the caller. Other exception types are not caught
                // and propagate as well.
                throw de;
            }            
        }

        #region IDataServiceObject Members
        /// <summary>
        /// DoubleSwipePersonnelGroupKey .
        /// </summary>
        [PropertyCacheEnabled("DoubleSwipePersonnelGroupID"), UserSelectable(UserSelectableParams.ld), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"), ToolTipText(typeof(Door), "DoubleSwipePersonnelGroupKeyToolTipText"), Configurable(ConfigurableParams.rwii), NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromAllAudits)]
        public LanneDex.CrossFire.Common.Core.ObjectKey DoubleSwipePersonnelGroupKey
        {
            get
            {
                // Starts from a Group key with ID 0, so the getter never returns null; a selection
                // control receives an empty-group key when nothing is set.
                ObjectKey returnValue = new ObjectKey(typeof(CommonObjects.Group), 0);
                // Both 0 and int.MinValue count as unset; int.MinValue is what
                // DoubleSwipePersonnelGroupID returns for a null column. For example, ID 42 yields
                // (Group, 42) and an unset column yields (Group, 0).
                if (DoubleSwipePersonnelGroupID != 0 && DoubleSwipePersonnelGroupID != int.MinValue)
                {
                    returnValue = new ObjectKey(typeof(CommonObjects.Group), DoubleSwipePersonnelGroupID);
                }
                return returnValue;
            }
            set
            {
                // A null key is ignored and leaves the stored ID unchanged; only an empty key
                // clears it.
                if (value != null)
                {
                    // A key with no values, or with 0 as its first value, clears the column. That
                    // is what the getter produces for unset, so reading an empty key and writing
                    // it back keeps the column null. The first value must be a boxed int, or the
                    // cast throws.
                    if (value.Values == null || (int)value.Values[0] == 0)
                    {
                        this.SetNull("DoubleSwipePersonnelGroupID");
                    }
                    else
                    {
                        // For example, a Group key whose first value is 42 stores 42 through the
                        // ID property, whose setter persists it.
                        this.DoubleSwipePersonnelGroupID = (int)value.Values[0];
                    }
                }
            }
        }
        /// <summary>
        /// DoubleSwipePersonnelGroup2Key .
        /// </summary>
        [PropertyCacheEnabled("DoubleSwipePersonnelGroup2ID"), UserSelectable(UserSelectableParams.ld), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"), ToolTipText(typeof(Door), "DoubleSwipePersonnelGroup2KeyToolTipText"), Configurable(ConfigurableParams.rwii), NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromAllAudits)]
        public LanneDex.CrossFire.Common.Core.ObjectKey DoubleSwipePersonnelGroup2Key
        {
            get
            {
                // Same mapping as DoubleSwipePersonnelGroupKey, for the second group column: unset
                // or zero reads as (Group, 0).
                ObjectKey returnValue = new ObjectKey(typeof(CommonObjects.Group), 0);
                if (DoubleSwipePersonnelGroup2ID != 0 && DoubleSwipePersonnelGroup2ID != int.MinValue)
                {
                    returnValue = new ObjectKey(typeof(CommonObjects.Group), DoubleSwipePersonnelGroup2ID);
                }
                return returnValue;
            }
            set
            {
                if (value != null)
                {
                    // An empty key or a zero first value clears DoubleSwipePersonnelGroup2ID; a
                    // null key, checked above, leaves it as it is.
                    if (value.Values == null || (int)value.Values[0] == 0)
                    {
                        this.SetNull("DoubleSwipePersonnelGroup2ID");
                    }
                    else
                    {
                        this.DoubleSwipePersonnelGroup2ID = (int)value.Values[0];
                    }
                }
            }
        }
        /// <summary>
        /// DoubleSwipeScheduleObjectKey .
        /// </summary>
        [PropertyCacheEnabled("DoubleSwipeRelockScheduleID"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl"), ToolTipText(typeof(Door), "DoubleSwipeScheduleObjectKeyToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromAllAudits)]
        public LanneDex.CrossFire.Common.Core.ObjectKey DoubleSwipeScheduleObjectKey
        {
            get
            {
                // Schedule keys use the TimeSpec class; an unset or zero
                // DoubleSwipeRelockScheduleID reads as (TimeSpec, 0).
                ObjectKey returnValue = new ObjectKey(typeof(CommonObjects.TimeSpec), 0);
                if (DoubleSwipeRelockScheduleID != 0 && DoubleSwipeRelockScheduleID != int.MinValue)
                {
                    returnValue = new ObjectKey(typeof(CommonObjects.TimeSpec), DoubleSwipeRelockScheduleID);
                }
                return returnValue;
            }
            set
            {
                if (value != null)
                {
                    // As with the group keys, no values or a zero first value clears the schedule
                    // column; any other first value is cast to int and stored.
                    if (value.Values == null || (int)value.Values[0] == 0)
                    {
                        this.SetNull("DoubleSwipeRelockScheduleID");
                    }
                    else
                    {
                        this.DoubleSwipeRelockScheduleID = (int)value.Values[0];
                    }
                }
            }
        }
        /// <summary>
        /// ClusterKey 
        /// </summary>
        [PropertyCacheEnabled("ClusterID"), UserSelectable(UserSelectableParams.ld), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), ToolTipText(typeof(iStarDoor), "iSTARDoorClusterToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromAllAudits)]
        public LanneDex.CrossFire.Common.Core.ObjectKey ClusterObjectKey
        {
            get
            {
                // Built lazily from ClusterID on the first read. If ClusterID is unset, the key
                // carries int.MinValue, and later changes to ClusterID are not reflected until the
                // cache is set to null.
                if (_clusterObjectKey == null)
                {
                    _clusterObjectKey = new ObjectKey(typeof(Cluster), this.ClusterID);
                }
                return _clusterObjectKey;
            }
            set
            {
                // Replaces only the cached key; ClusterID itself is not updated. Assigning null
                // makes the next read rebuild the key from ClusterID.
                _clusterObjectKey = value;
            }
        }
        // Each of the overrides from here to DelayRelockTime re-declares a base property so it
        // carries the audit exclusion, user-selectable and configurable attributes shown. Get and
        // set forward unchanged to iStarDoor.
        [NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromAllAudits), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii)]
        public override bool AlwaysUseShuntExpire
        {
            get
            {
                return base.AlwaysUseShuntExpire;
            }
            set
            {
                base.AlwaysUseShuntExpire = value;
            }
        }
        [NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromAllAudits), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii)]
        public override int AlternateShuntTime
        {
            get
            {
                return base.AlternateShuntTime;
            }
            set
            {
                base.AlternateShuntTime = value;
            }
        }
        [NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromAllAudits), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii)]
        public override int ShuntExpRelayTime
        {
            get
            {
                return base.ShuntExpRelayTime;
            }
            set
            {
                base.ShuntExpRelayTime = value;
            }
        }
        [NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromAllAudits), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii)]
        public override bool UnlockDoorOnRTE
        {
            get
            {
                return base.UnlockDoorOnRTE;
            }
            set
            {
                base.UnlockDoorOnRTE = value;
            }
        }
        [NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromAllAudits), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii)]
        public override bool RelockExpiration
        {
            get
            {
                return base.RelockExpiration;
            }
            set
            {
                base.RelockExpiration = value;
            }
        }
        [NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromAllAudits), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii)]
        public override SecurityDefs.AdvancedDoorAlarmStatus RTEEnableStatus
        {
            get
            {
                return base.RTEEnableStatus;
            }
            set
            {
                base.RTEEnableStatus = value;
            }
        }
        // The area object passes through as given; this override does not check what kind of
        // object it is.
        [NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromAllAudits), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii)]
        public override LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject EntryArea
        {
            get
            {
                return base.EntryArea;
            }
            set
            {
                base.EntryArea = value;
            }
        }
        [NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromAllAudits), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii)]
        public override LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject ExitArea
        {
            get
            {
                return base.ExitArea;
            }
            set
            {
                base.ExitArea = value;
            }
        }
        [NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromAllAudits), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii)]
        public override int DelayRelockTime
        {
            get
            {
                return base.DelayRelockTime;
            }
            set
            {
                base.DelayRelockTime = value;
            }
        }

        public void CleanContainerforMaintenanceModeView()
        {
        }

        /// <summary>
        /// BondSensorChangeTime .
        /// </summary>
        [PersistentProperty("BondSensorChangeTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0), ToolTipText(typeof(iStarDoor), "iStarDoorBondSensorChangeTimeToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), ControlIntegerRangeValidation(0, 10000)]
        public virtual int BondSensorChangeTime
        {
            get
            {
                // A null (unset) column reads as int.MinValue, the unset marker used across these
                // integer properties. A row saved with the persisted default holds 0 instead.
                object o = this["BondSensorChangeTime"];
                if (o == null)
                    return int.MinValue;
                return (int)o;
            }
            set
            {
                // The value is stored as given. Unlike the ID setters further down, int.MinValue
                // is not turned back into null. The 0 to 10000 range comes from the validation
                // attribute, not from this setter.
                this["BondSensorChangeTime"] = value;
            }
        }
        /// <summary>
        /// CamSensorChangeTime .
        /// </summary>
        [PersistentProperty("CamSensorChangeTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0), ToolTipText(typeof(iStarDoor), "iStarDoorCamSensorChangeTimeToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), ControlIntegerRangeValidation(0, 10000)]
        public virtual int CamSensorChangeTime
        {
            get
            {
                // Same pattern as BondSensorChangeTime: unset reads as int.MinValue, and the
                // setter stores the value unchanged.
                object o = this["CamSensorChangeTime"];
                if (o == null)
                    return int.MinValue;
                return (int)o;
            }
            set
            {
                this["CamSensorChangeTime"] = value;
            }
        }
        /// <summary>
        /// CrashBarChangeTime .
        /// </summary>
        [PersistentProperty("CrashBarChangeTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0), ToolTipText(typeof(iStarDoor), "CrashBarChangeTimeToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), ControlIntegerRangeValidation(0, 10000)]
        public virtual int CrashBarChangeTime
        {
            get
            {
                // Unset reads as int.MinValue; the attribute declares the 0 to 10000 range, and
                // the cast assumes the column holds a boxed int.
                object o = this["CrashBarChangeTime"];
                if (o == null)
                    return int.MinValue;
                return (int)o;
            }
            set
            {
                this["CrashBarChangeTime"] = value;
            }
        }
        /// <summary>
        /// RTEChangeTime .
        /// </summary>
        [PersistentProperty("RTEChangeTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0), ToolTipText(typeof(iStarDoor), "iStarDoorRTEChangeTimeToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), ControlIntegerRangeValidation(0, 10000)]
        public virtual int RTEChangeTime
        {
            get
            {
                // Same read rule as the other change times, so callers must treat int.MinValue as
                // "not set" rather than as a time.
                object o = this["RTEChangeTime"];
                if (o == null)
                    return int.MinValue;
                return (int)o;
            }
            set
            {
                this["RTEChangeTime"] = value;
            }
        }
        /// <summary>
        /// DSMSideAChangeTime .
        /// </summary>
        [PersistentProperty("DSMSideAChangeTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0), ToolTipText(typeof(iStarDoor), "iStarDoorDSMSideAChangeTimeToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), ControlIntegerRangeValidation(0, 10000)]
        public virtual int DSMSideAChangeTime
        {
            get
            {
                // Side A and side B change times are separate columns with identical handling;
                // int.MinValue marks either one as unset.
                object o = this["DSMSideAChangeTime"];
                if (o == null)
                    return int.MinValue;
                return (int)o;
            }
            set
            {
                this["DSMSideAChangeTime"] = value;
            }
        }
        /// <summary>
        /// DSMSideBChangeTime .
        /// </summary>
        [PersistentProperty("DSMSideBChangeTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0), ToolTipText(typeof(iStarDoor), "iStarDoorDSMSideBChangeTimeToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), ControlIntegerRangeValidation(0, 10000)]
        public virtual int DSMSideBChangeTime
        {
            get
            {
                object o = this["DSMSideBChangeTime"];
                if (o == null)
                    return int.MinValue;
                return (int)o;
            }
            set
            {
                this["DSMSideBChangeTime"] = value;
            }
        }
        /// <summary>
        /// DoorIntrusionZoneStatus .
        /// </summary>
        [PersistentProperty("DoorIntrusionZoneStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int)SecurityDefs.IntrusionZoneStatusValues.Unknown), ToolTipText(typeof(iStarDoor), "iStarDoorDoorIntrusionZoneStatusToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromAllAudits), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual SecurityDefs.IntrusionZoneStatusValues DoorIntrusionZoneStatus
        {
            get
            {
                // An unset column reads as Unknown, which matches the persisted default.
                object o = this["DoorIntrusionZoneStatus"];
                // The boxed int is cast straight to the enum, so any integer in the column is
                // accepted even if it has no named member.
                if (o == null)
                    return SecurityDefs.IntrusionZoneStatusValues.Unknown;
                return (SecurityDefs.IntrusionZoneStatusValues)o;
            }
            set
            {
                // Stored as the enum's integer value, which the getter casts back.
                this["DoorIntrusionZoneStatus"] = (int)value;
            }
        }
        /// <summary>
        /// InstrusionZoneDisplayName .
        /// </summary>
        [PersistentProperty("ReaderDisplayName", DbType.String, Size = 16, Nullable = true, IsIndex = false, DefaultValue = ""), ToolTipText(typeof(iStarDoor), "iStarDoorInstrusionZoneDisplayNameToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string InstrusionZoneDisplayName
        {
            get
            {
                // An unset value reads as the empty string, so this getter never returns null. The
                // 16-character size is declared on the attribute and is not checked by the setter.
                object o = this["InstrusionZoneDisplayName"];
                if (o == null)
                    return "";
                return (string)o;
            }
            set
            {
                this["InstrusionZoneDisplayName"] = value;
            }
        }
        /// <summary>
        /// DoubleSwipeStatus .
        /// </summary>
        [PersistentProperty("DoubleSwipeStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int)SecurityDefs.DoubleSwipeStatus.Unknown), ToolTipText(typeof(iStarDoor), "iStarDoorDoubleSwipeStatusToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromNormalAudits), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual SecurityDefs.DoubleSwipeStatus DoubleSwipeStatus
        {
            get
            {
                object o = this["DoubleSwipeStatus"];
                // An unset column reads as Unknown, which matches the persisted default, so a new
                // door has double swipe off.
                if (o == null)
                    return SecurityDefs.DoubleSwipeStatus.Unknown;
                return (SecurityDefs.DoubleSwipeStatus)o;
            }
            set
            {
                // Written as an int; the getter's enum cast relies on the column holding a boxed
                // int.
                this["DoubleSwipeStatus"] = (int)value;
            }
        }
        /// <summary>
        /// ClusterID .
        /// </summary>
        [PersistentProperty("ClusterID", DbType.Int32, Nullable = true, IsIndex = false), ToolTipText(typeof(iStarDoor), "iStarDoorClusterIDToolTipText"), Configurable(ConfigurableParams.rw), ControlIntegerRangeValidation(1, 2147483647)]
        public virtual int ClusterID
        {
            get
            {
                // Unset reads as int.MinValue, and ClusterObjectKey then builds its cached key
                // from that value.
                object o = this["ClusterID"];
                if (o == null)
                    return int.MinValue;
                return (int)o;
            }
            set
            {
                // Stores any int; the 1 to 2147483647 range is declared on the validation
                // attribute. The cached ClusterObjectKey is not cleared by this setter.
                this["ClusterID"] = value;
            }
        }
        /// <summary>
        /// DSMTamperStatus .
        /// </summary>
        [PersistentProperty("DSMTamperStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int)SecurityDefs.AdvancedDoorAlarmState.Secure), ToolTipText(typeof(iStarDoor), "iStarDoorDSMTamperStatusToolTipText"), UserSelectable(UserSelectableParams.ld), NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromNormalAudits), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual SecurityDefs.AdvancedDoorAlarmState DSMTamperStatus
        {
            get
            {
                // Tamper and unsecured state columns fall back to Secure when unset, which matches
                // their persisted default.
                object o = this["DSMTamperStatus"];
                if (o == null)
                    return SecurityDefs.AdvancedDoorAlarmState.Secure;
                return (SecurityDefs.AdvancedDoorAlarmState)o;
            }
            set
            {
                this["DSMTamperStatus"] = (int)value;
            }
        }
        /// <summary>
        /// LatchBoltChangeTime .
        /// </summary>
        [PersistentProperty("LatchBoltChangeTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0), ToolTipText(typeof(iStarDoor), "iStarDoorLatchBoltChangeTimeToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false), ControlIntegerRangeValidation(0, 10000)]
        public virtual int LatchBoltChangeTime
        {
            get
            {
                // Unset reads as int.MinValue even though the persisted default is 0; the setter
                // stores values as given.
                object o = this["LatchBoltChangeTime"];
                if (o == null)
                    return int.MinValue;
                return (int)o;
            }
            set
            {
                this["LatchBoltChangeTime"] = value;
            }
        }
        /// <summary>
        /// LockTamperStatus .
        /// </summary>
        [PersistentProperty("LockTamperStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int)SecurityDefs.AdvancedDoorAlarmState.Secure), ToolTipText(typeof(iStarDoor), "iStarDoorLockTamperStatusToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromNormalAudits), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual SecurityDefs.AdvancedDoorAlarmState LockTamperStatus
        {
            get
            {
                object o = this["LockTamperStatus"];
                if (o == null)
                    return SecurityDefs.AdvancedDoorAlarmState.Secure;
                return (SecurityDefs.AdvancedDoorAlarmState)o;
            }
            set
            {
                this["LockTamperStatus"] = (int)value;
            }
        }
        /// <summary>
        /// LockUnsecuredStatus .
        /// </summary>
        [PersistentProperty("LockUnsecuredStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int)SecurityDefs.AdvancedDoorAlarmState.Secure), ToolTipText(typeof(iStarDoor), "iStarDoorLockUnsecuredStatusToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromNormalAudits), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual SecurityDefs.AdvancedDoorAlarmState LockUnsecuredStatus
        {
            get
            {
                // Like LockTamperStatus, an unset lock-unsecured state reads as Secure.
                object o = this["LockUnsecuredStatus"];
                if (o == null)
                    return SecurityDefs.AdvancedDoorAlarmState.Secure;
                return (SecurityDefs.AdvancedDoorAlarmState)o;
            }
            set
            {
                this["LockUnsecuredStatus"] = (int)value;
            }
        }
        /// <summary>
        /// ReportNonAlarms .
        /// </summary>
        [PersistentProperty("ReportNonAlarms", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false), ToolTipText(typeof(iStarDoor), "iStarDoorReportNonAlarmsToolTipText"), UserSelectable(UserSelectableParams.False), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool ReportNonAlarms
        {
            get
            {
                // Unset reads as false. The property is marked as not user-selectable, though it
                // still has check-box UI metadata.
                object o = this["ReportNonAlarms"];
                if (o == null)
                    return false;
                return (bool)o;
            }
            set
            {
                this["ReportNonAlarms"] = value;
            }
        }
        /// <summary>
        /// DoubleSwipePriority .
        /// </summary>
        [PersistentProperty("DoubleSwipePriority", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 75), ToolTipText(typeof(iStarDoor), "iStarDoorDoubleSwipePriorityToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false), ControlIntegerRangeValidation(0, 200)]
        public virtual int DoubleSwipePriority
        {
            get
            {
                // Unset reads as int.MinValue, not the persisted default of 75. The allowed range
                // of 0 to 200 is declared on the attribute.
                object o = this["DoubleSwipePriority"];
                if (o == null)
                    return int.MinValue;
                return (int)o;
            }
            set
            {
                this["DoubleSwipePriority"] = value;
            }
        }
        /// <summary>
        /// DoubleSwipePermission .
        /// </summary>
        [PersistentProperty("DoubleSwipePermission", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int)SecurityDefs.DoubleSwipePermission.None), ToolTipText(typeof(iStarDoor), "iStarDoorDoubleSwipePermissionToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual SecurityDefs.DoubleSwipePermission DoubleSwipePermission
        {
            get
            {
                // An unset column reads as the enum value -1 rather than the persisted default
                // None; the cast succeeds whether or not -1 is a named member.
                object o = this["DoubleSwipePermission"];
                if (o == null)
                    return (SecurityDefs.DoubleSwipePermission)(-1);
                return (SecurityDefs.DoubleSwipePermission)o;
            }
            set
            {
                this["DoubleSwipePermission"] = (int)value;
            }
        }
        /// <summary>
        /// DoubleSwipeRelockScheduleID .
        /// </summary>
        [PersistentProperty("DoubleSwipeRelockScheduleID", DbType.Int32, Nullable = true, IsIndex = false), ToolTipText(typeof(iStarDoor), "iStarDoorDoubleSwipeRelockScheduleIDToolTipText"), Configurable(ConfigurableParams.rw), ControlIntegerRangeValidation(-2147483648, 2147483647)]
        public virtual int DoubleSwipeRelockScheduleID
        {
            get
            {
                object o = this["DoubleSwipeRelockScheduleID"];
                if (o == null)
                    return int.MinValue;
                return (int)o;
            }
            set
            {
                int tmp = value;
                // int.MinValue is the unset marker this getter returns, so writing it back stores
                // null, and reading and rewriting an unset ID keeps the column null.
                if (tmp == int.MinValue)
                {
                    this["DoubleSwipeRelockScheduleID"] = null;
                }
                else
                {
                    this["DoubleSwipeRelockScheduleID"] = tmp;
                }
            }
        }
        /// <summary>
        /// DoubleSwipePersonnelGroupID .
        /// </summary>
        [PersistentProperty("DoubleSwipePersonnelGroupID", DbType.Int32, Nullable = true, IsIndex = false), ToolTipText(typeof(iStarDoor), "iStarDoorDoubleSwipePersonnelGroupIDToolTipText"), Configurable(ConfigurableParams.rw), ControlIntegerRangeValidation(-2147483648, 2147483647)]
        public virtual int DoubleSwipePersonnelGroupID
        {
            get
            {
                object o = this["DoubleSwipePersonnelGroupID"];
                if (o == null)
                    return int.MinValue;
                return (int)o;
            }
            set
            {
                // Same rule: int.MinValue becomes null. A value of 0 is stored as 0, though
                // DoubleSwipePersonnelGroupKey treats 0 as unset when read.
                int tmp = value;
                if (tmp == int.MinValue)
                {
                    this["DoubleSwipePersonnelGroupID"] = null;
                }
                else
                {
                    this["DoubleSwipePersonnelGroupID"] = tmp;
                }
            }
        }
        /// <summary>
        /// DoubleSwipePersonnelGroup2ID .
        /// </summary>
        [PersistentProperty("DoubleSwipePersonnelGroup2ID", DbType.Int32, Nullable = true, IsIndex = false), ToolTipText(typeof(iStarDoor), "iStarDoorDoubleSwipePersonnelGroup2IDToolTipText"), Configurable(ConfigurableParams.rw), ControlIntegerRangeValidation(-2147483648, 2147483647)]
        public virtual int DoubleSwipePersonnelGroup2ID
        {
            get
            {
                object o = this["DoubleSwipePersonnelGroup2ID"];
                if (o == null)
                    return int.MinValue;
                return (int)o;
            }
            set
            {
                // Identical handling for the second group: int.MinValue clears the column, and any
                // other value, including 0, is stored.
                int tmp = value;
                if (tmp == int.MinValue)
                {
                    this["DoubleSwipePersonnelGroup2ID"] = null;
                }
                else
                {
                    this["DoubleSwipePersonnelGroup2ID"] = tmp;
                }
            }
        }
        /// <summary>
        /// DoorForcedAlarmsEnableStatus .
        /// </summary>
        [PersistentProperty("DoorForcedAlarmsEnable", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int)SecurityDefs.AdvancedDoorAlarmStatus.Enable), ToolTipText(typeof(iStarDoor), "iStarDoorForcedAlarmsEnableStatusToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromNormalAudits), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual SecurityDefs.AdvancedDoorAlarmStatus DoorForcedAlarmsEnableStatus
        {
            get
            {
                // A null column reads as Disable; each alarm-enable status property in this group
                // uses the same fallback.
                object o = this["DoorForcedAlarmsEnableStatus"];
                if (o == null)
                    return SecurityDefs.AdvancedDoorAlarmStatus.Disable;
                return (SecurityDefs.AdvancedDoorAlarmStatus)o;
            }
            set
            {
                this["DoorForcedAlarmsEnableStatus"] = (int)value;
            }
        }
        /// <summary>
        /// DoorHeldAlarmsEnableStatus .
        /// </summary>
        [PersistentProperty("DoorHeldAlarmsEnable", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int)SecurityDefs.AdvancedDoorAlarmStatus.Enable), ToolTipText(typeof(iStarDoor), "iStarDoorHeldAlarmsEnableStatusToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual SecurityDefs.AdvancedDoorAlarmStatus DoorHeldAlarmsEnableStatus
        {
            get
            {
                // Same read and write rule as the other enable statuses; this declaration carries
                // no NoAuditDetail attribute.
                object o = this["DoorHeldAlarmsEnableStatus"];
                if (o == null)
                    return SecurityDefs.AdvancedDoorAlarmStatus.Disable;
                return (SecurityDefs.AdvancedDoorAlarmStatus)o;
            }
            set
            {
                this["DoorHeldAlarmsEnableStatus"] = (int)value;
            }
        }
        /// <summary>
        /// DSMTamperAlarmsEnableStatus .
        /// </summary>
        [PersistentProperty("DSMTamperAlarmsEnable", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int)SecurityDefs.AdvancedDoorAlarmStatus.Enable), ToolTipText(typeof(iStarDoor), "iStarDoorDSMTamperAlarmsEnableStatusToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromNormalAudits), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual SecurityDefs.AdvancedDoorAlarmStatus DSMTamperAlarmsEnableStatus
        {
            get
            {
                object o = this["DSMTamperAlarmsEnableStatus"];
                if (o == null)
                    return SecurityDefs.AdvancedDoorAlarmStatus.Disable;
                return (SecurityDefs.AdvancedDoorAlarmStatus)o;
            }
            set
            {
                this["DSMTamperAlarmsEnableStatus"] = (int)value;
            }
        }
        /// <summary>
        /// DoorOpenTamperAlarmsEnableStatus .
        /// </summary>
        [PersistentProperty("DoorOpenTamperAlarmsEnable", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int)SecurityDefs.AdvancedDoorAlarmStatus.Enable), ToolTipText(typeof(iStarDoor), "iStarDoorOpenTamperAlarmsEnableStatusToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromNormalAudits), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual SecurityDefs.AdvancedDoorAlarmStatus DoorOpenTamperAlarmsEnableStatus
        {
            get
            {
                object o = this["DoorOpenTamperAlarmsEnableStatus"];
                if (o == null)
                    return SecurityDefs.AdvancedDoorAlarmStatus.Disable;
                return (SecurityDefs.AdvancedDoorAlarmStatus)o;
            }
            set
            {
                this["DoorOpenTamperAlarmsEnableStatus"] = (int)value;
            }
        }
        /// <summary>
        /// DoorOpenAlarmStatus .
        /// </summary>
        [PersistentProperty("DoorOpenAlarmStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int)SecurityDefs.AdvancedDoorAlarmState.Secure), ToolTipText(typeof(iStarDoor), "iStarDoorOpenAlarmStatusToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromNormalAudits), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual SecurityDefs.AdvancedDoorAlarmState DoorOpenAlarmStatus
        {
            get
            {
                // This is an alarm state rather than an enable flag, so its fallback is Secure,
                // like the tamper states.
                object o = this["DoorOpenAlarmStatus"];
                if (o == null)
                    return SecurityDefs.AdvancedDoorAlarmState.Secure;
                return (SecurityDefs.AdvancedDoorAlarmState)o;
            }
            set
            {
                this["DoorOpenAlarmStatus"] = (int)value;
            }
        }
        /// <summary>
        /// LockTamperAlarmsEnableStatus .
        /// </summary>
        [PersistentProperty("LockTamperAlarmsEnable", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int)SecurityDefs.AdvancedDoorAlarmStatus.Enable), ToolTipText(typeof(iStarDoor), "iStarDoorLockTamperAlarmsEnableStatusToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromNormalAudits), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual SecurityDefs.AdvancedDoorAlarmStatus LockTamperAlarmsEnableStatus
        {
            get
            {
                // Unset reads as Disable; the value is written back as its integer.
                object o = this["LockTamperAlarmsEnableStatus"];
                if (o == null)
                    return SecurityDefs.AdvancedDoorAlarmStatus.Disable;
                return (SecurityDefs.AdvancedDoorAlarmStatus)o;
            }
            set
            {
                this["LockTamperAlarmsEnableStatus"] = (int)value;
            }
        }
        /// <summary>
        /// LockUnsecuredAlarmsEnableStatus .
        /// </summary>
        [PersistentProperty("LockUnsecuredAlarmsEnable", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int)SecurityDefs.AdvancedDoorAlarmStatus.Enable), ToolTipText(typeof(iStarDoor), "iStarDoorLockUnsecuredAlarmsEnableStatusToolTipText"), UserSelectable(UserSelectableParams.ld), Configurable(ConfigurableParams.rwii), NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromNormalAudits), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual SecurityDefs.AdvancedDoorAlarmStatus LockUnsecuredAlarmsEnableStatus
        {
            get
            {
                object o = this["LockUnsecuredAlarmsEnableStatus"];
                if (o == null)
                    return SecurityDefs.AdvancedDoorAlarmStatus.Disable;
                return (SecurityDefs.AdvancedDoorAlarmStatus)o;
            }
            set
            {
                this["LockUnsecuredAlarmsEnableStatus"] = (int)value;
            }
        }
        // Re-declared to attach the persistence mapping: ParentClassType is a string column of up
        // to 300 characters. This is the column name IsPIM485Device and IsAperioDevice query on
        // device rows. Get and set forward to base.
        [NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeFromAllAudits), PersistentProperty("ParentClassType", DbType.String, Size = 300, Nullable = true, IsIndex = false), ToolTipText(typeof(Door), "DoorParentClassTypeToolTipText")]
        public override System.Type ParentClassType
        {
            get
            {
                return base.ParentClassType;
            }
            set
            {
                base.ParentClassType = value;
            }
        }
        #endregion
    }
}
