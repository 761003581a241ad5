/*
 * Exposes one flat record of integer identifiers, personnel and credential flags, card data, UTC
 * dates and a format code as typed properties over the keyed value store inherited from
 * DataServiceObject. Every getter reads its value from the indexer by a string key. A null from
 * the indexer becomes a fixed per-type fallback, and any other value is cast or converted to the
 * property type. Every setter writes back under the same key; the two date setters first convert
 * to UTC, and AccessType narrows to Int16. The attributes bind each property to a column name and
 * DbType and mark it for display and selection with a resource-keyed tooltip.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Xml.Serialization;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Data.Common;
using LanneDex.NextGen.Common.LogMessageFormats;
using System.Data;
using System.Runtime.CompilerServices;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Controller Personnel View.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [ClassDescription(typeof(iStarControllerPersonnelView), "iStarControllerPersonnelViewDescription")]
    [PersistentClass("iStarControllerPersonnelView", true)]
    [Guid("639AEC9C-40B9-4313-AC9F-B6D7C4C778F7")]
    public class iStarControllerPersonnelView : DataServiceObject, IiStarControllerPersonnelView 
    {
        #region Constructors
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public iStarControllerPersonnelView(): base()
        {
        }
        #endregion

        #region Virtual Properties

        #region ClearanceObjectID
        /// <summary>
        /// The attributes give the column as clearanceObjectid while the indexer key below is
        /// ClearanceObjectID, so the two strings differ in case. The validation range spans every
        /// int, so it rejects no int value.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("clearanceObjectid", DbType.Int32, IsIndex = false)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewClearanceObjectIDToolTipText")]
        public virtual int ClearanceObjectID
        {
            get
            {
                // The indexer hands back an untyped object, so each getter has to check for null
                // before it converts the value.
                object data = this["ClearanceObjectID"];
                if (data == null)
                {
                    // int.MinValue also lies inside the validation range, so a caller reading
                    // int.MinValue cannot tell a stored int.MinValue from a null in the store.
                    return int.MinValue;
                }
                // Unboxing requires the boxed value to be exactly an int. A boxed short or long
                // under this key throws InvalidCastException here rather than converting, unlike
                // the Convert.ToInt32 used by AccessType.
                return ((int)data);
            }

            set
            {
                // The int is boxed on assignment, which matches the exact-type unboxing the getter
                // performs.
                this["ClearanceObjectID"] = value;
            }
        }
        #endregion

        #region ControllerObjectID
        /// <summary>
        /// Same pattern as ClearanceObjectID: an Int32 column, a full int validation range and
        /// int.MinValue as the fallback when the store holds null.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("ControllerObjectID", DbType.Int32, IsIndex = false)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewControllerObjectIDToolTipText")]
        public virtual int ControllerObjectID
        {
            get
            {
                object data = this["ControllerObjectID"];
                if (data == null)
                {
                    return int.MinValue;
                }
                // For example, a boxed 42 comes back as 42, while a null comes back as
                // int.MinValue through the branch above.
                return ((int)data);
            }

            set
            {
                this["ControllerObjectID"] = value;
            }
        }
        #endregion

        #region PersonnelObjectID
        /// <summary>
        /// Another Int32 identifier column with the same null fallback and exact-int unboxing as
        /// the other ID properties.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("PersonnelObjectID", DbType.Int32, IsIndex = false)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewPersonnelObjectIDToolTipText")]
        public virtual int PersonnelObjectID
        {
            get
            {
                object data = this["PersonnelObjectID"];
                if (data == null)
                {
                    return int.MinValue;
                }
                return ((int)data);
            }

            set
            {
                this["PersonnelObjectID"] = value;
            }
        }
        #endregion

        #region PartitionID
        /// <summary>
        /// PartitionID follows the identical int pattern. A value of 0 is returned as 0; only null
        /// maps to int.MinValue.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("PartitionID", DbType.Int32, IsIndex = false)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewPartitionIDToolTipText")]
        public virtual int PartitionID
        {
            get
            {
                object data = this["PartitionID"];
                if (data == null)
                {
                    return int.MinValue;
                }
                return ((int)data);
            }

            set
            {
                this["PartitionID"] = value;
            }
        }
        #endregion

        #region PersonnelName
        /// <summary>
        /// This string column is declared with Size 200, but nothing in this accessor enforces that
        /// length.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("PersonnelName", DbType.String, Size = 200, IsIndex = false)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewPersonnelNameToolTipText")]
        public virtual string PersonnelName
        {
            get
            {
                object data = this["PersonnelName"];
                if (data == null)
                {
                    // A null in the store reads back as an empty string, so callers never receive
                    // null from this getter.
                    return "";
                }
                return ((string)data);
            }

            set
            {
                // The string is stored exactly as given, with no trimming or length check here. If
                // the store ends up holding null, the next read returns "".
                this["PersonnelName"] = value;
            }
        }
        #endregion

        #region PIN
        /// <summary>
        /// The column is declared Nullable. The getter still returns a plain int, so a database
        /// null surfaces as int.MinValue rather than as a nullable value.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("PIN", DbType.Int32, Nullable = true, IsIndex = false)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewPINToolTipText")]
        public virtual int PIN
        {
            get
            {
                object data = this["PIN"];
                if (data == null)
                {
                    // A missing value and a stored int.MinValue read back the same, as with the
                    // other int properties.
                    return int.MinValue;
                }
                return ((int)data);
            }

            set
            {
                this["PIN"] = value;
            }
        }
        #endregion

        #region PersonnelDisabled
        /// <summary>
        /// This flag is a nullable Boolean column, but the getter returns a non-nullable bool.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("PersonnelDisabled", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewPersonnelDisabledToolTipText")]
        public virtual bool PersonnelDisabled
        {
            get
            {
                object data = this["PersonnelDisabled"];
                if (data == null)
                {
                    // Null maps to false, so an absent flag and an explicit false are
                    // indistinguishable to callers.
                    return false;
                }
                return ((bool)data);
            }

            set
            {
                this["PersonnelDisabled"] = value;
            }
        }
        #endregion

        #region AlternateShunt
        /// <summary>
        /// Same nullable Boolean mapping as PersonnelDisabled, with null read as false.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("AlternateShunt", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewAlternateShuntToolTipText")]
        public virtual bool AlternateShunt
        {
            get
            {
                object data = this["AlternateShunt"];
                if (data == null)
                {
                    return false;
                }
                return ((bool)data);
            }

            set
            {
                this["AlternateShunt"] = value;
            }
        }
        #endregion

        #region Noticed
        /// <summary>
        /// Same nullable Boolean mapping, with null read as false.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("Noticed", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewNoticedToolTipText")]
        public virtual bool Noticed
        {
            get
            {
                object data = this["Noticed"];
                if (data == null)
                {
                    return false;
                }
                return ((bool)data);
            }

            set
            {
                this["Noticed"] = value;
            }
        }
        #endregion

        #region CredentialObjectID
        /// <summary>
        /// This credential identifier is an Int32 column that is not marked Nullable, unlike PIN,
        /// but it still falls back to int.MinValue on null.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("CredentialObjectID", DbType.Int32, IsIndex = false)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewCredentialObjectIDToolTipText")]
        public virtual int CredentialObjectID
        {
            get
            {
                object data = this["CredentialObjectID"];
                if (data == null)
                {
                    return int.MinValue;
                }
                return ((int)data);
            }

            set
            {
                this["CredentialObjectID"] = value;
            }
        }
        #endregion

        #region Lost
        /// <summary>
        /// These credential flags (Lost, Stolen, Expired and CredentialDisabled) each map a null
        /// store value to false.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("Lost", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewLostToolTipText")]
        public virtual bool Lost
        {
            get
            {
                object data = this["Lost"];
                if (data == null)
                {
                    return false;
                }
                return ((bool)data);
            }

            set
            {
                this["Lost"] = value;
            }
        }
        #endregion

        #region Stolen
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("Stolen", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewStolenToolTipText")]
        public virtual bool Stolen
        {
            get
            {
                object data = this["Stolen"];
                if (data == null)
                {
                    return false;
                }
                // The cast unboxes and needs a boxed bool; a boxed integer such as 1 under this
                // key throws InvalidCastException instead of reading as true.
                return ((bool)data);
            }

            set
            {
                this["Stolen"] = value;
            }
        }
        #endregion

        #region Expired
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("Expired", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewExpiredToolTipText")]
        public virtual bool Expired
        {
            get
            {
                object data = this["Expired"];
                if (data == null)
                {
                    return false;
                }
                return ((bool)data);
            }

            set
            {
                this["Expired"] = value;
            }
        }
        #endregion

        #region CredentialDisabled
        /// <summary>
        /// The last of the nullable Boolean credential flags, with the same null-to-false mapping.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("CredentialDisabled", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewCredentialDisabledToolTipText")]
        public virtual bool CredentialDisabled
        {
            get
            {
                object data = this["CredentialDisabled"];
                if (data == null)
                {
                    return false;
                }
                return ((bool)data);
            }

            set
            {
                this["CredentialDisabled"] = value;
            }
        }
        #endregion

        #region CardNumber
        /// <summary>
        /// The value is stored as a Decimal column, while the validation attribute bounds it from 0
        /// to long.MaxValue. The decimal type lets the value hold that whole range without loss.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("CardNumber", DbType.Decimal, Nullable = true, IsIndex = false)]
        [ControlIntegerRangeValidation(0, long.MaxValue)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewCardNumberToolTipText")]
        public virtual decimal CardNumber
        {
            get
            {
                object data = this["CardNumber"];
                if (data == null)
                {
                    // decimal.MinValue lies far below the validation lower bound of 0, so this
                    // fallback cannot be mistaken for a value inside the validated range.
                    return decimal.MinValue;
                }
                // Unboxing needs a boxed decimal; a boxed long under this key would throw
                // InvalidCastException rather than widen.
                return ((decimal)data);
            }

            set
            {
                this["CardNumber"] = value;
            }
        }
        #endregion

        #region FacilityCode
        /// <summary>
        /// This is an Int64 column whose validation range covers every long value.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("FacilityCode", DbType.Int64, Nullable = true, IsIndex = false)]
        [ControlIntegerRangeValidation(Int64.MinValue, Int64.MaxValue)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewFacilityCodeToolTipText")]
        public virtual  long FacilityCode
        {
            get
            {
                object data = this["FacilityCode"];
                if (data == null)
                {
                    // long.MinValue is itself inside the validation range, so it cannot be told
                    // apart from a stored long.MinValue.
                    return long.MinValue;
                }
                // The stored value must be a boxed long. A boxed int, for example 7, throws here
                // because unboxing does not widen.
                return ((long)data);
            }

            set
            {
                this["FacilityCode"] = value;
            }
        }
        #endregion

        #region IssueCode
        /// <summary>
        /// This is a nullable Int32 column with the same int.MinValue fallback and exact-int
        /// unboxing as the identifier properties.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("IssueCode", DbType.Int32, Nullable = true, IsIndex = false)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewIssueCodeToolTipText")]
        public virtual int IssueCode
        {
            get
            {
                object data = this["IssueCode"];
                if (data == null)
                {
                    return int.MinValue;
                }
                return ((int)data);
            }

            set
            {
                this["IssueCode"] = value;
            }
        }
        #endregion

        #region ActivationDateTime
        /// <summary>
        /// The column is declared with DateTimeKind.Utc, and the setter below converts every
        /// incoming value to UTC before storing it.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("ActivationDateTime", DbType.DateTime, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewActivationDateTimeToolTipText")]
        public virtual DateTime ActivationDateTime
        {
            get
            {
                object data = this["ActivationDateTime"];
                if (data == null)
                {
                    // The fallback is PlatformValues.MinDate rather than default(DateTime), so
                    // callers comparing against a missing date must compare with that value.
                    return PlatformValues.MinDate;
                }
                return ((DateTime)data);
            }

            set
            {
                DateTime tempValue = value;
                // ToUniversalTime leaves a Utc value unchanged and treats both Local and
                // Unspecified kinds as local time. For example, 10:00 Unspecified on a machine at
                // UTC+2 is stored as 08:00 Utc.
                tempValue = tempValue.ToUniversalTime();
                this["ActivationDateTime"] = tempValue;
            }
        }
        #endregion

        #region ExpirationDateTime
        /// <summary>
        /// This date uses the same UTC contract as ActivationDateTime: a UTC column and conversion
        /// on set.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("ExpirationDateTime", DbType.DateTime, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewExpirationDateTimeToolTipText")]
        public virtual DateTime ExpirationDateTime
        {
            get
            {
                object data = this["ExpirationDateTime"];
                if (data == null)
                {
                    return PlatformValues.MinDate;
                }
                return ((DateTime)data);
            }

            set
            {
                DateTime tempValue = value;
                tempValue = tempValue.ToUniversalTime();
                // The converted value has Kind Utc, so reading it back and setting it again does
                // not shift it a second time.
                this["ExpirationDateTime"] = tempValue;
            }
        }
        #endregion

        #region CHUID
        /// <summary>
        /// This nullable string column is declared with Size 100; as with PersonnelName, null reads
        /// back as "" and no length is checked here.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("CHUID", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewCHUIDToolTipText")]
        public virtual string CHUID
        {
            get
            {
                object data = this["CHUID"];
                if (data == null)
                {
                    return "";
                }
                return ((string)data);
            }

            set
            {
                this["CHUID"] = value;
            }
        }
        #endregion

        #region AccessType
        /// <summary>
        /// The property is typed int, but the column is Int16 and the validation range is limited
        /// to Int16.MinValue through Int16.MaxValue.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("AccessType", DbType.Int16, IsIndex = false)]
        [ControlIntegerRangeValidation((Int16.MinValue), (Int16.MaxValue))]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewAccessTypeToolTipText")]
        public virtual int AccessType
        {
            get
            {
                object data = this["AccessType"];
                if (data == null)
                {
                    // Any value written through the setter lies in the Int16 range, so
                    // int.MinValue can only come from this null branch.
                    return int.MinValue;
                }
                // Convert.ToInt32 accepts any boxed numeric type, so a short, int or in-range long
                // all read back. A long outside the int range throws OverflowException.
                return Convert.ToInt32(data);
            }

            // In an unchecked context the narrowing cast keeps only the low 16 bits. For example,
            // 40000 becomes -25536, 70000 becomes 4464 and int.MinValue becomes 0, so out-of-range
            // input changes value silently rather than failing.
            set
            {
                // The cast to Int16 narrows the value before storing it, so the stored type
                // matches the Int16 column. The getter converts the stored value to int, so a
                // boxed short set through this setter is read back correctly.
                this["AccessType"] = (System.Int16)value;
            }
        }
        #endregion

        #region CHUIDFormatID
        /// <summary>
        /// This is a nullable Int32 column with an int.MinValue fallback on null.
        /// </summary>
        [UserSelectable(UserSelectableParams.DisplayAndSelect)]
        [PersistentProperty("CHUIDFormatID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarControllerPersonnelView), "iStarControllerPersonnelViewCHUIDFormatIDToolTipText")]
        public virtual int CHUIDFormatID
        {
            get
            {
                object data = this["CHUIDFormatID"];
                if (data == null)
                {
                    return int.MinValue;
                }
                // As with the other int getters, the stored object must be a boxed int for this
                // unboxing to succeed.
                return ((int)data);
            }

            set
            {
                this["CHUIDFormatID"] = value;
            }
        }
        #endregion


        #endregion

    }
}
