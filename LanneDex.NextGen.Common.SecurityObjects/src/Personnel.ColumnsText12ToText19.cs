/*
 * Exposes a set of Personnel columns as typed properties: free-text fields, a portrait image, an
 * area id with its access time, boolean flags, a template id, two dates and three 64-bit integers.
 * Each property reads and writes through the object's string-keyed indexer, using the same column
 * name given to its PersistentProperty attribute. Getters turn a null stored value into a fallback
 * for their type: "" for strings, int.MinValue or Int64.MinValue for integers, false for booleans,
 * a PlatformValues minimum for dates, and nothing at all for the portrait. Setters pass their
 * value on unchanged. The properties share no state beyond the indexer, so they can be read or
 * written in any order.
 */
using System;
using System.CodeDom;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using System.Data;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    public partial class Personnel : DataServiceObject, IProcessActionable,IPersonnel
    {
        /// <summary>
        /// <para type="db">Personnel(Text12)</para>
        /// </summary>
        [PersistentProperty("Text12", System.Data.DbType.String,Size=150, Nullable=true, IsIndex=true, DefaultValue="")
        ,ToolTipText(typeof(Personnel),"PersonnelText12ToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual string Text12
        {
		                                                                                     			// The getter reads the "Text12" entry and maps null
		                                                                                     			// to "", so callers never receive null. A stored
		                                                                                     			// value that is not a string makes the cast throw
		                                                                                     			// InvalidCastException. Text12 and Text13 are the
		                                                                                     			// only text columns here flagged IsIndex.
		                                                                                     			get { var val = this["Text12"];return val == null ? "" : (string) val; }
																											// The setter hands the value straight to the
																											// indexer. It does not cut the string to the
																											// declared Size of 150, and it does not map "" back
																											// to null. So reading an unset column and writing
																											// the result back passes "" rather than null.
																											set { 			this["Text12"] = value; }
        }
         
        /// <summary>
        /// <para type="db">PrimaryPortrait(PrimaryPortrait)</para>
        /// </summary>
        [PersistentProperty("PrimaryPortrait", DbType.Binary,Nullable=true)
        ,ToolTipText(typeof(Personnel),"PersonnelPrimaryPortraitToolTipText")
        ,UserSelectable(UserSelectableParams.Inlined)
        ,Configurable(ConfigurableParams.Inlined | ConfigurableParams.Referenced)
        ,NoAuditDetail(NoAuditDetailAttributeOptions.AuditClassDisable)
         ,DynamicView(typeof(Personnel), DynamicViewColumnType.FileTypePortrait)
        ]
        public virtual byte[] PrimaryPortrait
        {
		                                                     				// Unlike the other getters, this one has no
		                                                     				// fallback. A null stored value casts to a null
		                                                     				// array, so callers must check for null before using
		                                                     				// Length. The getter returns the reference the
		                                                     				// indexer gives and makes no copy of its own.
		                                                     				get { var val = this["PrimaryPortrait"];return (byte[])val;}
																				// Null is an acceptable value to assign because the
																				// column is declared Nullable. The array is passed
																				// on as given.
																				set { 		this["PrimaryPortrait"] = value; }
        }
         
        /// <summary>
        /// <para type="db">AreaID(AreaID)</para>
        /// </summary>
        [PersistentProperty("AreaID", System.Data.DbType.Int32, Nullable=true, StatusLastModifiedColumn="AreaAccessTime"),ControlIntegerRangeValidation(0, Int32.MaxValue)
        ,ToolTipText(typeof(Personnel),"PersonnelAreaIDToolTipText")
        ,Configurable(ConfigurableParams.MaximumDataType)
        ,NoAuditDetail()
        ]
        public virtual int AreaID
        {
		                                                                         			// Null reads as int.MinValue, which lies below the 0
		                                                                         			// to Int32.MaxValue range declared by
		                                                                         			// ControlIntegerRangeValidation. A caller can
		                                                                         			// therefore test for int.MinValue to tell an unset
		                                                                         			// area from area 0. The unboxing cast needs a boxed
		                                                                         			// Int32; a boxed long or short stored under this key
		                                                                         			// throws InvalidCastException.
		                                                                         			get { var val = this["AreaID"];return val == null ? int.MinValue : (int) val; }
																					// The setter stores the raw int, so assigning
																					// int.MinValue writes that number, not null. The
																					// attribute names AreaAccessTime as this column's
																					// StatusLastModifiedColumn, which ties the two
																					// properties together in their declarations.
																					set { 			this["AreaID"] = value; }
        }
         
        /// <summary>
        /// <para type="db">AreaAccessTime(AreaAccessTime)</para>
        /// </summary>
        [PersistentProperty("AreaAccessTime", DbType.DateTime,Nullable=true, IsUTC = false, DateTimeKind = DateTimeKind.Utc,DateTimePrecisionKind = DateTimePrecisionKind.DateTime)
        ,ToolTipText(typeof(Personnel),"PersonnelAreaAccessTimeToolTipText")
        ,UserSelectable(UserSelectableParams.Inlined)
        ,Configurable(ConfigurableParams.MaximumDataType)
        ,NoAuditDetail()
        ,DynamicView(typeof(Personnel), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime AreaAccessTime
        {
		                                                                                	// Null reads as PlatformValues.MinDate. This differs
		                                                                                	// from the PlatformValues.MicrosoftMinDate fallback
		                                                                                	// used by Date3 and Date4, so an "unset" check must
		                                                                                	// compare against the constant that matches each
		                                                                                	// property. The cast returns the DateTime as stored;
		                                                                                	// this getter does no Kind or time-zone conversion,
		                                                                                	// even though the attributes name Utc and Local
		                                                                                	// kinds.
		                                                                                	get { var val = this["AreaAccessTime"];return val == null ? LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MinDate : (DateTime) val; }
																				// The value is stored as given, including its
																				// DateTime.Kind.
																				set { 			this["AreaAccessTime"] = value; }
        }
         
        /// <summary>
        /// <para type="db">APBExempt(APBExempt)</para>
        /// </summary>
        [PersistentProperty("APBExempt", DbType.Boolean,Nullable=false, DefaultValue=false)
        ,ToolTipText(typeof(Personnel),"PersonnelAPBExemptToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)
        ]
        public virtual bool APBExempt
        {
		                                                     				// Null reads as false, which matches the column's
		                                                     				// declared default of false.
		                                                     				get { var val = this["APBExempt"];return val == null ? false : (bool) val; }
																				// The value is stored as given.
																				set { 		this["APBExempt"] = value; }
        }
         
        /// <summary>
        /// <para type="db">APBEvent(APBEvent)</para>
        /// </summary>
        [PersistentProperty("APBEvent", DbType.Boolean,Nullable=false, DefaultValue=true)
        ,ToolTipText(typeof(Personnel),"PersonnelAPBEventToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)
        ]
        public virtual bool APBEvent
        {
		                                                     				// Null reads as false here, whatever DefaultValue
		                                                     				// the attribute declares.
		                                                     				get { var val = this["APBEvent"];return val == null ? false : (bool) val; }
																				// Assigning false stores false explicitly rather
																				// than leaving the column null.
																				set { 		this["APBEvent"] = value; }
        }
         
        /// <summary>
        /// <para type="db">TemplateID(TemplateID)</para>
        /// </summary>
        [PersistentProperty("TemplateID", System.Data.DbType.Int32, Nullable=false, DefaultValue=0),ControlIntegerRangeValidation(0, Int32.MaxValue)
        ,ToolTipText(typeof(Personnel),"PersonnelTemplateIDToolTipText")
        ,Configurable(ConfigurableParams.MaximumDataType)
        ]
        public virtual int TemplateID
        {
		                                                                         			// Null reads as int.MinValue, outside the declared 0
		                                                                         			// to Int32.MaxValue range. The column itself is
		                                                                         			// declared non-nullable with a default of 0.
		                                                                         			get { var val = this["TemplateID"];return val == null ? int.MinValue : (int) val; }
																					// The setter stores the raw int with no range check
																					// of its own.
																					set { 			this["TemplateID"] = value; }
        }
         
        /// <summary>
        /// <para type="db">Logical3(Logical3)</para>
        /// </summary>
        [PersistentProperty("Logical3", DbType.Boolean,Nullable=true, DefaultValue=false)
        ,ToolTipText(typeof(Personnel),"PersonnelLogical3ToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)
        ]
        public virtual bool Logical3
        {
		                                                     				// The column is a nullable boolean in storage, but
		                                                     				// the bool return type gives the same result, false,
		                                                     				// for both null and false. Callers cannot tell the
		                                                     				// two apart through this property.
		                                                     				get { var val = this["Logical3"];return val == null ? false : (bool) val; }
																				// The setter can only store true or false, so it
																				// never writes null back.
																				set { 		this["Logical3"] = value; }
        }
         
        /// <summary>
        /// <para type="db">Logical4(Logical4)</para>
        /// </summary>
        [PersistentProperty("Logical4", DbType.Boolean,Nullable=true, DefaultValue=false)
        ,ToolTipText(typeof(Personnel),"PersonnelLogical4ToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)
        ]
        public virtual bool Logical4
        {
		                                                     				// This getter has the same shape as Logical3: null
		                                                     				// and false both read as false.
		                                                     				get { var val = this["Logical4"];return val == null ? false : (bool) val; }
																				set { 		this["Logical4"] = value; }
        }
         
        /// <summary>
        /// <para type="db">Date3(Date3)</para>
        /// </summary>
        [PersistentProperty("Date3", DbType.DateTime,Nullable=true, IsIndex = false,DateTimeKind = DateTimeKind.Unspecified,DateTimePrecisionKind = DateTimePrecisionKind.DateTime)
        ,ToolTipText(typeof(Personnel),"PersonnelDate3ToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,DynamicView(typeof(Personnel), DynamicViewColumnType.Date, DateTimeKind = DateTimeKind.Unspecified)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)
        ]
        public virtual DateTime Date3
        {
		                                                                                	// Null reads as PlatformValues.MicrosoftMinDate.
		                                                                                	// Date3 is declared as a date-only view with an
		                                                                                	// Unspecified kind, but the getter returns the
		                                                                                	// stored DateTime with whatever time component and
		                                                                                	// Kind it carries.
		                                                                                	get { var val = this["Date3"];return val == null ? LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MicrosoftMinDate : (DateTime) val; }
																				// The time part of the value is not stripped here.
																				set { 			this["Date3"] = value; }
        }
         
        /// <summary>
        /// <para type="db">Date4(Date4)</para>
        /// </summary>
        [PersistentProperty("Date4", DbType.DateTime,Nullable=true, IsIndex = false,DateTimeKind = DateTimeKind.Unspecified,DateTimePrecisionKind = DateTimePrecisionKind.DateTime)
        ,ToolTipText(typeof(Personnel),"PersonnelDate4ToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,DynamicView(typeof(Personnel), DynamicViewColumnType.Date, DateTimeKind = DateTimeKind.Unspecified)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)
        ]
        public virtual DateTime Date4
        {
		                                                                                	// Date4 works like Date3, with the same
		                                                                                	// MicrosoftMinDate fallback for null.
		                                                                                	get { var val = this["Date4"];return val == null ? LanneDex.CrossFire.Common.ObjectDefinitions.PlatformValues.MicrosoftMinDate : (DateTime) val; }
																				set { 			this["Date4"] = value; }
        }
         
        /// <summary>
        /// <para type="db">Int7(Int64)</para>
        /// </summary>
        [PersistentProperty("Int7", System.Data.DbType.Int64, Nullable=true, DefaultValue=0),ControlIntegerRangeValidation(0, Int64.MaxValue)
        ,ToolTipText(typeof(Personnel),"PersonnelInt7ToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual Int64 Int7
        {
		                                                                         			// Null reads as Int64.MinValue, outside the declared
		                                                                         			// 0 to Int64.MaxValue range. The unboxing cast needs
		                                                                         			// a boxed Int64 exactly: if the indexer holds a
		                                                                         			// boxed Int32, such as 5 stored as int, the cast
		                                                                         			// throws InvalidCastException instead of widening.
		                                                                         			get { var val = this["Int7"];return val == null ? Int64.MinValue : (Int64) val; }
																					// The long parameter is boxed as Int64, so a value
																					// written through this setter satisfies the getter's
																					// cast.
																					set { 			this["Int7"] = value; }
        }
         
        /// <summary>
        /// <para type="db">Int8(Int64)</para>
        /// </summary>
        [PersistentProperty("Int8", System.Data.DbType.Int64, Nullable=true, DefaultValue=0),ControlIntegerRangeValidation(0, Int64.MaxValue)
        ,ToolTipText(typeof(Personnel),"PersonnelInt8ToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual Int64 Int8
        {
		                                                                         			// Int8 uses the same Int64.MinValue fallback and
		                                                                         			// needs the same exact Int64 unboxing as Int7.
		                                                                         			get { var val = this["Int8"];return val == null ? Int64.MinValue : (Int64) val; }
																					set { 			this["Int8"] = value; }
        }
         
        /// <summary>
        /// <para type="db">Int9(Int64)</para>
        /// </summary>
        [PersistentProperty("Int9", System.Data.DbType.Int64, Nullable=true, DefaultValue=0),ControlIntegerRangeValidation(0, Int64.MaxValue)
        ,ToolTipText(typeof(Personnel),"PersonnelInt9ToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual Int64 Int9
        {
		                                                                         			// Int9 follows the same pattern as Int7 and Int8.
		                                                                         			get { var val = this["Int9"];return val == null ? Int64.MinValue : (Int64) val; }
																					set { 			this["Int9"] = value; }
        }
         
        /// <summary>
        /// <para type="db">Text13(Text13)</para>
        /// </summary>
        [PersistentProperty("Text13", System.Data.DbType.String,Size=150, Nullable=true, IsIndex=true, DefaultValue="")
        ,ToolTipText(typeof(Personnel),"PersonnelText13ToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual string Text13
        {
		                                                                                     			// Text13 works like Text12: it is declared indexed,
		                                                                                     			// and null reads as "".
		                                                                                     			get { var val = this["Text13"];return val == null ? "" : (string) val; }
																											set { 			this["Text13"] = value; }
        }
         
        /// <summary>
        /// <para type="db">Text14(Text14)</para>
        /// </summary>
        [PersistentProperty("Text14", System.Data.DbType.String,Size=150, Nullable=true,DefaultValue="")
        ,ToolTipText(typeof(Personnel),"PersonnelText14ToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual string Text14
        {
		                                                                                     			// Text14 through Text19 share this getter shape,
		                                                                                     			// null read as "", but they are not flagged IsIndex.
		                                                                                     			get { var val = this["Text14"];return val == null ? "" : (string) val; }
																											// The setter does no length check against the
																											// declared Size of 150.
																											set { 			this["Text14"] = value; }
        }
         
        /// <summary>
        /// <para type="db">Text15(Text15)</para>
        /// </summary>
        [PersistentProperty("Text15", System.Data.DbType.String,Size=150, Nullable=true,DefaultValue="")
        ,ToolTipText(typeof(Personnel),"PersonnelText15ToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual string Text15
        {
		                                                                                     			// A stored value that is not a string makes this
		                                                                                     			// cast throw InvalidCastException.
		                                                                                     			get { var val = this["Text15"];return val == null ? "" : (string) val; }
																											set { 			this["Text15"] = value; }
        }
         
        /// <summary>
        /// <para type="db">Text16(Text16)</para>
        /// </summary>
        [PersistentProperty("Text16", System.Data.DbType.String,Size=150, Nullable=true,DefaultValue="")
        ,ToolTipText(typeof(Personnel),"PersonnelText16ToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual string Text16
        {
		                                                                                     			// Null reads as "", so an empty string and an unset
		                                                                                     			// column look the same to callers.
		                                                                                     			get { var val = this["Text16"];return val == null ? "" : (string) val; }
																											set { 			this["Text16"] = value; }
        }
         
        /// <summary>
        /// <para type="db">Text17(Text17)</para>
        /// </summary>
        [PersistentProperty("Text17", System.Data.DbType.String,Size=150, Nullable=true,DefaultValue="")
        ,ToolTipText(typeof(Personnel),"PersonnelText17ToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual string Text17
        {
		                                                                                     			// This getter has the same null-to-"" mapping as the
		                                                                                     			// other text columns.
		                                                                                     			get { var val = this["Text17"];return val == null ? "" : (string) val; }
																											set { 			this["Text17"] = value; }
        }
         
        /// <summary>
        /// <para type="db">Text18(Text18)</para>
        /// </summary>
        [PersistentProperty("Text18", System.Data.DbType.String,Size=150, Nullable=true,DefaultValue="")
        ,ToolTipText(typeof(Personnel),"PersonnelText18ToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual string Text18
        {
		                                                                                     			// This getter has the same null-to-"" mapping as the
		                                                                                     			// other text columns.
		                                                                                     			get { var val = this["Text18"];return val == null ? "" : (string) val; }
																											set { 			this["Text18"] = value; }
        }
         
        /// <summary>
        /// <para type="db">Text19(Text19)</para>
        /// </summary>
        [PersistentProperty("Text19", System.Data.DbType.String,Size=150, Nullable=true,DefaultValue="")
        ,ToolTipText(typeof(Personnel),"PersonnelText19ToolTipText")
        ,UserSelectable(UserSelectableParams.False)
        ,UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)
        ]
        public virtual string Text19
        {
		                                                                                     			// Text19 ends the text run. Like Text14 to Text18,
		                                                                                     			// it is unindexed and maps null to "".
		                                                                                     			get { var val = this["Text19"];return val == null ? "" : (string) val; }
																											// The value goes to the indexer unchanged, so
																											// assigning null stores null, while reading it back
																											// yields "".
																											set { 			this["Text19"] = value; }
        }
    }
}
