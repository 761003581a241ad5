/*
 * Represents one persisted row that links a personnel record, an area and a carpool group, mapped
 * to the CarpoolAreaItemView source. Every value lives in the base DataServiceObject's
 * string-keyed indexer. Each typed property reads its slot, substitutes a default when the slot is
 * null, and writes straight back on set. The three ObjectKey properties and CarpoolDriverDisplay
 * have no setters or storage of their own. They are rebuilt on every read from the ID or status
 * property they depend on.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using System;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// Each LookUpID attribute pairs a key property declared below with the int ID property it is
    /// built from, for the Personnel, Area and CarpoolGroup types.
    /// </summary>
    [DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
    [ClassDescription(typeof(CarpoolAreaItem), "CarpoolAreaItemDescription")]
    [ConfigurableClass(IsGroupable = false)]
    [UserSelectable(UserSelectableParams.ObjectKeyValues)]
    [PersistentClass("CarpoolAreaItemView", true)]
    [LookUpID(typeof(Personnel), "PersonnelKey", "PersonnelID", "ObjectID", "Name")]
    [LookUpID(typeof(Area), "CarpoolAreaKey", "CarpoolAreaID", "ObjectID", "Name")]
    [LookUpID(typeof(CarpoolGroup), "CarpoolGroupKey", "CarpoolGroupID", "ObjectID", "Name")]
    [Guid("34834369-F989-4FCF-AFBF-3769FDD7F45F")]
    public class CarpoolAreaItem : DataServiceObject
    {
        /// <summary>
        /// PersonnelID and CarpoolGroupID are both marked PrimaryKey, so together they form the
        /// row's key; CarpoolAreaID is not part of it.
        /// </summary>
        [ToolTipText(typeof(CarpoolAreaItem), "PersonnelObjectIDToolTipText")]
        [UserSelectable(UserSelectableParams.ObjectKeyValues)]
        [PersistentProperty("PersonnelID", DbType.Int32, IsIndex=false, PrimaryKey=true)]
        public int PersonnelID
        {
            get
            {
                object value = this["PersonnelID"];
                if (value == null)
                {
                    // An unset slot reads as int.MinValue rather than 0, so a missing ID can be
                    // told apart from a stored 0.
                    return -2147483648;
                }
                // This is an unboxing cast, so whatever was stored under "PersonnelID" must be a
                // boxed int or the read throws InvalidCastException.
                return (int) value;
            }
            set
            {
                this["PersonnelID"] = value;
            }
        }

        [ToolTipText(typeof(CarpoolAreaItem), "PersonnelNameToolTipText")]
        [UserSelectable(UserSelectableParams.ObjectKey)]
        [PropertyCacheEnabled("PersonnelID")]
        public ObjectKey PersonnelKey
        {
            get
            {
                // A new key is made on each read from the current PersonnelID, so an unset ID
                // yields a key whose value is -2147483648.
                return new ObjectKey(typeof(Personnel), this.PersonnelID);
            }
        }

        [UserSelectable(UserSelectableParams.ObjectKey)]
        [ToolTipText(typeof(CarpoolAreaItem), "AreaNameToolTipText")]
        [PropertyCacheEnabled("CarpoolAreaID")]
        public ObjectKey CarpoolAreaKey
        {
            get
            {
                return new ObjectKey(typeof(Area), this.CarpoolAreaID);
            }
        }

        [PersistentProperty("CarpoolAreaID", DbType.Int32, IsIndex=false)]
        [ToolTipText(typeof(CarpoolAreaItem), "CarpoolAreaItemCarpoolAreaIDToolTipText")]
        [UserSelectable(UserSelectableParams.ObjectKeyValues)]
        [ControlIntegerRangeValidation(-2147483648L, 0x7fffffffL)]
        public int CarpoolAreaID
        {
            get
            {
                object value = this["CarpoolAreaID"];
                if (value == null)
                {
                    return -2147483648;
                }
                return (int) value;
            }
            set
            {
                this["CarpoolAreaID"] = value;
            }
        }

        [PersistentProperty("CarpoolGroupID", DbType.Int32, IsIndex=false, PrimaryKey=true)]
        [UserSelectable(UserSelectableParams.ObjectKeyValues)]
        public int CarpoolGroupID
        {
            get
            {
                object value = this["CarpoolGroupID"];
                if (value == null)
                {
                    // Same sentinel as the other IDs: with neither key part set, both PersonnelID
                    // and CarpoolGroupID read as -2147483648.
                    return -2147483648;
                }
                return (int) value;
            }
            set
            {
                this["CarpoolGroupID"] = value;
            }
        }

        [PropertyCacheEnabled("CarpoolGroupID")]
        [UserSelectable(UserSelectableParams.ObjectKey)]
        [ToolTipText(typeof(CarpoolAreaItem), "CarpoolAreaItemCarpoolGroupNameToolTipText")]
        public ObjectKey CarpoolGroupKey
        {
            get
            {
                // Built the same way as PersonnelKey, from CarpoolGroupID at the moment of the
                // read.
                return new ObjectKey(typeof(CarpoolGroup), this.CarpoolGroupID);
            }
        }

        [ToolTipText(typeof(CarpoolAreaItem), "PersonnelCarpoolDriverStatusToolTipText")]
        [PersistentProperty("CarpoolDriverStatus", DbType.Boolean, IsIndex=false, Nullable=true)]
        [UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch=false)]
        [UserSelectable(UserSelectableParams.ObjectKeyValues)]
        public virtual bool CarpoolDriverStatus
        {
            get
            {
                object value = this["CarpoolDriverStatus"];
                if (value == null)
                {
                    return false;
                }
                return (bool) value;
            }
            set
            {
                this["CarpoolDriverStatus"] = value;
            }
        }

        [PropertyCacheEnabled("CarpoolDriverStatus")]
        [UserSelectable(UserSelectableParams.ObjectKey)]
        [ToolTipText(typeof(CarpoolAreaItem), "PersonnelCarpoolDriverStatusToolTipText")]
        public string CarpoolDriverDisplay
        {
            get
            {
                // True yields the localized CarpoolDriverDisplayValue resource; false or an unset
                // status yields an empty string, so non-drivers show a blank cell rather than a
                // "no" text.
                if (this.CarpoolDriverStatus)
                {
                    return Properties.Resources.CarpoolDriverDisplayValue;
                }
                return string.Empty;
            }
        }
    }
}
