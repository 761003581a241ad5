using System;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Globalization;
using System.Runtime.Serialization;
using System.Collections.Generic;

using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using System.ComponentModel.Design;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// This class defines the renderable component of a column in the <see cref="SelectionViewBase&lt;SelectionViewData&gt;"/> .
    /// </summary>
    [DataContract]
    [Serializable]
    [KnownType(typeof(System.Drawing.FontStyle))]
    [KnownType(typeof(System.Drawing.GraphicsUnit))]
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class SelectionColumn : IComponent
    {
        #region Private Date
        /// <summary>
        /// Under the data contract only fields marked as data members are written. The serializer
        /// does not run a constructor, so the other fields come back as their type defaults.
        /// </summary>
        [DataMemberAttribute]
        private string _name = "";
        [DataMemberAttribute]
        private bool _XMLColumn;
        [DataMemberAttribute]
        private bool _groupColumnInitialState;
        [DataMemberAttribute]
        private int _indexStartingValue;
        [DataMemberAttribute]
        private int _indexIncrement;
        /// <summary>
        /// Can come back null after deserialization or from the parameterless constructor;
        /// GridValues creates it on first read.
        /// </summary>
        [DataMemberAttribute]
        private List<GridValue> _gridValues;
        [DataMemberAttribute]
        private SelectionColumnGridColType _GridColumnType;
        [DataMemberAttribute]
        private bool _enableSorting;
        [DataMemberAttribute]
        private bool _resizable;
        [DataMemberAttribute]
        private int _totalWidth;
        [DataMemberAttribute]
        private int _width;
        [DataMemberAttribute]
        private string _columnTitle;
        [DataMemberAttribute]
        private string _tag;
        [DataMemberAttribute]
        private string _editControlBindingProperty;
        /// <summary>
        /// Omitted from the output while null, which is the case whenever no edit control type has
        /// been set.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false)]
        private string _editControlTypeName;
        /// <summary>
        /// Types are not data members, only their full names are. The getters resolve a name again
        /// through TypeManager on first use.
        /// </summary>
        private Type _editControlType;
        [DataMemberAttribute]
        private string _objectTypeName;
        private Type _objectType;
        [DataMemberAttribute]
        private SelectionColumnJustification _justification;
        /// <summary>
        /// Not a data member, so after deserialization it is null and GetColumnFormat returns null
        /// until it is set again.
        /// </summary>
        private DynamicViewAttribute _dynamicViewAttribute;
        [DataMemberAttribute]
        private bool _liveValue;
        [DataMemberAttribute]
        private bool _editable;
        [DataMemberAttribute]
        private Color _foreGroundColor;
        /// <summary>
        /// The header font is a data member. Its serialized form holds FontStyle and GraphicsUnit
        /// values, which is why the class declares those enums as known types.
        /// </summary>
        [DataMemberAttribute]
        private Font _headerFont;
        [DataMemberAttribute]
        private bool _translatable;
        [DataMemberAttribute]
        private SelectionColumnSortOrder _sortOrder;
        [DataMemberAttribute]
        private bool _utcDateTime;
        [DataMemberAttribute]
        private string _whereClause;
        [DataMemberAttribute]
        private object[] _whereArgs;
        [DataMemberAttribute]
        private bool _hidden;
        /// <summary>
        /// Cache filled by GetValueType. It is not a data member, so it is worked out again after
        /// deserialization.
        /// </summary>
        private Type _valueType;
        #endregion
        #region Constructors
        /// <summary> Initialises a new instance of the <see cref="SelectionColumn" /> class.</summary>
        public SelectionColumn()
        {
            // Only these fields are set here. Width stays 0, the tag stays null, the colour stays
            // Color.Empty, IndexIncrement stays 0 and Resizable stays false, unlike the other
            // constructors. ColumnWidth therefore gives 0 until Width is assigned.
            _totalWidth = 100;
            _GridColumnType = SelectionColumnGridColType.Object;
            _enableSorting = true;
            _columnTitle = "SelectionColumn";
            _editControlBindingProperty = "";
            _justification = SelectionColumnJustification.Left;
            _sortOrder = SelectionColumnSortOrder.None;
            _whereClause = "";
        }

        /// <summary> Initialises a new instance of the <see cref="SelectionColumn" /> class, in a grid 100 wide (as the
        /// parameterless constructor's).</summary>
        public SelectionColumn(SelectionColumnGridColType colType, string title, string var, int width)
            : this(colType, title, var, width, 100)
        {
        }

        /// <summary> Initialises a new instance of the <see cref="SelectionColumn" /> class.</summary>
        public SelectionColumn(SelectionColumnGridColType colType, string title, string var, int width, int totalWidth)
        {
            // The title doubles as the component name; the tag names the property the column
            // shows.
            this._name = title;
            this.Disposed = null;
            this._site = null;
            _columnTitle = title;
            _tag = var;
            // With no type, ToString returns an empty string and GetValueType falls back to object
            // until ObjectType is set.
            ObjectType = null;
            _width = width;
            _totalWidth = totalWidth;
            // Right-to-left cultures get right-aligned columns. The check runs once at
            // construction, so a later culture change does not realign existing columns.
            if (System.Windows.Forms.Application.CurrentCulture.TextInfo.IsRightToLeft)
            {
                _justification = SelectionColumnJustification.Right;
            }
            else
            {
                _justification = SelectionColumnJustification.Left;
            }
            _liveValue = false;
            _editable = false;
            _foreGroundColor = Color.Black;
            _headerFont = null;
            _resizable = true;
            _enableSorting = true;
            EditControlType = null;
            _editControlBindingProperty = "";
            _GridColumnType = colType;
            _gridValues = new List<GridValue>();
            _indexStartingValue = 0;
            _indexIncrement = 1;
            _translatable = false;
            _groupColumnInitialState = false;
            _sortOrder = SelectionColumnSortOrder.None;
            _XMLColumn = false;
            _whereClause = "";
            _whereArgs = null;
            _hidden = false;
            _utcDateTime = false;
            _dynamicViewAttribute = null;
        }
        /// <summary> Initialises a new instance of the <see cref="SelectionColumn" /> class.</summary>
        public SelectionColumn(Type objectType, string property)
        {
            this._name = property;
            this.Disposed = null;
            this._site = null;
            _columnTitle = property;
            _tag = property;
            ObjectType = objectType;
            // A width and total of 1 make ColumnWidth return the whole control width until either
            // is changed.
            _width = 1;
            _totalWidth = 1;
            if (System.Windows.Forms.Application.CurrentCulture.TextInfo.IsRightToLeft)
            {
                _justification = SelectionColumnJustification.Right;
            }
            else
            {
                _justification = SelectionColumnJustification.Left;
            }
            _liveValue = false;
            _editable = false;
            _foreGroundColor = Color.Black;
            _headerFont = null;
            _resizable = true;
            _enableSorting = true;
            EditControlType = null;
            _editControlBindingProperty = "";
            _GridColumnType = SelectionColumnGridColType.Index;
            _gridValues = new List<GridValue>();
            _indexStartingValue = 0;
            _indexIncrement = 1;
            _translatable = false;
            _groupColumnInitialState = false;
            _sortOrder = SelectionColumnSortOrder.None;
            _XMLColumn = false;
            _whereClause = "";
            _whereArgs = null;
            _hidden = false;
            _utcDateTime = false;
            _dynamicViewAttribute = null;
        }
        /// <summary> Initialises a new instance of the <see cref="SelectionColumn" /> class.</summary>
        public SelectionColumn(string title, string var, Type objectType)
        {
            this._name = title;
            this.Disposed = null;
            this._site = null;
            _columnTitle = title;
            _tag = var;
            ObjectType = objectType;
            _width = 1;
            _totalWidth = 1;
            if (System.Windows.Forms.Application.CurrentCulture.TextInfo.IsRightToLeft)
            {
                _justification = SelectionColumnJustification.Right;
            }
            else
            {
                _justification = SelectionColumnJustification.Left;
            }
            _liveValue = false;
            _editable = false;
            _foreGroundColor = Color.Black;
            _headerFont = null;
            _resizable = true;
            _enableSorting = true;
            EditControlType = null;
            _editControlBindingProperty = "";
            _GridColumnType = SelectionColumnGridColType.Index;
            _gridValues = new List<GridValue>();
            _indexStartingValue = 0;
            _indexIncrement = 1;
            _translatable = false;
            _groupColumnInitialState = false;
            _sortOrder = SelectionColumnSortOrder.None;
            _XMLColumn = false;
            _whereClause = "";
            _whereArgs = null;
            _hidden = false;
            _utcDateTime = false;
            _dynamicViewAttribute = null;
        }
        /// <summary> Initialises a new instance of the <see cref="SelectionColumn" /> class.</summary>
        public SelectionColumn(string title, string var, int width, int totalWidth)
        {
            this._name = title;
            this.Disposed = null;
            this._site = null;
            _columnTitle = title;
            _tag = var;
            _width = width;
            _totalWidth = totalWidth;
            ObjectType = typeof(string);
            if (System.Windows.Forms.Application.CurrentCulture.TextInfo.IsRightToLeft)
            {
                _justification = SelectionColumnJustification.Right;
            }
            else
            {
                _justification = SelectionColumnJustification.Left;
            }
            _liveValue = false;
            _editable = false;
            _foreGroundColor = Color.Black;
            _headerFont = null;
            _resizable = true;
            _enableSorting = true;
            EditControlType = null;
            _editControlBindingProperty = "";
            _GridColumnType = SelectionColumnGridColType.Index;
            _gridValues = new List<GridValue>();
            _indexStartingValue = 0;
            _indexIncrement = 1;
            _translatable = false;
            _groupColumnInitialState = false;
            _sortOrder = SelectionColumnSortOrder.None;
            _XMLColumn = false;
            _whereClause = "";
            _whereArgs = null;
            _hidden = false;
            _utcDateTime = false;
            _dynamicViewAttribute = null;
        }
        #endregion

        #region Public Properties

        //using a different Name than the base class member is okay not goint to cause us issues when using a property bag
        [Browsable(true)]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        /// <summary>
        /// TRUE if this column contains XML
        /// <para>Inputs: True if this column should hold XML.. This will be true in User Msg tab</para>
        /// <para>Outputs: The current value of this property.</para>
        /// <para>Default: False.</para>
        /// </summary>
        [Description("TRUE if this column contains XML")]
        [Category("Misc")]
        [DefaultValue(false)]
        public bool XMLColumn
        {
            get
            {
                return _XMLColumn;
            }
            set
            {
                _XMLColumn = value;
            }
        }
        /// <summary>
        /// SetGroupColumnInitialState
        /// <para>Inputs: NONE</para>
        /// <para>Outputs:  0 = Successful</para>
        /// </summary>
        [Description("True if this column should be grouped when the view is first displayed")]
        [Category("Misc")]
        [DefaultValue(false)]
        public bool GroupColumnInitialState
        {
            get
            {
                return _groupColumnInitialState;
            }
            set
            {
                _groupColumnInitialState = value;
            }
        }
        /// <summary>
        /// IndexStartingValue
        /// <para>Inputs: The starting index of the special grid column.</para>
        /// <para>Outputs: The current value of the indexstrating value</para>
        /// <para>Default: 0.</para>
        /// </summary>
        [Description("This is the lower limit of the indexed column in a special format grid")]
        [Category("Misc")]
        [DefaultValue(0)]
        public int IndexStartingValue
        {
            get
            {
                return _indexStartingValue;
            }
            set
            {
                _indexStartingValue = value;
            }
        }
        /// <summary>
        /// IndexIncrement
        /// <para>Inputs: the increment value to use in the special grid column type</para>
        /// <para>Outputs: The current value of this column.</para>
        /// <para>Default: 1.</para>
        /// </summary>
        [Description("This is the increment number of the indexed column in a special format grid")]
        [Category("Misc")]
        [DefaultValue(1)]
        public int IndexIncrement
        {
            get
            {
                return _indexIncrement;
            }
            set
            {
                _indexIncrement = value;
            }
        }
        /// <summary>
        ///GridValues
        /// <para>Inputs: None</para>
        /// <para>Outputs: GridValues</para>
        /// </summary>
        [Description("In special mode this list will be the list of gridvalues to display")]
        [Category("Misc")]
        public List<GridValue> GridValues
        {
            // No setter exists, so callers add to the returned list directly.
            get
            {
                //lazy init to insure we don't have a null object
                if (_gridValues == null)
                {
                    _gridValues = new List<GridValue>();
                }
                return _gridValues;
            }
        }
        /// <summary>
        /// GridColType
        /// <para>Inputs: None</para>
        /// <para>Outputs: The current value of this GridColType.</para>
        /// <para>Default: SelectionColumnGridColType.Object.</para>
        /// </summary>
        [Description("This is the column type to display in the custom grid control")]
        [Category("Misc")]
        [DefaultValue(SelectionColumnGridColType.Object)]
        public SelectionColumnGridColType GridColumnType
        {
            get
            {
                return _GridColumnType;
            }
            set
            {
                _GridColumnType = value;
            }
        }
        /// <summary>
        /// EnableSorting
        /// <para><c>True</c> to enable sorting; otherwise, <c>false</c>.</para>
        /// <para>Default: true.</para>
        /// </summary>
        [Description("True to enable sorting of this column")]
        [Category("Misc")]
        [DefaultValue(true)]
        public bool EnableSorting
        {
            get
            {
                return _enableSorting;
            }
            set
            {
                _enableSorting = value;
            }
        }
        /// <summary>
        /// True if the column can be resized..
        /// <para>True to enable; otherwise False.</para>
        /// <para>Default: False.</para>
        /// </summary>
        [Description("This property will enable / disable resizing of the column. True to enable.")]
        [Category("Misc")]
        [DefaultValue(false)]
        public bool Resizable
        {
            get
            {
                return _resizable;
            }
            set
            {
                _resizable = value;
            }
        }
        /// <summary>
        /// Gets or sets the total weight.
        /// </summary>
        /// <value>The total weight.</value>
        [Description("The Total width of all of the columns added up")]
        [Category("Misc")]
        [DefaultValue(100)]
        public int TotalWidth
        {
            get
            {
                // TotalWidth and Width are shares, not pixels; ColumnWidth turns them into a pixel
                // width.
                return _totalWidth;
            }
            set
            {
                _totalWidth = value;
            }
        }
        /// <summary>
        /// Gets or sets the width of the column.
        /// </summary>
        /// <value>The width of this column.</value>
        [Description("The Width of this column")]
        [Category("Misc")]
        [DefaultValue(0)]
        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }
        /// <summary>
        /// Gets or sets the column title.
        /// </summary>
        /// <value>The column title.</value>
        [Description("A string of the title for the column")]
        [Category("Misc")]
        [DefaultValue("SelectionColumn")]
        [Localizable(true)]
        public string ColumnTitle
        {
            get
            {
                return _columnTitle;
            }
            set
            {
                _columnTitle = value;
            }
        }
        /// <summary>
        /// Gets or sets the tag.
        /// </summary>
        /// <value>The tag.</value>
        [Description("A string of the property to display in this colum")]
        [Category("Misc")]
        public string Tag
        {
            get
            {
                // The tag is the property name that GetValueType and SetupBindings look up on the
                // object type, and the data member that GetBoundUserControl binds to.
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }
        /// <summary>
        /// Gets or sets the edit control binding property.
        /// </summary>
        /// <value>The edit control binding property.</value>
        [Description("This is the property to bind to.")]
        [Category("Misc")]
        [DefaultValue("")]
        public string EditControlBindingProperty
        {
            get
            {
                // Names the control property that GetBoundUserControl binds, e.g. "Text".
                // SetupBindings overwrites it from the UserInterfaceProperty attribute.
                return _editControlBindingProperty;
            }
            set
            {
                _editControlBindingProperty = value;
            }
        }
        /// <summary>
        /// Gets or sets the type of the edit control.
        /// </summary>
        /// <value>The type of the edit control.</value>
        [Description("This is the type of control which will be used to edit this column")]
        [Category("Misc")]
        public Type EditControlType
        {
            get
            {
                // While the cached type is null, every read repeats the lookup by name. A resolved
                // type is kept for later reads.
                if (_editControlType == null && _editControlTypeName != null)
                {
                    _editControlType = TypeManager.Instance[_editControlTypeName];
                }
                return _editControlType;
            }
            set
            {
                _editControlType = value;
                // Assigning null clears the cached type but keeps any stored name, so the next
                // read resolves that name again.
                if (_editControlType != null)
                {
                    _editControlTypeName = _editControlType.FullName;
                }
            }
        }
        /// <summary>
        /// Gets or sets the type of the object.
        /// </summary>
        /// <value>The type of the object.</value>
        [Description("The type of the property")]
        [Category("Misc")]
        public Type ObjectType
        {
            get
            {
                // Same lazy resolution as EditControlType: the stored name is looked up while the
                // cached type is null.
                if (_objectType == null && _objectTypeName != null)
                {
                    _objectType = TypeManager.Instance[_objectTypeName];
                }
                return _objectType;
            }
            set
            {
                _objectType = value;
                if (_objectType != null)
                {
                    _objectTypeName = _objectType.FullName;
                }
            }
        }
        /// <summary>
        /// Gets or sets the justification.
        /// </summary>
        /// <value>The justification.</value>
        [Description("Holds the selected justification for the column")]
        [Category("Misc")]
        [DefaultValue(SelectionColumnJustification.Left)]
        public SelectionColumnJustification Justification
        {
            get
            {
                return _justification;
            }
            set
            {
                _justification = value;
            }
        }
        /// <summary>
        /// Gets or sets the dynamic view attribute.
        /// </summary>
        /// <value>
        /// The DynamicViewAttribute discovered at runtime.
        /// </value>
        [Description("DynamicViewAttribute discovered at runtime")]
        [Category("Misc")]
        public DynamicViewAttribute DynamicViewAttribute
        {
            get { return _dynamicViewAttribute; }
            set { _dynamicViewAttribute = value; }
        }
        /// <summary> If this is true then we are allowed to update the value.</summary>
        [Description("true to enable live values")]
        [Category("Misc")]
        [DefaultValue(false)]
        public bool LiveValue
        {
            get
            {
                return _liveValue;
            }
            set
            {
                _liveValue = value;
            }
        }
        /// <summary> If this is true then we can edit this row and not get a runtime error.</summary>
        [Description("true if the user is able to edit this column")]
        [Category("Misc")]
        [DefaultValue(false)]
        public bool Editable
        {
            get
            {
                return _editable;
            }
            set
            {
                _editable = value;
            }
        }
        /// <summary>GetForeGroundCOlor
        /// <para>Inputs: None</para>
        /// <para>Outputs:  0 = Successful</para>
        /// </summary>
        [Description("The foreground color of the header and cells for this column")]
        [Category("Misc")]
        public Color ForeGroundCOlor
        {
            get
            {
                return _foreGroundColor;
            }
            set
            {
                _foreGroundColor = value;
            }
        }
        /// <summary>
        /// Gets or sets the header font.
        /// </summary>
        /// <value>The header font.</value>
        [Description("The font of the header for this column")]
        [Category("Misc")]
        public Font HeaderFont
        {
            get
            {
                return _headerFont;
            }
            set
            {
                _headerFont = value;
            }
        }
        /// <summary>GetTranslatable All of the string translation are being handled in the SetUpcolumn... Must be called BEFORE setup column
        /// <para>Inputs: None</para>
        /// <para>Outputs: Nothing</para>
        /// <para>Default: False.</para>
        /// </summary>
        [Description("True is this column should be translated")]
        [Category("Misc")]
        [DefaultValue(false)]
        public bool Translatable
        {
            get
            {
                return _translatable;
            }
            set
            {
                _translatable = value;
            }
        }
        /// <summary>
        /// The current sorting order for this specific column.
        /// </summary>
        [Description("The sort order")]
        [Category("Misc")]
        [DefaultValue(SelectionColumnSortOrder.None)]
        public SelectionColumnSortOrder SortOrder
        {
            get
            {
                return _sortOrder;
            }
            set
            {
                _sortOrder = value;
            }
        }
        /// <summary> If this column contains datetimeutc, should it be converted to local time</summary>
        [Description("True if the column is a UTC datetime.")]
        [Category("Misc")]
        [DefaultValue(false)]
        public bool UTCDateTime
        {
            get
            {
                return _utcDateTime;
            }
            set
            {
                _utcDateTime = value;
            }
        }
        /// <summary> Where clause used to search the required collection to populated the widget</summary>
        [Description("the where clause passed to the collection")]
        [Category("Misc")]
        [DefaultValue("")]
        public string WhereClause
        {
            get
            {
                return _whereClause;
            }
            set
            {
                _whereClause = value;
            }
        }
        /// <summary> Arguments utilized in Where Clause</summary>
        [Description("where clause arguments passed to the collection")]
        [Category("Misc")]
        public object[] WhereArgs
        {
            get
            {
                return _whereArgs;
            }
            set
            {
                _whereArgs = value;
            }
        }
        /// <summary> Hide the column in the dv so it's only available for the ondemand selection lookup</summary>
        [Description("true to hide the column in the dv")]
        [Category("Misc")]
        [DefaultValue(false)]
        public bool Hidden
        {
            get { return _hidden; }
            set { _hidden = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>Remember the same column can be in any number of views.
        /// <para>Inputs: The Object To compare</para>
        /// <para>Outputs: If the target object is the same as this one return true otherwise false.</para>
        /// </summary>
        public override bool Equals(object obj)
        {
            // Only title and tag take part, so columns that differ in width, format or binding
            // still count as equal. An argument of a derived type never compares equal.
            if (obj == null || obj.GetType() != typeof(SelectionColumn))
            {
                return false;
            }
            else
            {
                SelectionColumn other = (SelectionColumn)obj;
                return ((_columnTitle == other._columnTitle) && (_tag == other._tag));
            }
        }

        /// <summary>Compare two selection columns to see if they are equal.
        /// <para>Inputs: The selection column to compare asainst</para>
        /// <para>Outputs: Nothing</para>
        /// <para>Default: None.</para>
        /// </summary>
        public bool EqualsExtended(SelectionColumn obj)
        {
            // Compares display settings only. Tag, widths, sort order, object type and binding are
            // not checked, so this is not a stricter form of Equals.
            if (ReferenceEquals(obj, null) || obj.GetType() != typeof(SelectionColumn))
            {
                return false;
            }
            else
            {
                SelectionColumn index = obj;

                if (_columnTitle != index._columnTitle)
                {
                    return false;
                }
                if (_editable != index._editable)
                {
                    return false;
                }
                if (_enableSorting != index._enableSorting)
                {
                    return false;
                }
                // Color equality compares the name state as well as the ARGB value, so Color.Black
                // and Color.FromArgb(255, 0, 0, 0) differ here.
                if (_foreGroundColor != index._foreGroundColor)
                {
                    return false;
                }
                if (_groupColumnInitialState != index._groupColumnInitialState)
                {
                    return false;
                }
                // Font defines no equality operator, so this compares references. Two separately
                // created fonts with the same face and size count as different.
                if (_headerFont != index._headerFont)
                {
                    return false;
                }
                if (_hidden != index._hidden)
                {
                    return false;
                }
                if (_justification != index._justification)
                {
                    return false;
                }
                if (_translatable != index._translatable)
                {
                    return false;
                }
                if (_XMLColumn != index._XMLColumn)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>ARay equals
        /// <para>Inputs: The first item</para>
        /// <para>Inputs: The second Item</para>
        /// <para>Outputs: If they are equal returns true. False otherwise.</para>
        /// </summary>
        public static bool operator ==(SelectionColumn p1, SelectionColumn p2)
        {
            // ReferenceEquals keeps this operator from calling itself. Two nulls are equal, and
            // null never equals a column.
            return (ReferenceEquals(p1, null) && ReferenceEquals(p2, null)) || (!ReferenceEquals(p1, null) && !ReferenceEquals(p2, null) && p1.Equals(p2));
        }
        /// <summary>Not Equals
        /// <para>Inputs: The first item... Not equals </para>
        /// <para>Inputs: The second Item</para>
        /// <para>Outputs: If they are equal returns false. True otherwise.</para>
        /// </summary>
        public static bool operator !=(SelectionColumn p1, SelectionColumn p2)
        {
            return !(p1 == p2);
        }
        /// <summary>GetHash Code ironically enough returns the hashcode.
        /// <para>Inputs: None</para>
        /// <para>Outputs: The hashcode.</para>
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return ((_columnTitle != null ? _columnTitle.GetHashCode() : 0) * 397) ^ (_tag != null ? _tag.GetHashCode() : 0);
            }
        }
        /// <summary> The format of the string is <c>Column Title</c> &lt; <c>UnDelimited List</c> &gt; (<c>X</c> / <c>Y</c>).</summary>
        public override string ToString()
        {
            // Example: title "Name", tag "Name", width 30 of 100 and type string give "Name<Name ,
            // 30/100> as System.String". Any null part gives "".
            if (_columnTitle != null && _tag != null && ObjectType != null)
            {
                return _columnTitle + "<" + _tag + " , " + _width + "/" + _totalWidth + "> as " + ObjectType.FullName;
            }
            else
            {
                return "";
            }
        }
        /// <summary>Column Width
        /// <para>Inputs: None</para>
        /// <para>Outputs: The column width.</para>
        /// </summary>
        public int ColumnWidth(int controlWidth)
        {
            // Multiplying before dividing keeps small shares from truncating to 0. A 437-pixel
            // control with 30 of 100 gives 437 * 30 / 100 = 131, whereas 30 / 100 first would give
            // 0. A total width of 0 throws DivideByZeroException.
            return (controlWidth * _width) / _totalWidth;
        }
        /// <summary>Get Edit Control
        /// <para>Inputs: out Type objectType.</para>
        /// <para>Outputs: None.</para>
        /// <para>Default: None.</para>
        /// </summary>
        public Control GetEditControl()
        {
            Control returnControl;
            if (EditControlType != null)
            {
                // CreateInstance with no arguments needs a public parameterless constructor,
                // otherwise InvokeMember throws. A new control is made on every call.
                Object theObject = EditControlType.InvokeMember(null, BindingFlags.DeclaredOnly |
                                        BindingFlags.Public | BindingFlags.Instance | BindingFlags.CreateInstance, null,
                                           null, null, CultureInfo.InvariantCulture);
                // A created object that is not a Control yields null rather than an exception.
                returnControl = theObject as Control;
            }
            else
            {
                returnControl = null;
            }
            return returnControl;
        }
        /// <summary> Get the format info from the DynamicViewAttribute</summary>
        /// <returns>a dynamic column format string such as DateTime or Integer</returns>
        public string GetColumnFormat()
        {
            // Stays null when no DynamicViewAttribute is set or the column type has no case below.
            string columnFormatString = null;
            if (this.DynamicViewAttribute != null)
            {
                // An explicit format string on the attribute takes precedence over the column
                // type.
                if (!string.IsNullOrEmpty(this.DynamicViewAttribute.FormatString))
                {
                    columnFormatString = this.DynamicViewAttribute.FormatString;
                }
                else
                {

                    switch (this.DynamicViewAttribute.ColumnType)
                    {
                        case DynamicViewColumnType.Date:
                            // Patterns come from the calling thread's culture at the time of the
                            // call, e.g. "M/d/yyyy" under en-US.
                            columnFormatString = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern;
                            break;
                        case DynamicViewColumnType.Time:
                            columnFormatString = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortTimePattern;
                            break;
                        case DynamicViewColumnType.DateTime:
                            // DateTimeUTC values get a fixed format string instead of culture
                            // patterns. Other value types get the short date and short time joined
                            // by a space, e.g. "M/d/yyyy h:mm tt" under en-US.
                            if (this.GetValueType() == typeof(DateTimeUTC))
                            {
                                columnFormatString = "Lg";
                            }
                            else
                            {
                                columnFormatString = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                                System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortTimePattern;
                            }
                            break;
                        case DynamicViewColumnType.UTCDateTime:
                            if (this.GetValueType() == typeof(DateTimeUTC))
                            {
                                columnFormatString = "Lg";
                            }
                            else
                            {
                                columnFormatString = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                                System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortTimePattern;
                            }
                            break;

                        default:
                            break;
                    }
                }

            }

            return columnFormatString;
        }
        /// <summary> The type of the column data</summary>
        /// <returns>The type of the column data.</returns>
        public Type GetValueType()
        {
            // The result is cached on the first call, including the object fallback, so later
            // changes to ObjectType or Tag do not change it.
            if (_valueType == null)
            {
                if (ObjectType != null && !string.IsNullOrEmpty(Tag))
                {
                    // The tag is matched case-sensitively against the property names of the object
                    // type.
                    PropertyDescriptor pd = TypeDescriptor.GetProperties(ObjectType)[Tag];
                    if (pd != null)
                    {
                        _valueType = pd.PropertyType;
                    }
                }
            }
            if (_valueType == null)
            {
                _valueType = typeof(object);
            }
            return _valueType;
        }

        /// <summary>GetBoundUserControl
        /// <para>Inputs: the source of data for the binding and an object type that this binding will be used gor.</para>
        /// <para>Outputs: 0 = Successful</para>
        /// </summary>
        public Control GetBoundUserControl(BindingSource source, Type ObjectType)
        {
            // Must run first because it may assign EditControlType and the binding property that
            // GetEditControl and the binding below rely on. The parameter is used here, not the
            // ObjectType property.
            SetupBindings(ObjectType);
            Control returnControl = GetEditControl();
            if (returnControl != null)
            {
                // Binds the control's named property to the tag property of the source's current
                // item. Formatting is enabled, so values go through type conversion both ways.
                returnControl.DataBindings.Add(new Binding(_editControlBindingProperty, source, Tag, true));
            }
            return returnControl;
        }

        /// <summary>Setup Bindings
        /// <para>Inputs: Object type</para>
        /// <para>Outputs:  0 = Successful</para>
        /// </summary>
        public bool SetupBindings(Type ObjectType)
        {
            // Set the edit control if there isn't one already in place - i.e. read-only
            // or Attributes do not exit for field - i.e. this is not a bound class - string, int etc.
            if (EditControlType == null && _tag.Length != 0)
            {
                // Returns false when the tag is not a property of the type or the property has no
                // UserSelectableAttribute, and true otherwise. It also returns true when the step
                // is skipped because an edit control type is already set; such later calls leave
                // Editable unchanged.
                UserSelectableAttribute selectableAttr = null;
                bool interfaceHasType = false;
                bool readOnly = false;
                if (TypeDescriptor.GetProperties(ObjectType)[_tag] != null)
                {
                    UserInterfaceProperty interfaceAttr = TypeDescriptor.GetProperties(ObjectType)[_tag].Attributes[typeof(UserInterfaceProperty)] as UserInterfaceProperty;
                    if (interfaceAttr != null)
                    {
                        // The control type is assigned even for read-only properties; only
                        // Editable reflects the read-only setting.
                        EditControlType = TypeManager.Instance[interfaceAttr.ControlType];
                        _editControlBindingProperty = interfaceAttr.ControlBindingProperty;
                        interfaceHasType = true;
                    }

                    selectableAttr = TypeDescriptor.GetProperties(ObjectType)[_tag].Attributes[typeof(UserSelectableAttribute)] as UserSelectableAttribute;
                    if (selectableAttr != null && selectableAttr.UserSelectableParam == UserSelectableParams.ReadOnly)
                    {
                        readOnly = true;
                    }
                }
                else
                {
                    return false;
                }
                //Column not editable if it has no user interface attribute or is read only
                if (interfaceHasType == false || readOnly == true)
                {
                    _editable = false;
                }
                else
                {
                    _editable = true;
                }
                // Editable and the edit control are already updated at this point, so a false
                // result still leaves those changes in place.
                if (selectableAttr == null)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region IComponent Members

        /// <summary>
        /// IComponent::Disposed event is fired when this object /component is no longer needed.
        /// </summary>
        /// <remarks>
        /// For more information, see http://lab.msdn.microsoft.com/library/en-us/vbcon98/html/vafctimerclasscomponentdisposed.asp
        /// </remarks>
        public event EventHandler Disposed;

        [DataMemberAttribute]
        private ISite _site;
        /// <summary>
        /// The site this component belongs to
        /// </summary>
        /// <value>The site.</value>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]// to keep PropertyEditor from trying to show this custom property
        public ISite Site { get => this._site; set => this._site = value; }
        public void Dispose()
        {
            // Only raises Disposed and releases nothing itself. Each further call raises the event
            // again.
            if (this.Disposed != null)
            {
                this.Disposed(this, System.EventArgs.Empty);
            }
        }
        #endregion IComponent Members
    }
}
