/*
 * Plain data holders for one control-like item: ItemPair couples an integer index with a string
 * value, and FormItem stores layout, text, tooltip, list and type settings as get/set properties
 * over private fields. Several settings have a matching "Old" field (header text, invalid-value
 * text, items, location, out-of-range text, size, text and both tooltips). The class never copies
 * between a value and its Old counterpart, so whoever fills it decides when each one is written.
 * Beyond plain storage, Visible starts true, both item lists start empty, and assigning
 * Orientation clears the DefaultOrientation flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Tools.ResEditor
{
    /// <summary>
    /// One entry of an item list: an integer index paired with a string value.
    /// </summary>
    class ItemPair
    {

        /// <summary>
        /// Public field rather than a property; nothing here ties it to the entry's position in a
        /// list.
        /// </summary>
        public int Index;
        private string _value;

        /// <summary>
        /// Plain pass-through to _value, so null is accepted and stored as is.
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

    }


    /// <summary>
    /// Mutable bag of settings describing one item; no member validates or cross-checks another.
    /// </summary>
    class FormItem
    {

        private TabAlignment _alignment;
        private bool _autoSize;
        /// <summary>
        /// Starts true and is only ever set to false, by the Orientation setter.
        /// </summary>
        private bool _defaultOrientation = true;
        private DockStyle _dock;
        private string _headerText;
        private string _invalidValueText;
        /// <summary>
        /// Created empty in the constructor, but the Items setter can replace it, including with
        /// null.
        /// </summary>
        private List<ItemPair> _items;
        private Point _location;
        private string _name;
        private object _object;
        private string _oldHeaderText;
        private string _oldInvalidValueText;
        /// <summary>
        /// Kept separate from _items; neither list is filled from the other inside this class.
        /// </summary>
        private List<ItemPair> _oldItems;
        private Point _oldLocation;
        private string _oldOutOfRangeErrorText;
        private Size _oldSize;
        private string _oldText;
        private string _oldToolTip;
        private string _oldToolTipText;
        private Orientation _orientation;
        private string _outOfRangeErrorText;
        private string _parent;
        private bool _readOnly;
        private RightToLeft _rightToLeft;
        private bool _rightToLeftLayout;
        private Size _size;
        private bool _stringOnly;
        private int _tabIndex;
        private string _text;
        private ContentAlignment _textAlign;
        private string _toolTip;
        private string _toolTipText;
        private bool _topLevel;
        private Type _type;
        private bool _visible;
        private string _zOrder;

        /// <summary>
        /// Visible defaults to true, unlike the other bools, and both lists start non-null so
        /// callers can Add to them at once.
        /// </summary>
        public FormItem()
        {
            _visible = true;
            _items = new List<ItemPair>();
            _oldItems = new List<ItemPair>();
        }

        public TabAlignment Alignment
        {
            get { return _alignment; }
            set { _alignment = value; }
        }

        public bool AutoSize
        {
            get { return _autoSize; }
            set { _autoSize = value; }
        }

        /// <summary>
        /// Read-only flag telling whether Orientation has ever been assigned, since an unassigned
        /// Orientation field still holds the enum's default.
        /// </summary>
        public bool DefaultOrientation
        {
            get { return _defaultOrientation; }
        }

        public DockStyle Dock
        {
            get { return _dock; }
            set { _dock = value; }
        }

        public string HeaderText
        {
            get { return _headerText; }
            set { _headerText = value; }
        }

        public string InvalidValueText
        {
            get { return _invalidValueText; }
            set { _invalidValueText = value; }
        }

        /// <summary>
        /// The getter hands out the live list, so adding to it changes this item; assigning
        /// replaces the reference rather than copying entries.
        /// </summary>
        public List<ItemPair> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        /// <summary>
        /// Point is a struct, so changing a Point returned by this getter does not move the stored
        /// location; assign a new value instead.
        /// </summary>
        public Point Location
        {
            get { return _location; }
            set { _location = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public object Object
        {
            get { return _object; }
            set { _object = value; }
        }

        public string OldHeaderText
        {
            get { return _oldHeaderText; }
            set { _oldHeaderText = value; }
        }

        public string OldInvalidValueText
        {
            get { return _oldInvalidValueText; }
            set { _oldInvalidValueText = value; }
        }

        /// <summary>
        /// Same reference semantics as Items: callers share and may replace the list.
        /// </summary>
        public List<ItemPair> OldItems
        {
            get { return _oldItems; }
            set { _oldItems = value; }
        }

        public Point OldLocation
        {
            get { return _oldLocation; }
            set { _oldLocation = value; }
        }

        public string OldOutOfRangeErrorText
        {
            get { return _oldOutOfRangeErrorText; }
            set { _oldOutOfRangeErrorText = value; }
        }

        public Size OldSize
        {
            get { return _oldSize; }
            set { _oldSize = value; }
        }

        public string OldText
        {
            get { return _oldText; }
            set { _oldText = value; }
        }

        public string OldToolTip
        {
            get { return _oldToolTip; }
            set { _oldToolTip = value; }
        }

        public string OldToolTipText
        {
            get { return _oldToolTipText; }
            set { _oldToolTipText = value; }
        }

        /// <summary>
        /// The getter alone cannot show whether a value was set, so DefaultOrientation carries
        /// that.
        /// </summary>
        public Orientation Orientation
        {
            get { return _orientation; }
            set 
            {
                _orientation = value; 
                // Cleared on every assignment, even when the value equals the current one; for
                // example, setting Horizontal on a fresh item still makes DefaultOrientation
                // false.
                _defaultOrientation = false;
            }
        }

        public string OutOfRangeErrorText
        {
            get { return _outOfRangeErrorText; }
            set { _outOfRangeErrorText = value; }
        }

        public string Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }

        public RightToLeft RightToLeft
        {
            get { return _rightToLeft; }
            set { _rightToLeft = value; }
        }

        public bool RightToLeftLayout
        {
            get { return _rightToLeftLayout; }
            set { _rightToLeftLayout = value; }
        }

        /// <summary>
        /// Like Location, Size is a struct and the getter returns a copy.
        /// </summary>
        public Size Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public bool StringOnly
        {
            get { return _stringOnly; }
            set { _stringOnly = value; }
        }

        public int TabIndex
        {
            get { return _tabIndex; }
            set { _tabIndex = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public ContentAlignment TextAlign
        {
            get { return _textAlign; }
            set { _textAlign = value; }
        }

        public string ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value; }
        }

        public string ToolTipText
        {
            get { return _toolTipText; }
            set { _toolTipText = value; }
        }

        public bool TopLevel
        {
            get { return _topLevel; }
            set { _topLevel = value; }
        }

        /// <summary>
        /// Holds a System.Type object, not a type name string.
        /// </summary>
        public Type Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public string ZOrder
        {
            get { return _zOrder; }
            set { _zOrder = value; }
        }

    }

}
