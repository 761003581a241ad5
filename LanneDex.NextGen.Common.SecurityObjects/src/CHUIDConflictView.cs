/*
 * Persistent data object that exposes a CHUID string and a conflict flag, both held in the base
 * object's keyed value store under "CHUID" and "IsConflict". The attributes map each property to a
 * persisted column. The getters turn a missing value into an empty string or false.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;

using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Class Definition for CHUIDConflictView
	/// </summary>
	[Guid("19124BAD-6CFB-46b4-9439-DA1E4EBD934D")]
	[ClassDescription(typeof(CHUIDConflictView), "CHUIDConflictViewDescription")]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[PersistentClass("CHUIDConflictView", true)]
	public class CHUIDConflictView : LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject
	{		
        /// <summary>
        /// CHUID
        /// </summary>
        [ToolTipText(typeof(Credential), "CHUIDConflictViewCHUIDToolTipText")]
        [UserSelectable(UserSelectableParams.ReadWriteAdd)]
        [Configurable(ConfigurableParams.DefaultMembershipListItemProperty)]
        [PersistentProperty("CHUID", DbType.String, Size = 100, IsIndex = true)]
        public virtual string CHUID
        {
            get
            {
                // The store returns null when no value has been loaded or set. The getter then
                // returns an empty string rather than null, so callers can compare or concatenate
                // without a null check.
                object retVal = this["CHUID"];
                if (retVal == null)
                {
                    return "";
                }
                else
                {
                    return (string)retVal;
                }
            }
            set
            {
                this["CHUID"] = value;
            }
        }
        /// <summary>
        /// IsConflict
        /// </summary>
        [ToolTipText(typeof(CHUIDConflictView), "CHUIDConflictViewIsConflictToolTipText")]
        [UserSelectable(UserSelectableParams.ReadWriteAdd)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [PersistentProperty("IsConflict", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        public virtual bool IsConflict
        {
            // There is no setter, so this flag is only whatever was loaded into the "IsConflict"
            // slot. An absent value reads as false, which matches the column's declared default.
            get
            {
                object retVal = this["IsConflict"];
                if (retVal == null)
                {
                    return false;
                }
                else
                {
                    return (bool)retVal;
                }
            }
        }
	}
}
