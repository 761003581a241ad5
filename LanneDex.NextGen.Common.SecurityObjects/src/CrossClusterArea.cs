/*
 * Defines a persisted area record stored in the CrossClusterArea table and exposed through
 * ICrossClusterArea. Like other DataServiceObject types, it keeps every column value in the base
 * indexer, reads it back with a type-specific default when the slot is null, and writes it back on
 * set. CrossClusterAreaObjectKey is a two-way view over ObjectID, so setting either one changes
 * what the other returns. ClassType and ToString are computed rather than stored, from the runtime
 * type and from Name.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    [ClassDescription(typeof(CrossClusterArea), "CrossClusterAreaDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [Guid("C8A4EB58-2A1F-44A4-9864-1C05EDAC0698")]
    [PersistentClass("CrossClusterArea", true)]
    [UserSelectable(UserSelectableParams.ObjectKeyValues)]
    [ConfigurableClass(IsExportable = false)]
    public class CrossClusterArea : DataServiceObject, ICrossClusterArea
    {
        [PropertyCacheEnabled("ObjectID")]
        [ToolTipText(typeof(CrossClusterArea), "AreaObjectKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.UseFieldText | NoAuditDetailAttributeOptions.QuotationMarkValue)]
        [UserSelectable(UserSelectableParams.ObjectKey)]
        [UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch=false)]
        public ObjectKey CrossClusterAreaObjectKey
        {
            get
            {
                // An unset ObjectID reads as int.MinValue, which is below 1, so a new unsaved
                // object reports a key of 0 rather than a negative value; an ObjectID of 5 gives a
                // key of 5.
                if (this.ObjectID < 1)
                {
                    return new ObjectKey(typeof(CrossClusterArea), 0);
                }
                return new ObjectKey(typeof(CrossClusterArea), this.ObjectID);
            }
            set
            {
                // Only the first entry of the key's Values is used, and it must be a boxed int for
                // the cast to work; a key holding 7 sets ObjectID to 7.
                if (value != null)
                {
                    this.ObjectID = (int) value.Values[0];
                }
                else
                {
                    // Clearing the key stores 0, which the getter above then reports back as a key
                    // of 0.
                    this.ObjectID = 0;
                }
            }
        }

        [ControlIntegerRangeValidation(-2147483648L, 0x7fffffffL)]
        [ToolTipText(typeof(CrossClusterArea), "ClusterAreaIDToolTipText")]
        [Configurable(ConfigurableParams.ForceGenerateProperty)]
        [UserSelectable(UserSelectableParams.ObjectKeyValues)]
        [PersistentProperty("ObjectID", DbType.Int32, IsIndex=true, PrimaryKey=true)]
        public int ObjectID
        {
            get
            {
                object value = this["ObjectID"];
                if (value == null)
                {
                    return -2147483648;
                }
                return (int) value;
            }
            set
            {
                this["ObjectID"] = value;
            }
        }

        [PersistentProperty("Name", DbType.String, IsIndex=true, Nullable=false, Size=100)]
        [ToolTipText(typeof(CrossClusterArea), "AreaNameToolTipText")]
        [UserSelectable(UserSelectableParams.ObjectName)]
        [UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]
        public string Name
        {
            get
            {
                object value = this["Name"];
                if (value == null)
                {
                    // Name is declared non-nullable with a size of 100, but an unset slot still
                    // reads as an empty string rather than null, so ToString never returns null
                    // for a fresh object.
                    return string.Empty;
                }
                return (string) value;
            }
            set
            {
                this["Name"] = value;
            }
        }

        [PersistentProperty("Description", DbType.String, IsIndex=false, Nullable=true, Size=500)]
        [ToolTipText(typeof(CrossClusterArea), "AreaDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.ObjectName)]
        [UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]
        public string Description
        {
            get
            {
                object value = this["Description"];
                if (value == null)
                {
                    // Description allows nulls and up to 500 characters; a null slot is also
                    // returned as an empty string.
                    return string.Empty;
                }
                return (string) value;
            }
            set
            {
                this["Description"] = value;
            }
        }

        [PersistentProperty("GUID", DbType.Guid, IsIndex=true, AutoGenerated=true)]
        [ToolTipText(typeof(CrossClusterArea), "AreaGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object value = this["GUID"];
                if (value == null)
                {
                    // An unset GUID returns a zero-filled Guid instead of attempting to unbox a
                    // null.
                    return new Guid("00000000000000000000000000000000");
                }
                return (Guid) value;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// The validation range starts at 1 and the column defaults to 1, yet an unset slot reads
        /// as int.MinValue, which lies outside that range until a value is assigned or the default
        /// is applied.
        /// </summary>
        [ControlIntegerRangeValidation(1L, 0x7fffffffL)]
        [Configurable(ConfigurableParams.ForceGenerateProperty)]
        [UserSelectable(UserSelectableParams.ObjectKeyValues)]
        [PersistentProperty("PartitionID", DbType.Int32, IsIndex=true, DefaultValue=1, Nullable=false)]
        [ToolTipText(typeof(CrossClusterArea), "AreaPartitionIDToolTipText")]
        public int PartitionID
        {
            get
            {
                object value = this["PartitionID"];
                if (value == null)
                {
                    return -2147483648;
                }
                return (int) value;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        [PersistentProperty("ClassType", DbType.String, PrimaryKey=false, Nullable=false, Size=300)]
        public override Type ClassType
        {
            get
            {
                // Returns the runtime type, so a subclass instance reports the subclass; the
                // attribute maps it to a non-nullable string column of up to 300 characters.
                return base.GetType();
            }
        }

        public override string ToString()
        {
            // Uses the Name property, so an object with no name shows as an empty string.
            return this.Name;
        }
    }
}
