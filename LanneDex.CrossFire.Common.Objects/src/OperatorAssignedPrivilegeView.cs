/*
 * Exposes a read-only link between an operator, a privilege, a schedule and an optional group,
 * with each value read by name from the property bag inherited from DataServiceObject. Each
 * integer getter returns int.MinValue when its slot is null, so callers must treat that value as
 * "not set" rather than as an ID. GroupObjectKey builds a Group key from GroupID, and the class
 * attributes pair the GroupObjectKey, ScheduleKey and PrivilegeKey names with their ID columns and
 * with the Name field of Group, TimeSpec and Privilege.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// Four properties are marked PrimaryKey=true: OperatorPrivilegePairObjectID, OperatorID,
    /// PrivilegeID and ScheduleID. GroupID is left out of the key and is nullable, so one key
    /// combination carries at most one group.
    /// </summary>
    [CLSCompliant(false), Guid("3E462055-C1C0-42F8-8C05-5C67BAFF02A9"), ClassDescription(typeof(OperatorAssignedPrivilegeView), "OperatorPrivilegePairDescription"), PersistentClass("OperatorAssignedPrivilegeView", true), ChildCollection("LanneDex.CrossFire.Common.Objects.Privilege", "PrivilegeID", "ObjectID", ChildCollectionAccess.Read, 0x10), LookUpID(typeof(Group), "GroupObjectKey", "GroupID", "ObjectID", "Name"), LookUpID(typeof(TimeSpec), "ScheduleKey", "ScheduleID", "ObjectID", "Name"), LookUpID(typeof(Privilege), "PrivilegeKey", "PrivilegeID", "ObjectID", "Name"), DataContract(Namespace="LanneDex.CrossFire.Common.Objects")]
    public class OperatorAssignedPrivilegeView : DataServiceObject, IOperatorAssignedPrivilegeView
    {
        [PropertyCacheEnabled("GroupID"), ConfigurableAttribute(ConfigurableParams.Display | ConfigurableParams.Print), SimpleQueryValueAdapter(EditorAdapterTypeName="LanneDex.CrossFire.Client.ClientComponents.Operators.AssignedPrivilegeGroupEditorAdapter"), ToolTipText(typeof(OperatorPrivilegePair), "GroupNameToolTipText"), UserSelectable(UserSelectableParams.Filterable), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.", QuickSearch=false)]
        public LanneDex.CrossFire.Common.Core.ObjectKey GroupObjectKey
        {
            get
            {
                // Both 0 and the int.MinValue "unset" marker collapse to a Group key with ID 0.
                // For example, a null GroupID reads as int.MinValue and yields ObjectKey(Group,
                // 0), while a GroupID of 7 yields ObjectKey(Group, 7).
                return (((this.GroupID != 0) && (this.GroupID != -2147483648)) ? new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(Group), this.GroupID) : new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(Group), 0));
            }
        }

        public OperatorAssignedPrivilegeView()
        {
        }

        [PersistentProperty("OperatorPrivilegePairObjectID", System.Data.DbType.Int32, PrimaryKey=true), ControlIntegerRangeValidation(1L, 0x7fffffffL), ToolTipText(typeof(OperatorAssignedPrivilegeView), "OperatorPrivilegePairObjectIDToolTipText")]
        public virtual int OperatorPrivilegePairObjectID
        {
            get
            {
                // Checking for null first avoids unboxing a null slot, which would throw.
                if (this["OperatorPrivilegePairObjectID"] != null)
                {
                    return (int) this["OperatorPrivilegePairObjectID"];
                }
                // int.MinValue falls outside the validated range of 1 to 0x7fffffff, so it can
                // never be mistaken for a real ID.
                return -2147483648;
            }
        }

        [PersistentProperty("OperatorID", System.Data.DbType.Int32, PrimaryKey=true, IsIndex=true), ControlIntegerRangeValidation(1L, 0x7fffffffL), ToolTipText(typeof(OperatorAssignedPrivilegeView), "OperatorPrivilegePairOperatorIDToolTipText")]
        public virtual int OperatorID
        {
            get
            {
                if (this["OperatorID"] != null)
                {
                    return (int) this["OperatorID"];
                }
                return -2147483648;
            }
        }

        [ToolTipText(typeof(OperatorAssignedPrivilegeView), "OperatorPrivilegePairPrivilegeIDToolTipText"), ControlIntegerRangeValidation(1L, 0x7fffffffL), PersistentProperty("PrivilegeID", System.Data.DbType.Int32, PrimaryKey=true, IsIndex=true)]
        public virtual int PrivilegeID
        {
            get
            {
                if (this["PrivilegeID"] != null)
                {
                    return (int) this["PrivilegeID"];
                }
                return -2147483648;
            }
        }

        /// <summary>
        /// GroupID is the only nullable integer column, so a missing group is an ordinary case here
        /// and reads as int.MinValue.
        /// </summary>
        [PersistentProperty("GroupID", System.Data.DbType.Int32, Nullable=true, PrimaryKey=false, IsIndex=true), ToolTipText(typeof(OperatorAssignedPrivilegeView), "OperatorPrivilegePairPrivilegeIDToolTipText"), ControlIntegerRangeValidation(1L, 0x7fffffffL)]
        public virtual int GroupID
        {
            get
            {
                if (this["GroupID"] != null)
                {
                    return (int) this["GroupID"];
                }
                return -2147483648;
            }
        }

        /// <summary>
        /// ScheduleID is declared non-nullable and is part of the key, so an int.MinValue result
        /// means the value was never loaded, not that the pair has no schedule.
        /// </summary>
        [ToolTipText(typeof(OperatorAssignedPrivilegeView), "OperatorPrivilegePairScheduleIDToolTipText"), ControlIntegerRangeValidation(1L, 0x7fffffffL), PersistentProperty("ScheduleID", System.Data.DbType.Int32, Nullable=false, PrimaryKey=true, IsIndex=true)]
        public virtual int ScheduleID
        {
            get
            {
                if (this["ScheduleID"] != null)
                {
                    return (int) this["ScheduleID"];
                }
                return -2147483648;
            }
        }

        [PersistentProperty("Signature", System.Data.DbType.Binary, Size=0x400, Nullable=true), ToolTipText(typeof(OperatorAssignedPrivilegeView), "OperatorPrivilegePairSignatureToolTipText")]
        public virtual byte[] Signature
        {
            get
            {
                // There is no fallback here; a null slot casts to a null array. The stored column
                // holds at most 0x400 (1024) bytes.
                return (byte[]) this["Signature"];
            }
        }
    }
}
