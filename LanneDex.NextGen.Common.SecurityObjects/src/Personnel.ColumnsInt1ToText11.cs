using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    // This persistent person record keeps its fields in the base indexer under their column names.
    // Each getter replaces a missing entry with a fixed fallback, and each setter writes to the
    // cached copy only. The LookUpID attributes tie the key columns to named lookups. The
    // ChildCollection attributes list the linked record types, numbered by ChildOrder.
    public partial class Personnel : DataServiceObject, IProcessActionable, IImportableEntity, IPersonnel
    {
        #region Public properties

        /// <summary>
        /// Int1
        /// </summary>
        [PersistentProperty("Int1", System.Data.DbType.Int64, Nullable = true, Size = 0, IsIndex = true, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = 0)]
        [ToolTipText(typeof(Personnel), "PersonnelInt1ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long Int1
        {
            // A missing value comes back as long.MinValue, not the declared DefaultValue of 0.
            // Because the range check only admits 0 through Int64.MaxValue, no validated entry can
            // equal this result, so callers can test for long.MinValue to spot an unset field. The
            // unboxing cast needs the stored object to be a boxed long. A boxed int or any other
            // type throws InvalidCastException.
            get { object o = this["Int1"]; if (o == null) return long.MinValue; return (long)o; }
            // No range check runs here. A negative value, including long.MinValue, is accepted
            // into the cache, and a later read then treats it as unset.
            set { this["Int1"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Int2
        /// </summary>
        [PersistentProperty("Int2", System.Data.DbType.Int64, Nullable = true, Size = 0, IsIndex = true, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = 0)]
        [ToolTipText(typeof(Personnel), "PersonnelInt2ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long Int2
        {
            // As with Int1, long.MinValue means unset, since validation keeps real values at 0 or
            // above. The stored object must be a boxed long. This column is indexed.
            get { object o = this["Int2"]; if (o == null) return long.MinValue; return (long)o; }
            set { this["Int2"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Int3
        /// </summary>
        [PersistentProperty("Int3", System.Data.DbType.Int64, Nullable = true, Size = 0, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = 0)]
        [ToolTipText(typeof(Personnel), "PersonnelInt3ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long Int3
        {
            // long.MinValue means unset, because validation only admits 0 through Int64.MaxValue.
            // This column is not indexed, unlike Int1, Int2 and Int6.
            get { object o = this["Int3"]; if (o == null) return long.MinValue; return (long)o; }
            set { this["Int3"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Int4
        /// </summary>
        [PersistentProperty("Int4", System.Data.DbType.Int64, Nullable = true, Size = 0, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = 0)]
        [ToolTipText(typeof(Personnel), "PersonnelInt4ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long Int4
        {
            // long.MinValue means unset. Only a boxed long can be unboxed here without an
            // exception.
            get { object o = this["Int4"]; if (o == null) return long.MinValue; return (long)o; }
            set { this["Int4"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Int5
        /// </summary>
        [PersistentProperty("Int5", System.Data.DbType.Int64, Nullable = true, Size = 0, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = 0)]
        [ToolTipText(typeof(Personnel), "PersonnelInt5ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long Int5
        {
            // long.MinValue means unset, because validated values stay between 0 and
            // Int64.MaxValue.
            get { object o = this["Int5"]; if (o == null) return long.MinValue; return (long)o; }
            set { this["Int5"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Text1
        /// </summary>
        [PersistentProperty("Text1", System.Data.DbType.String, Nullable = true, Size = 150, IsIndex = true, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText1ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text1
        {
            // A missing value and a stored empty string both read as "", so a caller cannot tell
            // them apart. Values are limited to 150 characters by the column Size. A stored value
            // that is not a string throws InvalidCastException on this cast.
            get { object o = this["Text1"]; if (o == null) return ""; return (string)o; }
            set { this["Text1"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }


        /// <summary>
        /// Text10
        /// </summary>
        [PersistentProperty("Text10", System.Data.DbType.String, Nullable = true, Size = 150, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText10ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text10
        {
            // A missing value reads as "", so it cannot be told apart from an empty string. The
            // column allows at most 150 characters.
            get { object o = this["Text10"]; if (o == null) return ""; return (string)o; }
            set { this["Text10"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Text2
        /// </summary>
        [PersistentProperty("Text2", System.Data.DbType.String, Nullable = true, Size = 150, IsIndex = true, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText2ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text2
        {
            // A missing value reads as "". This column is indexed, like Text1.
            get { object o = this["Text2"]; if (o == null) return ""; return (string)o; }
            set { this["Text2"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Text3
        /// </summary>
        [PersistentProperty("Text3", System.Data.DbType.String, Nullable = true, Size = 150, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText3ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text3
        {
            // A missing value reads as "", and the column holds at most 150 characters.
            get { object o = this["Text3"]; if (o == null) return ""; return (string)o; }
            set { this["Text3"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Text4
        /// </summary>
        [PersistentProperty("Text4", System.Data.DbType.String, Nullable = true, Size = 150, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText4ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text4
        {
            // A missing value reads as "", and the column holds at most 150 characters.
            get { object o = this["Text4"]; if (o == null) return ""; return (string)o; }
            set { this["Text4"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Text5
        /// </summary>
        [PersistentProperty("Text5", System.Data.DbType.String, Nullable = true, Size = 150, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText5ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text5
        {
            // A missing value reads as "", and the column holds at most 150 characters.
            get { object o = this["Text5"]; if (o == null) return ""; return (string)o; }
            set { this["Text5"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Text6
        /// </summary>
        [PersistentProperty("Text6", System.Data.DbType.String, Nullable = true, Size = 150, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText6ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text6
        {
            // A missing value reads as "", and the column holds at most 150 characters.
            get { object o = this["Text6"]; if (o == null) return ""; return (string)o; }
            set { this["Text6"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Text7
        /// </summary>
        [PersistentProperty("Text7", System.Data.DbType.String, Nullable = true, Size = 150, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText7ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text7
        {
            // A missing value reads as "", and the column holds at most 150 characters.
            get { object o = this["Text7"]; if (o == null) return ""; return (string)o; }
            set { this["Text7"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Text8
        /// </summary>
        [PersistentProperty("Text8", System.Data.DbType.String, Nullable = true, Size = 150, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText8ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text8
        {
            // A missing value reads as "", and the column holds at most 150 characters.
            get { object o = this["Text8"]; if (o == null) return ""; return (string)o; }
            set { this["Text8"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Text9
        /// </summary>
        [PersistentProperty("Text9", System.Data.DbType.String, Nullable = true, Size = 150, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText9ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text9
        {
            // A missing value reads as "", and the column holds at most 150 characters.
            get { object o = this["Text9"]; if (o == null) return ""; return (string)o; }
            set { this["Text9"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// PartitionID
        /// </summary>
        [PersistentProperty("PartitionID", System.Data.DbType.Int32, Nullable = true, Size = 0, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = 1)]
        [ToolTipText(typeof(Personnel), "PersonnelPartitionIDToolTipText")]
        [Configurable()]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int PartitionID
        {
            // A missing PartitionID reads as int.MinValue, while the declared default is 1 and
            // validation allows only 1 through int.MaxValue. Anything at or below 0 therefore
            // means the value is not set. Only a boxed int can be unboxed here. A boxed long or
            // short throws.
            get { object o = this["PartitionID"]; if (o == null) return int.MinValue; return (int)o; }
            // No range check runs here. A value of 0 or below is cached as given, even though
            // validation admits only 1 or more.
            set { this["PartitionID"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Int6
        /// </summary>
        [PersistentProperty("Int6", System.Data.DbType.Int64, Nullable = true, Size = 0, IsIndex = true, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = 0)]
        [ToolTipText(typeof(Personnel), "PersonnelInt6ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, Int64.MaxValue)]
        public virtual long Int6
        {
            // long.MinValue means unset, the same as Int1. This column is indexed.
            get { object o = this["Int6"]; if (o == null) return long.MinValue; return (long)o; }
            set { this["Int6"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Date1
        /// </summary>
        [PersistentProperty("Date1", System.Data.DbType.DateTime, Nullable = true, Size = 0, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
        [ToolTipText(typeof(Personnel), "PersonnelDate1ToolTipText")]
        [UserSelectable()]
        [DynamicView(typeof(Personnel), DynamicViewColumnType.HeaderColumn, DateTimeKind = DateTimeKind.Unspecified)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime Date1
        {
            // A missing date reads as PlatformValues.MicrosoftMinDate, because a DateTime cannot
            // be null and this property declares no DefaultValue. Comparing against that constant
            // is the only way to see that no date is stored. The stored DateTimeKind is
            // Unspecified, so no time zone conversion happens on read.
            get { object o = this["Date1"]; if (o == null) return PlatformValues.MicrosoftMinDate; return (DateTime)o; }
            // The value is cached exactly as passed, and its DateTimeKind is not changed.
            set { this["Date1"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Date2
        /// </summary>
        [PersistentProperty("Date2", System.Data.DbType.DateTime, Nullable = true, Size = 0, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
        [ToolTipText(typeof(Personnel), "PersonnelDate2ToolTipText")]
        [UserSelectable()]
        [DynamicView(typeof(Personnel), DynamicViewColumnType.HeaderColumn, DateTimeKind = DateTimeKind.Unspecified)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime Date2
        {
            // As with Date1, a missing value reads as PlatformValues.MicrosoftMinDate, because
            // there is no DefaultValue and DateTime cannot be null.
            get { object o = this["Date2"]; if (o == null) return PlatformValues.MicrosoftMinDate; return (DateTime)o; }
            set { this["Date2"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Logical1
        /// </summary>
        [PersistentProperty("Logical1", System.Data.DbType.Boolean, Nullable = true, Size = 0, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelLogical1ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool Logical1
        {
            // A missing value reads as false, so a never-set flag looks the same as one stored as
            // false. Only a boxed bool can be cast here.
            get { object o = this["Logical1"]; if (o == null) return false; return (bool)o; }
            set { this["Logical1"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Logical2
        /// </summary>
        [PersistentProperty("Logical2", System.Data.DbType.Boolean, Nullable = true, Size = 0, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelLogical2ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool Logical2
        {
            // A missing value reads as false, the same as a stored false.
            get { object o = this["Logical2"]; if (o == null) return false; return (bool)o; }
            set { this["Logical2"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }

        /// <summary>
        /// Text11
        /// </summary>
        [PersistentProperty("Text11", System.Data.DbType.String, Nullable = true, Size = 150, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = "")]
        [ToolTipText(typeof(Personnel), "PersonnelText11ToolTipText")]
        [UserSelectable()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Text11
        {
            // A missing value reads as "", and the column holds at most 150 characters.
            get { object o = this["Text11"]; if (o == null) return ""; return (string)o; }
            set { this["Text11"] = value; }//This sets value only in cached object, to set value in DB also call save method of DataService or Controller
        }
        #endregion
    }
}
