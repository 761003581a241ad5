/*
 * Describes one persistent property so that an editing control can be laid out for it, and keeps
 * most values in the base class's string-keyed store. The reflection constructor first copies UI,
 * selection, range, query-adapter and tooltip attributes from the property. For a user-defined
 * field it then overwrites these from the field definition: control type, selectability, captions,
 * ranges, view column type and enum type name. Attributes gathers the non-null values into a
 * cached array, and each attribute setter clears that cache. FieldType resolves FieldTypeName to a
 * Type and falls back to a type derived from the database type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using System.Data;
using System.Diagnostics;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// This class is used for laying out the persistent properties in the user interface.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class FieldDescriptor : CoreFieldDescriptor
    {
        #region Private Fields

        /// <summary>
        /// When set to the verbose level, this switch turns on the constructor's trace of the field
        /// definition.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("FieldDescriptor", "Trace switch for the Field Descriptor Object");

        // cached array of attributes
        private Attribute[] _attributes;

        #endregion

        #region Constructors

        public FieldDescriptor()
        {
            // Stores 0 so that the FieldDefID getter, which unboxes with no null check, has an int
            // to read.
            this.FieldDefID = 0;
        }

        // used client side to parse core field descriptors
        public FieldDescriptor(PropertyInfo pi, PersistentPropertyAttribute ppi, CoreDSO udfDSO): base(pi, ppi, udfDSO)
        {
            // Reads attributes declared on the property and those it inherits. If two of the same
            // kind appear, the later one in the enumeration wins.
            foreach (Attribute attr in pi.GetCustomAttributes(true))
            {
                if (attr is UserInterfaceProperty)
                    this.UserInterfaceProperty = (UserInterfaceProperty)attr;
                else if (attr is UserSelectableAttribute)
                    this.UserSelectable = (UserSelectableAttribute)attr;
                else if (attr is ControlIntegerRangeValidationAttribute)
                    this.IntegerRangeValidation = (ControlIntegerRangeValidationAttribute)attr;
                else if (attr is ControlDecimalRangeValidationAttribute)
                    this.DecimalRangeValidation = (ControlDecimalRangeValidationAttribute)attr;
                else if (attr is QueryValueAdapterAttribute)
                    this.QueryValueAdapter = (QueryValueAdapterAttribute)attr;
                else if (attr is ToolTipTextAttribute)
                    this.ToolTipTextAttribute = (ToolTipTextAttribute)attr;
            }
            // For a user-defined field, values from the definition replace whatever the scan set
            // for the same properties. Plain persistent properties keep only the scanned
            // attributes.
            if( ppi != null &&  ppi.isUDF && udfDSO != null)
            {
                // The DSO is converted to its data service form, and every step below reads from
                // it as a UdfFieldDef.
                UdfFieldDef udfFieldDef = udfDSO.ToDataServiceObject() as UdfFieldDef;
                if (_trace.TraceVerbose && udfFieldDef != null) Trace.WriteLine(String.Format("FieldDescriptor: Constructor: UdfFieldDef={0}", udfFieldDef.ToString()));
                // The control type and binding property follow the field type, as worked out in
                // CreateUserInterfaceProperty.
                this.UserInterfaceProperty = CreateUserInterfaceProperty(udfFieldDef);
                // Identity fields show as read-only. Custom fields become system-only, which makes
                // IsUserSelectable false. Every other field type is enabled.
                if (udfFieldDef.FieldType == UdfFieldType.Identity)
                    this.UserSelectable = new UserSelectableAttribute(UserSelectableParams.ReadOnly);
                else if (udfFieldDef.FieldType == UdfFieldType.Custom)
                    this.UserSelectable = new UserSelectableAttribute(UserSelectableParams.SystemOnly);
                else
                    this.UserSelectable = new UserSelectableAttribute(UserSelectableParams.Enabled);
                // The caption uses the translated label and FieldDescription uses the tooltip.
                // ToolTipDescriptionValue keeps the raw description.
                this.FieldCaption = udfFieldDef.GetTranslatedLabel();
                this.FieldDetails = udfFieldDef.FieldDetails;
                this.FieldDescription = udfFieldDef.GetTooltip();
                this.ToolTipDescriptionValue = udfFieldDef.Description;
                // The tooltip attribute is tied to the type that the type manager finds under
                // RelatedObjectClassType.
                this.ToolTipTextAttribute = new ToolTipTextAttribute(TypeManager.Instance[udfFieldDef.RelatedObjectClassType], udfFieldDef.GetTooltip());
                if (this.ToolTipTextAttribute != null)
                {
                    // Text ends up as the resource id built from PropertyName, replacing the
                    // tooltip text given to the attribute's constructor.
                    this.ToolTipTextAttribute.Text = Utilities.GetToolTipResourceId(udfFieldDef.PropertyName);
                }
                
                if (udfFieldDef.FieldType == UdfFieldType.Integer)
                {
                    // MinValue and MaxValue are strings. They are parsed as long for the
                    // constructor and again as int for the properties below, so "0" and "100" give
                    // a range of 0 to 100.
                    this.IntegerRangeValidation = new ControlIntegerRangeValidationAttribute(long.Parse(udfFieldDef.MinValue), long.Parse(udfFieldDef.MaxValue));
                    this.IntegerRangeValidation.Minimum = int.Parse(udfFieldDef.MinValue);
                    this.IntegerRangeValidation.Maximum = int.Parse(udfFieldDef.MaxValue);
                }
                else if (udfFieldDef.FieldType == UdfFieldType.Decimal)
                {
                    // A fixed culture makes the period the decimal separator whatever the current
                    // culture is, so "0.5" always parses as one half.
                    var culture = new System.Globalization.CultureInfo("en-us");
                    this.DecimalRangeValidation = new ControlDecimalRangeValidationAttribute(decimal.Parse(udfFieldDef.MinValue, culture), decimal.Parse(udfFieldDef.MaxValue, culture));
                    this.DecimalRangeValidation.Minimum = decimal.Parse(udfFieldDef.MinValue, culture);
                    this.DecimalRangeValidation.Maximum = decimal.Parse(udfFieldDef.MaxValue, culture);
                }
                else if (udfFieldDef.FieldType == UdfFieldType.Date)
                {
                    // Date, Time and Timespan differ only in the view column type they get.
                    // Timespan also gets a time-only query adapter.
                    this.DynamicViewAttribute = new DynamicViewAttribute(TypeManager.Instance[udfFieldDef.RelatedObjectClassType], DynamicViewColumnType.SqlDate);
                }
                else if (udfFieldDef.FieldType == UdfFieldType.Time)
                {
                    this.DynamicViewAttribute = new DynamicViewAttribute(TypeManager.Instance[udfFieldDef.RelatedObjectClassType], DynamicViewColumnType.SqlTime);
                }
                else if (udfFieldDef.FieldType == UdfFieldType.Timespan)
                {
                    this.DynamicViewAttribute = new DynamicViewAttribute(TypeManager.Instance[udfFieldDef.RelatedObjectClassType], DynamicViewColumnType.SqlTimeStamp);
                    this.QueryValueAdapter = new UdfTimeOnlyQieryAdapter();
                }
                else if (udfFieldDef.FieldType == UdfFieldType.Enumerated)
                {
                    // FieldType later resolves this name through the runtime enum assembly. The
                    // definition's ObjectID is kept as FieldDefID.
                    this.FieldTypeName = UdfRuntimeEnum.GetTypeName(udfFieldDef.ObjectID);
                    this.FieldDefID = udfFieldDef.ObjectID;
                }
                // Both uniqueness within a partition and uniqueness in the system set IsUnique.
                // Any other setting leaves it as it was, which reads as false when never set.
                if (udfFieldDef.Uniqueness == UdfUniqueness.UniqueInPartition || udfFieldDef.Uniqueness == UdfUniqueness.UniqueInSystem)
                {
                    this.IsUnique = true;
                }
                if (udfFieldDef.FieldType == UdfFieldType.Character)
                {
                    // Only masked character fields get the masked-text adapter, which matches the
                    // UDFMaskedTextBox control chosen for them.
                    if (!string.IsNullOrEmpty(udfFieldDef.DisplayMask))
                    {
                        this.QueryValueAdapter = new UdfMaskedTextQueryAdapter();
                    }
                }
            }
        }

        #endregion

        #region Properties Public

        /// <summary>
        /// The array is built on first read and reused until a setter clears _attributes.
        /// BrowsableAttribute(true) is always its first entry.
        /// </summary>
        public Attribute[] Attributes
        {
            get
            {
                if (_attributes == null)
                {
                    // The list may hold nulls for values that were never set. The next step drops
                    // them, so the array length varies from field to field.
                    List<Attribute> attributesList = new List<Attribute>() { new BrowsableAttribute(true), this.PersistentProperty, this.UserSelectable, this.UserInterfaceProperty, this.IntegerRangeValidation, this.DecimalRangeValidation, this.QueryValueAdapter, this.DynamicViewAttribute, ToolTipTextAttribute, this.FieldPrivilege };
                    // FieldPrivilege is computed once, when the array is built. A later change in
                    // access shows here only after one of the attribute setters clears the cache.
                    _attributes = attributesList.Where(attr => attr != null).ToArray();
                }
                return _attributes;
            }
        }

        /// <summary>
        /// The name is resolved on every read and the result is not cached.
        /// </summary>
        public virtual Type FieldType
        {
            get
            {

                // Lookup order is the runtime's own resolution, then the data utilities search,
                // then the runtime enum assembly, and last the type derived from DataBaseType.
                // Because that last step always yields a type, the getter never returns null.
                Type type = Type.GetType( FieldTypeName);
                if( type == null)
                    type = DataUtilities.FindTypeByName( FieldTypeName);
                if (type == null)
                {
                    type = UdfRuntimeEnum.GetRuntimeAssembly().GetType(FieldTypeName,false);
                }
                if (type == null)
                {
                    type = GetDefaultFieldType();                    
                }
                return type;
            }  
        }

        public string FieldTypeName
        {
            // When no string is stored, this returns the name of the database-derived type, for
            // example System.Int32 for an Int32 column.
            get { return this["FieldTypeName"] as String ?? GetDefaultFieldType().FullName; }
            set { this["FieldTypeName"] = value; }
        }

        public string FieldCaption
        {
            get { return this["FieldCaption"] as string; }
            set { this["FieldCaption"] = value; }
        }

        public string FieldDescription
        {
            get { return this["FieldDescription"] as string; }
            set { this["FieldDescription"] = value; }
        }

        public string ToolTipDescriptionValue
        {
            get { return this["ToolTipDescriptionValue"] as string; }
            set { this["ToolTipDescriptionValue"] = value; }
        }

        public int FieldDefID
        {
            get
            {
                return (int)this["FieldDefID"];
            }
            set
            {
                this["FieldDefID"] = value;
            }
        }

        public FieldPrivilegeAttribute FieldPrivilege
        {
            get
            {
                FieldPrivilegeAttribute fieldPrivilege = null;

                // No access wins over read-only and gives Hidden. A new attribute is built on each
                // read.
                if (this.IsNoAccess)
                {
                    fieldPrivilege = new FieldPrivilegeAttribute(LanneDex.CrossFire.Common.Shared.FieldPrivilege.Hidden);
                }
                else if (this.IsReadOnly)
                {
                    fieldPrivilege = new FieldPrivilegeAttribute(LanneDex.CrossFire.Common.Shared.FieldPrivilege.FieldReadOnly);
                }
                else
                {
                    fieldPrivilege = new FieldPrivilegeAttribute(LanneDex.CrossFire.Common.Shared.FieldPrivilege.Enabled);
                }
                return fieldPrivilege;
            }
        }

        public UserInterfaceProperty UserInterfaceProperty
        {
            get
            {
                return this["UserInterfaceProperty"] as UserInterfaceProperty;
            }
            set
            {
                this["UserInterfaceProperty"] = value;
                //Invalidate the Attributes cache
                _attributes = null;
            }
        }

        public UserSelectableAttribute UserSelectable
        {
            get
            {
                return this["UserSelectable"] as UserSelectableAttribute;
            }
            set
            {
                this["UserSelectable"] = value;
                // invalidate the attributes cache
                _attributes = null;
            }
        }

        public bool IsUserSelectable
        {
            get
            {
                // A null UserSelectable or a SystemOnly one counts as not selectable. ReadOnly
                // still counts as selectable.
                return (this.UserSelectable != null && this.UserSelectable.UserSelectableParam != UserSelectableParams.SystemOnly);
            }
        }

        public bool IsReadOnly
        {
            get
            {
                // A field with no UserSelectable value is treated as read-only, and so is a field
                // with no access.
                return this.IsNoAccess || (this.UserSelectable == null) || (this.UserSelectable.UserSelectableParam == UserSelectableParams.ReadOnly); 
            }
        }

        public bool IsUnique
        {
            get 
            {
                // An unset value reads as false instead of failing the unboxing cast.
                if( this["IsUnique"] == null) { return false;}
                return (bool)this["IsUnique"]; 
            }
            set { this["IsUnique"] = value; }
        }

        public int FieldDetails
        {
            get 
            { 
                // An unset value reads as 0. For decimal user fields this number is also passed to
                // the control as MiscInteger.
                if( this["FieldDetails"] == null) { return 0;}
                return (int)this["FieldDetails"]; 
            }
            set { this["FieldDetails"] = value; }
        }

        public ControlIntegerRangeValidationAttribute IntegerRangeValidation
        {
            get
            {
                return this["IntegerRangeValidation"] as ControlIntegerRangeValidationAttribute;
            }
            set
            {
                this["IntegerRangeValidation"] = value;
                // invalidate the attributes cache
                _attributes = null;
            }
        }

        public ControlDecimalRangeValidationAttribute DecimalRangeValidation
        {
            get
            {
                return this["DecimalRangeValidation"] as ControlDecimalRangeValidationAttribute;
            }
            set
            {
                this["DecimalRangeValidation"] = value;
                // invalidate the attributes cache
                _attributes = null;
            }
        }

        public DynamicViewAttribute DynamicViewAttribute
        {
            get
            {
                return this["DynamicViewAttribute"] as DynamicViewAttribute;
            }
            set
            {
                this["DynamicViewAttribute"] = value;
                // invalidate the attributes cache
                _attributes = null;
            }
        }

        public ToolTipTextAttribute ToolTipTextAttribute
        {
            get
            {
                return this["ToolTipTextAttribute"] as ToolTipTextAttribute;
            }
            set
            {
                this["ToolTipTextAttribute"] = value;
                // invalidate the attributes cache
                _attributes = null;
            }
        }

        public QueryValueAdapterAttribute QueryValueAdapter
        {
            get
            {
                return this["QueryValueAdapter"] as QueryValueAdapterAttribute;
            }
            set
            {
                this["QueryValueAdapter"] = value;
                // invalidate the attributes cache
                _attributes = null;
            }
        }

        #endregion

        #region Methods Private

        /// <summary>
        /// Derives the current field's Type from the DataBase type
        /// </summary>
        /// <returns>System.Type</returns>
        private Type GetDefaultFieldType()
        {
            // For example, DbType.Int16 maps to int, Currency maps to decimal, and DateTimeOffset maps
            // to long. Unlisted types fall back to object.
            Type t = typeof(string);

            // Every branch, the default included, assigns t, so its starting value of string is
            // always replaced.
            switch( this.DataBaseType)
            {
                case DbType.AnsiString:
                case DbType.AnsiStringFixedLength:
                {
                    t = typeof( string );
                    break;
                }
                case DbType.Binary:
                {
                    t = typeof( byte[] );
                    break;
                }
                case DbType.Boolean:
                {
                    t = typeof( bool );
                    break;
                }
                case DbType.Byte:
                {
                    t = typeof( byte );
                    break;
                }
                case DbType.Currency:
                {
                    t = typeof( decimal );
                    break;
                }
                case DbType.Date:
                case DbType.DateTime:
                case DbType.DateTime2:
                {
                    t = typeof( DateTime );
                    break;
                }
                case DbType.DateTimeOffset:
                {
                    t = typeof( long );
                    break;
                }
                case DbType.Decimal:
                {
                    t = typeof( decimal );
                    break;
                }
                case DbType.Double:
                {
                    t = typeof( double );
                    break;
                }
                case DbType.Guid:
                {
                    t = typeof( System.Guid );
                    break;
                }
                // Int16 widens to int, and UInt16 and UInt32 below both map to uint.
                case DbType.Int16:
                case DbType.Int32:
                {
                    t = typeof( int);
                    break;
                }
                case DbType.Int64:
                {
                    t = typeof( long );
                    break;
                }
                case DbType.Object:
                {
                    t = typeof( object );
                    break;
                }
                case DbType.SByte:
                {
                    t = typeof( byte );
                    break;
                }
                case DbType.Single:
                {
                    t = typeof( float );
                    break;
                }
                case DbType.String:
                case DbType.StringFixedLength:
                {
                    t = typeof( string );
                    break;
                }
                // Time maps to DateTime, the same as Date and DateTime.
                case DbType.Time:
                {
                    t = typeof( DateTime );
                    break;
                }
                case DbType.UInt16:
                case DbType.UInt32:
                {
                    t = typeof( uint );
                    break;
                }
                case DbType.UInt64:
                {
                    t = typeof( ulong );
                    break;
                }
                case DbType.VarNumeric:
                {
                    t = typeof( double );
                    break;
                }
                case DbType.Xml:
                {
                    t = typeof( string );
                    break;
                }
                default:
                {
                    t = typeof( object );
                    break;
                }
            }

            return t;
        }

        /// <summary>
        /// Creates the user interface property for the UDF field def.
        /// </summary>
        /// <param name="udfFieldDef">The UDF field def.</param>
        /// <returns></returns>
        private UserInterfaceProperty CreateUserInterfaceProperty(UdfFieldDef udfFieldDef)
        {
            // Quick search is always off for controls built from field definitions.
            UserInterfaceProperty userInterfaceProperty = new UserInterfaceProperty();
            userInterfaceProperty.QuickSearch = false;

            // Populate the Control type and property based on the field type 
            switch (udfFieldDef.FieldType)
            {
                case UdfFieldType.Date:
                {
                    userInterfaceProperty.ControlType = "DateTimePicker";
                    userInterfaceProperty.ControlBindingProperty = "Value";
                    break;
                }
                case UdfFieldType.Timespan:
                {
                    userInterfaceProperty.ControlType = "DateTimePicker";
                    userInterfaceProperty.ControlBindingProperty = "Value";
                    break;
                }
                case UdfFieldType.Time:
                {
                    userInterfaceProperty.ControlType = "DateTimePicker";
                    userInterfaceProperty.ControlBindingProperty = "Value";
                    break;
                }
                case UdfFieldType.Decimal:
                {
                    userInterfaceProperty.ControlType = "NumericUpDownDecimal";
                    userInterfaceProperty.MiscInteger = udfFieldDef.FieldDetails; // rounding
                    userInterfaceProperty.ControlBindingProperty = "Value";
                    break;
                }
                case UdfFieldType.Integer:
                {
                    userInterfaceProperty.ControlType = "NumericUpDown";
                    userInterfaceProperty.ControlBindingProperty = "Value";
                    break;
                }
                case UdfFieldType.MultiLine:
                {
                    userInterfaceProperty.ControlType = "TextBoxMultiLine";
                    userInterfaceProperty.ControlBindingProperty = "Text";
                    break;
                }
                case UdfFieldType.Logical:
                {
                    userInterfaceProperty.ControlType = "CheckBox";
                    userInterfaceProperty.ControlBindingProperty = "Checked";
                    break;
                }
                case UdfFieldType.Enumerated:
                {
                    userInterfaceProperty.ControlType = "ProgressiveTypingComboBox";
                    userInterfaceProperty.ControlBindingProperty = "SelectedItem";
                    break;
                }
                case UdfFieldType.Character:
                {
                    // With a mask, the control receives the mask in MiscString and the AllowSpaces
                    // flag in MiscBool. Without a mask it is a plain text box.
                    if (!string.IsNullOrEmpty(udfFieldDef.DisplayMask))
                    {
                        userInterfaceProperty.ControlType = "UDFMaskedTextBox";
                        userInterfaceProperty.ControlBindingProperty = "Text";
                        userInterfaceProperty.MiscBool = udfFieldDef.AllowSpaces;
                        userInterfaceProperty.MiscString = udfFieldDef.DisplayMask;
                    }
                    else
                    {
                        userInterfaceProperty.ControlType = "TextBox";
                        userInterfaceProperty.ControlBindingProperty = "Text";
                    }
                    break;
                }
                // Custom fields land here. Their control type is replaced below, but the Text
                // binding property set here remains.
                default:
                {
                    userInterfaceProperty.ControlType = "TextBox";
                    userInterfaceProperty.ControlBindingProperty = "Text";
                    break;
                }
            }

            if (udfFieldDef.FieldType != UdfFieldType.Custom)
            {
                // Short names are qualified with the control library namespace, so "CheckBox"
                // becomes
                // "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox".
                userInterfaceProperty.ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary." + userInterfaceProperty.ControlType;
            }
            else
            {
                // custom
                userInterfaceProperty.ControlType = udfFieldDef.CustomControlType;
            }
           
            return userInterfaceProperty;
        }

        #endregion
    }
}
