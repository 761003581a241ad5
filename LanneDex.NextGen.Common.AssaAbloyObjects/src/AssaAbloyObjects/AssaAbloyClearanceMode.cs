/*
 * Stores one clearance mode as a data-service object that is saved to and read from the
 * "AssaAbloyClearanceMode" table. Each persistent property reads and writes a named slot through
 * the base indexer. When a slot is null, the getter returns a fallback: int.MinValue for integers,
 * an empty string, Guid.Empty, false, PlatformValues.MinDate or CommUser. PartitionKey and
 * Clearance turn the stored integer IDs into ObjectKey values that look-ups and the user interface
 * use. They also turn keys back into IDs. Validate checks that the name is unique, and CopyTo
 * copies the mode's own settings onto another object before passing it to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    [ClassDescription(typeof (AssaAbloyClearanceMode), "AssaAbloyClearanceModeDescription")]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.MAS | ConfigurableClassLocalityType.HostAgent, ExistInDefaultPartitionOnly = true, ExistOnMAS = false)]
    [DataContract(Namespace = Constants.Namespace)]
    [Guid("25b20613-24b7-4448-8149-3636aed1fcdc")]
    [LookUpID(typeof (Clearance), "Clearance", "ClearanceID", "ObjectID", "Name")]
    [LookUpID(typeof (Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [PersistentClass("AssaAbloyClearanceMode", false)]
    [UserSelectable(UserSelectableParams.False)]
    public class AssaAbloyClearanceMode : DataServiceObject, IAssaAbloyClearanceMode
    {
        /// <summary>
        /// Returns the Name getter's value, so an unnamed mode shows as an empty string rather than
        /// null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// The type check runs before any write, so a null target or one of another type throws
        /// without changing anything. Otherwise Description, ClearanceModeType and ClearanceID are
        /// copied first, and the target is then passed to the base CopyTo.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            IAssaAbloyClearanceMode assaAbloyReaderProfile = newObject as IAssaAbloyClearanceMode;

            if (!(newObject is IAssaAbloyClearanceMode))
            {
                throw new ArgumentException("CopyTo of AssaAbloyClearanceMode Object did not get an IAssaAbloyClearanceMode Object passed in.");
            }

            assaAbloyReaderProfile.Description = Description;
            assaAbloyReaderProfile.ClearanceModeType = ClearanceModeType;
            assaAbloyReaderProfile.ClearanceID = ClearanceID;

            base.CopyTo(newObject);
        }

        /// <summary>
        /// The duplicate-name query runs only when a mode is first created, or when an edit has
        /// "Name" in ChangedPropertyDictionary. Edits to other fields, and objects in any other
        /// state, skip the server round trip.
        /// </summary>
        protected override void Validate(IDataServiceObject currentOperator)
        {
            if (State == ObjectState.New)
            {
                ValidateName();
            }
            else if (State == ObjectState.Modified && ChangedPropertyDictionary.ContainsKey("Name"))
            {
                ValidateName();
            }
        }

        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof (AssaAbloyClearanceMode), "AssaAbloyClearanceModePartitionToolTipText")]
        [UserSelectable(UserSelectableParams.IncludeInSDK)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail]
        public ObjectKey PartitionKey
        {
            get
            {
                // PartitionID returns int.MinValue when nothing is stored, so an unset or
                // non-positive ID becomes partition key 0. For example, PartitionID = 3 gives
                // ObjectKey(Partition, 3), while an unset value gives ObjectKey(Partition, 0).
                if (PartitionID >= 1)
                {
                    return new ObjectKey(typeof (Partition), PartitionID);
                }
                else
                {
                    return new ObjectKey(typeof (Partition), 0);
                }
            }
            set
            {
                // A null key, a key whose Values array is null, or a key whose first value is null
                // falls back to the application server's default partition. Any other first value
                // is cast to int, so a boxed value of another type throws InvalidCastException.
                if (value == null || value.Values?[0] == null)
                {
                    PartitionID = TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    PartitionID = (int)value.Values[0];
                }
            }
        }

        [PropertyCacheEnabled("ClearanceID")]
        [ToolTipText(typeof (AssaAbloyClearanceMode), "AssaAbloyClearanceModeClearanceToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [UserSelectable(UserSelectableParams.IncludeInSDK)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Full)]
        public ObjectKey Clearance
        {
            get
            {
                // ClearanceID is int.MinValue when nothing is stored, and that case is reported as
                // 0. For example, an unset clearance gives ObjectKey(Clearance, 0).
                return new ObjectKey(typeof (Clearance), new object[] {(ClearanceID == int.MinValue) ? 0 : ClearanceID});
            }
            set
            {
                // There is no fallback here, unlike PartitionKey: the first key value is cast to
                // int and stored directly.
                ClearanceID = (int) value.Values[0];
            }
        }

        /// <summary>
        /// Reads ClearanceModeType, and the setter writes the same int under both the
        /// "ClearanceModeType" and "ClearanceModeEnum" slots. A value set here therefore reads back
        /// the same through ClearanceModeType.
        /// </summary>
        public ClearanceModeType ClearanceModeEnum
        {
            get
            {
                // A stored value that casts to a negative int, such as -1, is reported as CommUser
                // instead of being passed through.
                if ((int) ClearanceModeType < 0)
                    return ClearanceModeType.CommUser;
                return ClearanceModeType;
            }
            set
            {
                this["ClearanceModeType"] = (int) value;
                this["ClearanceModeEnum"] = (int) value;
            }
        }

        /// <summary>
        /// Asks the server for every clearance mode whose Name equals this object's Name, with the
        /// name bound to the "?" placeholder. Only the first match is inspected. A null result, or
        /// an empty one, passes without error.
        /// </summary>
        void ValidateName()
        {
            var result = ClientServerConnection.Instance.FindCollection(typeof (AssaAbloyClearanceMode), "Name= ?", Name) as IDataServiceCollection;
            var existingMode = result?.FirstOrDefault() as AssaAbloyClearanceMode;
            if (existingMode != null)
            {
                existingMode.Dispose(); // free up resources

                // ReasonCode DuplicateObject lets callers tell a name clash apart from other
                // data-service failures. The exception is raised only after the fetched object has
                // been disposed.
                throw new DataServiceException("DuplicateNameUsed", ClassType)
                {
                    ReasonCode = DataServiceLayerExceptionCode.DuplicateObject
                };
            }
        }

        /// <summary>
        /// Primary key that the store generates, so there is no setter. The getter returns
        /// int.MinValue until the object has been saved and given an ID.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof (AssaAbloyClearanceMode), "AssaAbloyClearanceModeObjectIDToolTipText")]
        [UserSelectable(UserSelectableParams.ExcludeFromOCS)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 ObjectID
        {
            get
            {
                object obj = this["ObjectID"];
                return (obj != null) ? (Int32) obj : int.MinValue;
            }
        }

        /// <summary>
        /// Column size 100 matches Constants.MaxNameLength. The getter maps a missing value to an
        /// empty string, and ValidateName compares against that same value.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Size = 100, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof (AssaAbloyClearanceMode), "AssaAbloyClearanceModeNameToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual System.String Name
        {
            get
            {
                var res = this["Name"];
                return res == null ? string.Empty : (System.String) res;
            }
            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Column size 500 matches Constants.MaxDescriptionLength. The getter returns an empty
        /// string when nothing is stored, and CopyTo copies this value.
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof (AssaAbloyClearanceMode), "AssaAbloyClearanceModeDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual System.String Description
        {
            get
            {
                var res = this["Description"];
                return res == null ? string.Empty : (System.String) res;
            }
            set
            {
                this["Description"] = value;
            }
        }

        [PersistentProperty("GUID", DbType.Guid, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof (AssaAbloyClearanceMode), "AssaAbloyClearanceModeGUIDToolTipText")]
        [UserSelectable(UserSelectableParams.ExcludeFromOCS)]
        public virtual System.Guid GUID
        {
            get
            {
                var res = this["GUID"];
                // Guid.Empty stands for an unset GUID, because the column is declared non-nullable
                // but the slot can still be null before loading.
                return res == null ? System.Guid.Empty : (System.Guid) res;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        [PersistentProperty("FolderID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof (AssaAbloyClearanceMode), "AssaAbloyClearanceModeFolderIDToolTipText")]
        [UserSelectable(UserSelectableParams.ExcludeFromOCS)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 FolderID
        {
            get
            {
                object obj = this["FolderID"];
                // The column is nullable, but the getter hides that: a missing folder shows up as
                // int.MinValue, not as null.
                return (obj != null) ? (Int32) obj : int.MinValue;
            }
            set
            {
                this["FolderID"] = value;
            }
        }

        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof (AssaAbloyClearanceMode), "AssaAbloyClearanceModeLastmodifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.ForceSkip)]
        [DynamicView(typeof (AssaAbloyClearanceMode), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Full)]
        public virtual System.DateTime LastModifiedTime
        {
            get
            {
                var res = this["LastModifiedTime"];
                // An unset time reads as PlatformValues.MinDate instead of DateTime.MinValue.
                return res == null ? PlatformValues.MinDate : (System.DateTime) res;
            }
            set
            {
                // Values are converted to UTC to match the column's DateTimeKind.Utc, while
                // DynamicView shows them as local time. A DateTime of kind Unspecified is treated
                // as local by ToUniversalTime. So 10:00 local in UTC+2 is stored as 08:00 UTC.
                value = value.ToUniversalTime();

                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// The range check starts at 1 and the default is 1, so a valid modifier ID is always
        /// positive. The getter still returns int.MinValue when the slot is empty.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof (AssaAbloyClearanceMode), "AssaAbloyClearanceModeLastModifiedByIDToolTipText")]
        [UserSelectable(UserSelectableParams.ExcludeFromOCS)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual Int32 LastModifiedByID
        {
            get
            {
                object obj = this["LastModifiedByID"];
                return (obj != null) ? (Int32) obj : int.MinValue;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        [PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof (AssaAbloyClearanceMode), "AssaAbloyClearanceModePartitionIDToolTipText")]
        [Configurable(ConfigurableParams.ForceSkip)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 PartitionID
        {
            get
            {
                object obj = this["PartitionID"];
                // The int.MinValue fallback is what makes the PartitionKey getter produce key 0
                // for an unset partition.
                return (obj != null) ? (Int32) obj : int.MinValue;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        [PersistentProperty("ClearanceModeType", DbType.Int32, IsIndex = false, Nullable = false, DefaultValue = 0)]
        [ToolTipText(typeof (AssaAbloyClearanceMode), "AssaAbloyClearanceModeClearanceModeTypeToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.IncludeInSDK)]
        public virtual AssaAbloyObjects.ClearanceModeType ClearanceModeType
        {
            get
            {
                var res = this["ClearanceModeType"];
                // A missing slot reads as CommUser. The setter stores the enum as an int so it
                // fits the Int32 column.
                return res == null ? NextGen.Common.AssaAbloyObjects.ClearanceModeType.CommUser : (AssaAbloyObjects.ClearanceModeType) res;
            }
            set
            {
                this["ClearanceModeType"] = (int) value;
            }
        }

        [PersistentProperty("ClearanceID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof (AssaAbloyClearanceMode), "AssaAbloyClearanceModeClearanceIDToolTipText")]
        [Configurable(ConfigurableParams.ForceSkip)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual Int32 ClearanceID
        {
            get
            {
                object obj = this["ClearanceID"];
                // The range check requires 1 or more, but the getter returns int.MinValue when
                // nothing is stored. The Clearance key turns that value into 0.
                return (obj != null) ? (Int32) obj : int.MinValue;
            }
            set
            {
                this["ClearanceID"] = value;
            }
        }

        [PersistentProperty("Enabled", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof (AssaAbloyClearanceMode), "AssaAbloyClearanceModeEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.ExcludeFromOCS)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual System.Boolean Enabled
        {
            get
            {
                var res = this["Enabled"];
                // A null Enabled slot reads as false, so "never set" and "disabled" look the same
                // to callers.
                return res == null ? false : (System.Boolean) res;
            }
            set
            {
                this["Enabled"] = value;
            }
        }

        [PersistentProperty("Template", DbType.Boolean, Nullable = true, DefaultValue = false, IsIndex = false)]
        [ToolTipText(typeof (AssaAbloyClearanceMode), "AssaAbloyClearanceModeTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.IncludeInSDK)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual System.Boolean Template
        {
            get
            {
                var res = this["Template"];
                // Like Enabled, a missing value reads as false, which matches the column default
                // of false.
                return res == null ? false : (System.Boolean) res;
            }
            set
            {
                this["Template"] = value;
            }
        }
    }
}
