namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    using TORLEVO.Enterprise.Common.Services;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Client.ClientResources;

    [DefaultEvent("AcceptHandler")]
    [DefaultProperty("Value")]
    public sealed class SelectionControl : UserControl, ICrossfireUserControl, IDataGridViewEditingControl
    {
        #region Private Fields

        private System.Type _objectType;
        private IClientComponent _component;
        private System.Type _BoundSelectionType;
        private List<string> _validProperties;
        private bool _dontDisplayReadOnlyProperties;
        private bool _propPickerSettable;
        private List<Type> _typePickerList;
        private System.Windows.Forms.ToolTip _formToolTip;
        private System.Windows.Forms.HelpProvider _formHelpProvider;
        private bool _multiSelect;
        private bool _readOnly;
        private bool _disableNewOption;
        private IDataServiceObject _dataObject;
        private object _value;
        private IDataServiceObject _valueDSO;
        private bool _controlChanged;
        private bool _enableExistingItems;
        private bool _enableFreeItems;
        private string _whereClause;
        private string _groupWhereClause;
        private bool _enableCancel;
        private bool _enableNewButton;
        private bool _groupsShown;
        private bool _enableGroupButton;
        private System.Windows.Forms.ErrorProvider _formErrorProvider;
        private bool _globalOnlyOverride;
        private bool _localOnly;
        private bool _noFilter;
        private bool _enableContextMenus;
        private object _validityAttribute;
        private string _tag;
        private SelectionControlForm _selectionControlForm;
        private DialogResult _selectionControlFormResult;
        private DataGridView _dataGridView;
        private bool _valueChanged;
        private int _rowIndex;
        private string _objectTypeText = "";
        private List<System.Windows.Forms.ListViewItem> _selectedList = new List<System.Windows.Forms.ListViewItem>();
        private bool _objectsShown = true;
        private bool _enableToolbar = true;
        private List<SelectionColumn> _listViewTitles = new List<SelectionColumn>();
        private object[] _collectionArgs = new object[0];
        private object[] _groupCollectionArgs = new object[0];
        private SelectionControlType _dialogType = SelectionControlType.SelectionControl;
        private string _outOfRangeErrorText = "";
        private string _invalidValueText = "";
        private bool _enableObjectButton = true;
        private int _objectCountThreshold = -1;

        #endregion

        #region Ctor

        public SelectionControl(string ObjectTypeText)
            : base()
        {
            EnabledChanged += new System.EventHandler(SelectionControl_EnabledChanged);
            this.ObjectTypeText = ObjectTypeText;
            SetupSelectionControl();
            SetupContextMenu();
        }

        void SelectionControl_EnabledChanged(object sender, EventArgs e)
        {
            SelectedText.Enabled = Enabled;
            Browse.Enabled = Enabled;
            ActionButton.Enabled = Enabled;
        }

        public SelectionControl()
            : base()
        {
            EnabledChanged += new System.EventHandler(SelectionControl_EnabledChanged);
            SetupSelectionControl();
            SetupContextMenu();
        }

        #endregion

        #region Private Functions

        private void SetupSelectionControl()
        {
            _globalOnlyOverride = false;
            InitializeComponent();
            this.BackColorChanged += new EventHandler(OnBackColorChanged);
            this.ForeColorChanged += new EventHandler(OnForeColorChanged);
            SelectedItemText.KeyUp += new System.Windows.Forms.KeyEventHandler(SelectedItemText_KeyUp);
            SelectedItemText.GotFocus += new System.EventHandler(OnChildGotFocus);
            SelectedItemText.Leave += new System.EventHandler(SelectedItemText_Leave);
            Browse.Enter += new EventHandler(Browse_Enter);
            Browse.GotFocus += new System.EventHandler(OnChildGotFocus);
            Browse.Leave += new System.EventHandler(Browse_Leave);
            Browse.TabKeyPressed += new Button.OnTabKeyPressedEventHandler(Browse_TabKeyPressed);
            Browse.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(Browse_PreviewKeyDown);
            this.EnabledChanged += new System.EventHandler(SelectionControl_EnabledChanged);

            this.MaximumSize = new System.Drawing.Size(0, 0);
            this.MinimumSize = new System.Drawing.Size(0, 0);

            openFileDialog1.RestoreDirectory = true;
            saveFileDialog1.RestoreDirectory = true;

            Layout += OnLayout;

            System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
            toolTip.SetToolTip(ActionButton, "Actions");
        }

        void OnChildGotFocus(object sender, EventArgs e)
        {
            this.OnGotFocus(e);
        }

        private void Browse_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Control parentControl = (sender as Control).Parent.Parent;
                if (parentControl != null)
                {
                    if (parentControl.Parent is DataGridView)
                    {
                        Browse_Click_1(sender, new EventArgs());
                    }
                }
            }
        }

        private bool _selectedItemTextLeave = false;
        private void Browse_Enter(object sender, EventArgs e)
        {
            if (_selectedItemTextLeave)
            {
                _browseEnter = true;
            }
            _selectedItemTextLeave = false;
        }

        private void Browse_Leave(object sender, EventArgs e)
        {
            _browseEnter = false;
        }

        private void SelectedItemText_Leave(object sender, System.EventArgs e)
        {
            _selectedItemTextLeave = true;
        }

        private bool _browseEnter = false;
        private void Browse_TabKeyPressed(object sender, EventArgs e)
        {
            if (!_browseEnter)
            {
                if (this.TabKeyPressed != null)
                {
                    this.TabKeyPressed(sender, e);
                }
            }
        }

        #endregion

        #region Public Properties

        public bool ObjectsEnabled
        {
            get { return ObjectsShown; }
            set { ObjectsShown = value; }
        }

        public bool GroupsEnabled
        {
            get { return GroupsShown; }
            set { GroupsShown = value; }
        }

        public bool EnableGroupToolbar
        {
            get { return EnableToolbar; }
            set { EnableToolbar = value; }
        }

        public IClientComponent ClientComp
        {
            get { return _component; }
            set { _component = value; }
        }

        [Description("The type of the SelectionControl when displaying objects or properties. Enter FullName IE LanneDex.Objects.xxx")]
        [Category("Misc")]
        [Browsable(true)]
        [DefaultValue("")]
        [Bindable(true)]
        public string ObjectTypeText
        {
            get
            {
                if (DesignMode)
                {
                    return _objectTypeText;
                }

                if (_objectType != null)
                {
                    return _objectType.FullName;
                }
                return "";
            }

            set
            {
                if (!DesignMode)
                {
                    _objectType = TypeManager.Instance[value];
                }
                else
                {
                    _objectTypeText = value;
                }
            }
        }

        [Description("The type of the SelectionControl when the selectioncontrol is displaying objects or properties.")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Type ObjectType
        {
            get { return _objectType; }
            set
            {
                _objectType = value;
                _component = ClientComponentsManager.GetComponent(_objectType);
            }
        }

        [Description("The type of the bound selection control value")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Type BoundSelectionType
        {
            get { return _BoundSelectionType; }
            set { _BoundSelectionType = value; }
        }

        [Description("The list of properties to display")]
        [Category("Data")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> ValidProperties
        {
            get { return _validProperties; }
            set { _validProperties = value; }
        }


        public IEnumerable<IDataServiceObject> StaticDisplayList { get; set; }

        public InStatementInfo Info { get; set; }

        [Description("The array of properties to display")]
        [Category("Data")]
        [Browsable(true)]
        [Bindable(true)]
        [DefaultValue((string)null)]
        public string[] ValidPropertyList
        {
            get
            {
                if (_validProperties == null || _validProperties.Count == 0)
                {
                    if (_validProperties == null)
                    {
                        _validProperties = new List<string>();
                    }
                    if (ObjectType != null)
                    {
                        foreach (PropertyDescriptor propertyDescriptor in TypeDescriptor.GetProperties(ObjectType))
                        {
                            _validProperties.Add(propertyDescriptor.Name);
                        }
                    }
                }

                string[] result = new string[_validProperties.Count];
                var index = 0;
                foreach (string propertyString in _validProperties)
                {
                    result[index++] = propertyString;
                }
                return result;
            }
            set
            {
                if (value == null)
                {
                    _validProperties = null;
                    return;
                }
                if (_validProperties == null)
                {
                    _validProperties = new List<string>();
                }
                _validProperties.Clear();
                foreach (string propertyString in value)
                {
                    _validProperties.Add(propertyString);
                }
            }
        }

        /// <summary>
        /// This does not do anything.
        /// </summary>
        [Description("true if not displaying the read only properties - NOT Implemented")]
        [Category("Behavior")]
        [Browsable(true)]
        [Bindable(true)]
        [DefaultValue(false)]
        public bool DontDisplayReadOnlyProperties
        {
            get { return _dontDisplayReadOnlyProperties; }
            set { _dontDisplayReadOnlyProperties = value; }
        }

        [Description("true if to only select settable properties")]
        [Category("Behavior")]
        [Browsable(true)]
        [Bindable(true)]
        [DefaultValue(false)]
        public bool PropPickerSettable
        {
            get { return _propPickerSettable; }
            set { _propPickerSettable = value; }
        }

        [Description("The list of types to be displayed in a type picker")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Type> TypePickerTypeList
        {
            get
            {
                if (!DesignMode)
                {
                    if (_typePickerList == null || _typePickerList.Count == 0)
                    {
                        _typePickerList = new List<Type>();
                        IEnumerable<Type> types = TypeManager.Instance.FindTypesByInterface(typeof(IDataServiceObject));

                        foreach (Type t in types)
                        {
                            if (DataUtilities.IsUserSelectable(t))
                            {
                                _typePickerList.Add(t);
                            }
                        }
                    }
                    return _typePickerList;
                }
                return null;
            }
            set { _typePickerList = value; }
        }

        [Description("This is the tool tip object for the parent form")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Windows.Forms.ToolTip FormToolTip
        {
            get { return _formToolTip; }
            set
            {
                _formToolTip = value;
                if (_formToolTip != null)
                {
                    _formToolTip.ShowAlways = true;
                    string text = _formToolTip.GetToolTip(this);
                    if (text != null && _formToolTip != null) // -V3095
                    {
                        _formToolTip.SetToolTip(this, text);
                        _formToolTip.SetToolTip(SelectedItemText, text);
                        _formToolTip.SetToolTip(Browse, text);
                    }
                }
            }
        }

        [Description("This is the help provider used to display help")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Windows.Forms.HelpProvider FormHelpProvider
        {
            get { return _formHelpProvider; }
            set { _formHelpProvider = value; }
        }

        [Description("This is the list in the selection control form")]
        [Category("Behavior")]
        [DefaultValue(false)]
        public bool MultiSelect
        {
            get { return _multiSelect; }
            set { _multiSelect = value; }
        }

        [Browsable(false)]
        [CLSCompliant(false)]
        [Bindable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<System.Windows.Forms.ListViewItem> SelectedList
        {
            get { return _selectedList; }
        }

        [Description("This is the list of columns to display")]
        [Category("Layout")]
        public SelectionColumn[] SelectionColumns
        {
            get
            {
                if (ListViewTitles == null || ListViewTitles.Count == 0)
                {
                    return null;
                }
                else
                {
                    SelectionColumn[] result = new SelectionColumn[ListViewTitles.Count];
                    for (int i = 0; i < ListViewTitles.Count; ++i)
                    {
                        result[i] = ListViewTitles[i];
                    }
                    return result;
                }
            }
            set
            {
                if (_listViewTitles != null && value != null && value.GetLength(0) > 0)
                {
                    foreach (SelectionColumn sc in value)
                    {
                        ListViewTitles.Add(sc);
                    }
                }
            }
        }

        [Bindable(true)]
        public override string Text
        {
            get
            {
                return SelectedText.Text;
            }
            set
            {
                SelectedText.Text = value;
                if (FormToolTip != null) // -V3022 It is a wrapper property only.
                {
                    FormToolTip.SetToolTip(SelectedText, value); // -V3095
                }
            }
        }

        [Description("true to disable the ... button")]
        [Category("Misc")]
        [Bindable(true)]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                if (value)
                {
                    Browse.Enabled = false;
                }
                else
                {
                    Browse.Enabled = true;
                }
                SetupContextMenu();
            }
        }

        [Description("true to disable the NEW option on the action button")]
        [Category("Misc")]
        [Bindable(false)]
        public bool DisableNewOption
        {
            get { return _disableNewOption; }
            set
            {
                _disableNewOption = value;
                SetupContextMenu();
            }
        }

        [Browsable(false)]
        public DialogResult DialogResult
        {
            get
            {
                DialogResult result = DialogResult.Cancel;
                switch (_dialogType)
                {
                    case SelectionControlType.Browse:
                        result = DialogResult.OK;
                        break;
                    case SelectionControlType.Colors:
                        result = DialogResult.OK;
                        break;
                    case SelectionControlType.DriverSelection:
                        result = DialogResult.OK;
                        break;
                    case SelectionControlType.Font:
                        result = DialogResult.OK;
                        break;
                    case SelectionControlType.NoDialog:
                        result = DialogResult.OK;
                        break;
                    case SelectionControlType.ObjectTypeSelection:
                        result = _selectionControlFormResult;
                        break;
                    case SelectionControlType.PropertySelection:
                        result = _selectionControlFormResult;
                        break;
                    case SelectionControlType.Save:
                        result = DialogResult.OK;
                        break;
                    case SelectionControlType.SelectionControl:
                        result = _selectionControlFormResult;
                        break;
                    case SelectionControlType.WindowsUserSelection:
                        result = _selectionControlFormResult;
                        break;
                    case SelectionControlType.Open:
                    default:
                        break;
                }
                return result;
            }
        }

        [Description("This is the object which is bound to the control and will be used to save")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                _dataObject = value;
            }
        }

        [Description("true to show objects on initial Load")]
        [Category("SelectionForm")]
        [DefaultValue(true)]
        public bool ObjectsShown
        {
            get { return _objectsShown; }
            set { _objectsShown = value; }
        }

        [Description("true to enable the toolbar")]
        [Category("SelectionForm")]
        [DefaultValue(true)]
        public bool EnableToolbar
        {
            get { return _enableToolbar; }
            set
            {
                _enableToolbar = value;
            }
        }

        [Description("The value of the control(A listViewItem most times)")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            get
            {
                if (DesignMode)
                {
                    return new object();
                }

                if (_BoundSelectionType != null)
                {
                    if (_value != null && _BoundSelectionType == _value.GetType())
                    {
                        return _value;
                    }

                    if (_value != null)
                    {
                        if (_dialogType == SelectionControlType.ObjectTypeSelection ||
                            _dialogType == SelectionControlType.PropertySelection ||
                            _dialogType == SelectionControlType.SelectionControl)
                        {
                            object tagOrValue = _value;
                            if (_value is System.Windows.Forms.ListViewItem)
                            {
                                ListViewItem lv = _value as System.Windows.Forms.ListViewItem;
                                tagOrValue = lv.Tag;
                            }
                            ObjectKey ok = tagOrValue as ObjectKey;

                            if (_BoundSelectionType == typeof(System.Int32))
                            {
                                return Convert.ToInt32(ok.Values[0]);
                            }
                            else if (_BoundSelectionType == typeof(ObjectKey))
                            {
                                return tagOrValue;
                            }
                            else if (tagOrValue != null && tagOrValue.GetType() == _BoundSelectionType)
                            {
                                return tagOrValue;
                            }
                            else if (_BoundSelectionType == typeof(System.String))
                            {
                                switch (_dialogType)
                                {
                                    case SelectionControlType.ObjectTypeSelection:
                                        if (ok != null)
                                        {
                                            return ok.ClassType.FullName;
                                        }
                                        else if (_value is System.Type)
                                        {
                                            return (_value as System.Type).FullName;
                                        }
                                        else
                                        {
                                            return "";
                                        }
                                    case SelectionControlType.PropertySelection:
                                        return _value.ToString();
                                    case SelectionControlType.SelectionControl:
                                        return _value.ToString();
                                    default:
                                        if (tagOrValue != null)
                                        {
                                            return tagOrValue.ToString();
                                        }
                                        else
                                        {
                                            return "";
                                        }
                                }
                            }
                            else if (_BoundSelectionType != null)
                            {
                                if (ok != null)
                                {
                                    return ok.ClassType;
                                }
                                else if (tagOrValue is System.Type)
                                {
                                    return tagOrValue;
                                }
                                else
                                {
                                    return null;
                                }
                            }
                            else
                            {
                                return System.Convert.ChangeType(tagOrValue, _BoundSelectionType, System.Windows.Forms.Application.CurrentCulture);
                            }
                        }
                    }
                    return _value;
                }
                else
                {
                    if (_value != null && !(_value is ListViewItem))
                    {
                        if (_dialogType == SelectionControlType.ObjectTypeSelection ||
                            _dialogType == SelectionControlType.PropertySelection ||
                            _dialogType == SelectionControlType.SelectionControl)
                        {
                            ListViewItem sc = new ListViewItem();
                            sc.Tag = _value;
                            sc.Text = _value.ToString();
                            return sc;
                        }
                    }
                    return _value;
                }
            }

            set
            {
                _value = value;
                if (_BoundSelectionType == null && value != null)
                {
                    _BoundSelectionType = value.GetType();
                }
                ObjectKey ok = value as ObjectKey;
                
                if (ok != null)
                {
                    if (ok.ClassType != typeof(Group) ||
                       _dialogType != SelectionControlType.SelectionControl ||
                       (ok.ClassType == typeof(Group) && EnableGroupButton == false))
                    {
                        ObjectType = ok.ClassType;
                    }
                    else
                    {

                        Group grp = ClientServerConnection.Instance.FindObject(ok) as LanneDex.CrossFire.Common.Objects.Group;

                        if (grp != null)
                        {
                            ObjectType = grp.GroupType;
                            EnableGroupButton = true;
                        }
                        else
                        {
                            ObjectType = ok.ClassType;
                        }
                    }
                }

                Type t = value as Type;
                if (t != null)
                {
                    ObjectType = t;
                }
                if (value != null)
                {
                    switch (_dialogType)
                    {
                        case SelectionControlType.Open:
                            SelectedItemText.Text = value.ToString();
                            break;
                        case SelectionControlType.Save:
                            SelectedItemText.Text = value.ToString();
                            break;
                        case SelectionControlType.Font:
                            if (value != null && Value.ToString().Length > 0)
                            {
                                SelectedItemText.Text = (value as System.Drawing.Font).Name + "(" + fontDialog1.Font.Size.ToString(Application.CurrentCulture) + ")";
                            }
                            else
                            {
                                SelectedItemText.Text = "";
                            }
                            break;
                        case SelectionControlType.Colors:
                            if (value != null)
                            {
                                Color v;
                                if (value is System.String)
                                {
                                    if (value.ToString().Length > 0)
                                    {
                                        v = Color.FromName(value.ToString());
                                    }
                                    else
                                    {
                                        SelectedItemText.Text = "";
                                        break;
                                    }
                                }
                                else
                                {
                                    v = (System.Drawing.Color)value;
                                }

                                if (!v.IsKnownColor)
                                {
                                    SelectedItemText.Text = v.ToString();
                                }
                                else
                                {
                                    SelectedItemText.Text = v.ToKnownColor().ToString();
                                }
                            }
                            else
                            {
                                SelectedItemText.Text = "";
                            }
                            break;

                        case SelectionControlType.Browse:
                            SelectedItemText.Text = (string)_value;
                            break;
                        case SelectionControlType.PropertySelection:
                            if (value is string)
                            {
                                SelectedItemText.Text = value.ToString();
                            }
                            else
                            {
                                SelectedItemText.Text = "";
                            }
                            break;
                        case SelectionControlType.DriverSelection:
                            SelectedItemText.Text = value.ToString();
                            break;
                        case SelectionControlType.ObjectTypeSelection:
                            {
                                if (ok != null)
                                {
                                    SelectedItemText.Text = LanneDex.CrossFire.Common.Core.CoreUtilities.GetTranslatedNameFromType(ok.ClassType);
                                }
                                else if (t != null)
                                {
                                    SelectedItemText.Text = LanneDex.CrossFire.Common.Core.CoreUtilities.GetTranslatedNameFromType(t);
                                }
                                else
                                {
                                    ListViewItem li = value as ListViewItem;
                                    if (li != null)
                                    {
                                        SelectedItemText.Text = li.Text;
                                    }
                                    else
                                    {
                                        SelectedItemText.Text = value.ToString();
                                    }
                                }
                            }
                            break;
                        case SelectionControlType.SelectionControl:
                            if (IsObjectKeyValid(ok))
                            {
                                try
                                {
                          
                                    if (_valueDSO == null)
                                    {
                                        _valueDSO = ClientServerConnection.Instance.FindObject(ok, false) as IDataServiceObject;
                                    }
                                    else
                                    {
                                        if (_valueDSO != null && !_valueDSO.ObjectKey.Equals(ok))
                                        {
                                            _valueDSO = ClientServerConnection.Instance.FindObject(ok, false) as IDataServiceObject;
                                        }
                                    }
                                    SelectedItemText.Text = Utility.GetObjectName(_valueDSO);

                                    if (_component != null)
                                    {
                                        _component.DataObjectKeys.Clear();
                                        _component.DataObjectKeys.Add(ok);
                                    }
                                    else
                                    {
                                        if (_component == null && _objectType == ok.ClassType && _valueDSO != null)
                                        {
                                            _component = ClientComponentsManager.GetComponent(_valueDSO.ObjectKey.TypeFullName);
                                            if (_component != null)
                                            {
                                                _component.DataObjectKeys.Clear();
                                                _component.DataObjectKeys.Add(_valueDSO.ObjectKey);
                                            }
                                        }
                                    }
                                }
                                catch (System.Runtime.Remoting.RemotingException)
                                {
                                    throw;
                                }
                                catch (ArgumentException ae)
                                {
                                    Debug.WriteLine(ae.ToString());
                                }
                                catch (DataServiceException dse)
                                {
                                    Debug.WriteLine(dse.ToString());
                                }
                            }
                            else
                            {
                                SelectedItemText.Text = "";
                            }
                            SetupContextMenu();
                            break;
                        case SelectionControlType.WindowsUserSelection:
                            SelectedItemText.Text = value.ToString();
                            break;
                        case SelectionControlType.NoDialog:
                            SelectedItemText.Text = value.ToString();
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        [Description("true if the control has changed content")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ControlChanged
        {
            get { return _controlChanged; }
            set { _controlChanged = value; }
        }

        [Description("Selection form Column title/width Definitions")]
        [Category("SelectionForm")]
        [CLSCompliant(false)]
        [Browsable(false)]
        public IList<SelectionColumn> ListViewTitles
        {
            get { return _listViewTitles; }
        }

        [Description("The number of items selected")]
        [Category("Misc")]
        [Browsable(false)]
        public int SelectedCount
        {
            get
            {
                if (_dialogType == SelectionControlType.SelectionControl)
                {
                    return SelectedList.Count;
                }
                else if (_dialogType == SelectionControlType.DriverSelection ||
                 _dialogType == SelectionControlType.ObjectTypeSelection ||
                 _dialogType == SelectionControlType.PropertySelection ||
                 _dialogType == SelectionControlType.WindowsUserSelection)
                {
                    return SelectedList.Count;
                }
                return 0;
            }
        }

        [Description("The selected list item")]
        [Category("Misc")]
        [Browsable(false)]
        public System.Windows.Forms.ListViewItem this[int i]
        {
            get
            {
                if (_dialogType == SelectionControlType.SelectionControl)
                {
                    if (SelectedCount > 0)
                    {
                        return SelectedList[i];
                    }
                    return null;
                }
                else if (_dialogType == SelectionControlType.DriverSelection ||
                    _dialogType == SelectionControlType.PropertySelection ||
                    _dialogType == SelectionControlType.ObjectTypeSelection ||
                    _dialogType == SelectionControlType.WindowsUserSelection)
                {
                    if (SelectedCount == 0)
                    {
                        ListViewItem sc = new ListViewItem();
                        sc.Tag = _value;
                        sc.Text = SelectedItemText.Text;
                        return sc;
                    }
                    else
                    {
                        return SelectedList[i];
                    }
                }
                return null;
            }
        }

        [Description("TODO:Enabling this field will include existing items in the list")]
        [Category("SelectionForm")]
        [Browsable(false)]
        [Bindable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableExistingItems
        {
            get { return _enableExistingItems; }
            set { _enableExistingItems = value; }
        }

        [Description("TODO: Enabling this field will include free items in the list")]
        [Category("SelectionForm")]
        [Browsable(false)]
        [Bindable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        public bool EnableFreeItems
        {
            get { return _enableFreeItems; }
            set { _enableFreeItems = value; }
        }

        [Description("array of arguments which will be passed to the collection manager")]
        [Category("Misc")]
        [Browsable(false)]
        public void SetCollectionArgs(object[] o)
        {
            _collectionArgs = o;
        }

        [Description("array of arguments which will be passed to the collection manager")]
        [Category("Misc")]
        [Browsable(false)]
        public object[] GetCollectionArgs()
        {
            return _collectionArgs;
        }

        [Description("Where clause for the collection filter")]
        [Category("Data")]
        [DefaultValue((string)null)]
        public string WhereClause
        {
            get { return _whereClause; }
            set { _whereClause = value; }
        }

        [Description("array of arguments which will be passed to the collection manager when selecting Groups")]
        [Category("Misc")]
        [Browsable(false)]
        public void SetGroupCollectionArgs(object[] o)
        {
            _groupCollectionArgs = o;
        }

        [Description("array of arguments which will be passed to the collection manager when selecting Groups")]
        [Category("Misc")]
        [Browsable(false)]
        public object[] GetGroupCollectionArgs()
        {
            return _groupCollectionArgs;
        }

        [Description("Where clause for the Group collection filter")]
        [Category("Data")]
        [DefaultValue("")]
        public string GroupWhereClause
        {
            get { return _groupWhereClause; }
            set
            {
                if (value == null)
                {
                    _groupWhereClause = string.Empty;
                }
                else
                {
                    _groupWhereClause = value;
                }
            }
        }

        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("Dialog type for the control")]
        [Category("Appearance")]
        [DefaultValue(SelectionControlType.SelectionControl)]
        public SelectionControlType DialogType
        {
            get { return _dialogType; }
            set
            {
                _dialogType = value;
                ActionButton.Visible = (_dialogType == SelectionControlType.SelectionControl);
            }
        }

        [Description("This is the string which will be displayed in the error provider in the case of an out of range error")]
        [Category("Focus")]
        [DefaultValue("")]
        [Localizable(true)]
        public string OutOfRangeErrorText
        {
            get { return _outOfRangeErrorText; }
            set { _outOfRangeErrorText = value; }
        }

        [Description("The text to place in the errorprovider in the case of invalid input")]
        [Category("Focus")]
        [DefaultValue("")]
        [Localizable(true)]
        public string InvalidValueText
        {
            get { return _invalidValueText; }
            set { _invalidValueText = value; }
        }

        [Description("Set to true to enable validation to toggle the cancel property.")]
        [Category("SelectionForm")]
        [DefaultValue(false)]
        public bool EnableCancel
        {
            get { return _enableCancel; }
            set { _enableCancel = value; }
        }

        [Description("true to enable the new button")]
        [Category("SelectionForm")]
        [DefaultValue(false)]
        [Browsable(true), Bindable(true)]
        public bool EnableNewButton
        {
            get { return _enableNewButton; }
            set { _enableNewButton = value; }
        }

        [Description("true to show Groups on initial Load")]
        [Category("Misc")]
        [DefaultValue(false)]
        public bool GroupsShown
        {
            get { return _groupsShown; }
            set { _groupsShown = value; }
        }

        [Description("true to enable display of the group button")]
        [Category("Misc")]
        [DefaultValue(false)]
        [Browsable(true), Bindable(true)]
        public bool EnableGroupButton
        {
            get { return _enableGroupButton; }
            set { _enableGroupButton = value; }
        }

        [Description("true to enable display of the objects button")]
        [Category("Misc")]
        [DefaultValue(true)]
        [Browsable(true), Bindable(true)]
        public bool EnableObjectsButton
        {
            get { return _enableObjectButton; }
            set { _enableObjectButton = value; }
        }

        [Description("This is the error provider object for the parent form")]
        [Category("Misc")]
        [Browsable(false)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Windows.Forms.ErrorProvider FormErrorProvider
        {
            get { return _formErrorProvider; }
            set { _formErrorProvider = value; }
        }

        public delegate void OnLocalValidationEventHandler(object sender, System.ComponentModel.CancelEventArgs e);

        [Description("Validating Event delegate")]
        public event OnLocalValidationEventHandler OnLocalValidation;

        public delegate void OnTabKeyPressedEventHandler(object sender, EventArgs e);
        [Description("Tab key pressed Event delegate")]
        public event OnTabKeyPressedEventHandler TabKeyPressed;

        [Browsable(false)]
        public Component Dialog
        {
            get
            {
                switch (_dialogType)
                {
                    case SelectionControlType.Open:
                        return openFileDialog1;
                    case SelectionControlType.Save:
                        return saveFileDialog1;
                    case SelectionControlType.Font:
                        return fontDialog1;
                    case SelectionControlType.Colors:
                        return _colorDialog1;
                    case SelectionControlType.Browse:
                        return folderBrowserDialog1;
                    case SelectionControlType.SelectionControl:
                        return this;
                    case SelectionControlType.ObjectTypeSelection:
                        return this;
                    case SelectionControlType.PropertySelection:
                        return this;
                    case SelectionControlType.WindowsUserSelection:
                        return this;
                    case SelectionControlType.NoDialog:
                        return this;
                    default:
                        return this;
                }
            }
        }

        [Description("This event handler will be called when the OK button is pressed by the user of this selection control.")]
        public event System.EventHandler AcceptHandler;
        [Description("This event handler will be called when the selection is canceled by the user of this selection control.")]
        public event System.EventHandler CancelHandler;

        [Description("The textbox control on the selection control")]
        [Category("Misc")]
        [Browsable(false)]
        public System.Windows.Forms.TextBox SelectedText
        {
            get { return SelectedItemText; }
        }

        [Description("True to enable the context menus on the selection control")]
        [Browsable(true)]
        [Category("SelectionForm")]
        [DefaultValue(false)]
        public bool EnableContextMenus
        {
            get { return _enableContextMenus; }
            set { _enableContextMenus = value; }
        }

        [Description("This is the event signature for the event which is fired when the user presses the ... button.")]
        public delegate bool SelectionControlPressed();

        [Description("This is the event which is fired when the user presses the ... button.")]
        public event SelectionControlPressed SelectionPressedHandler;

        [Description("This is the event signature for when the value in the Selection Text Box Value changes.")]
        public delegate void ValueChangedDelegate();

        [Description("This is the event which is fired when the value in the Selection Text Box Value changes.")]
        public event ValueChangedDelegate OnValueChanged;

        [Description("Whether showing global only object")]
        [Category("Misc")]
        [Browsable(false)]
        public bool GlobalOnlyOverride
        {
            get { return _globalOnlyOverride; }
            set { _globalOnlyOverride = value; }
        }

        [Category("Behavior")]
        [DefaultValue(false)]
        public bool LocalOnly
        {
            get { return _localOnly; }
            set { _localOnly = value; }
        }

        [Category("Behavior")]
        [DefaultValue(false)]
        public bool NoFilter
        {
            get { return _noFilter; }
            set { _noFilter = value; }
        }

        [DefaultValue(-1)]
        public int ObjectCountThreshold
        {
            get
            {
                if (_objectCountThreshold < 0)
                {
                    _objectCountThreshold = SystemVariables.GetSystemVariableInt("UISettings", "ObjectSelectionThreshold", 2500);
                }

                return _objectCountThreshold;
            }
            set
            {
                _objectCountThreshold = value;
            }
        }

        #endregion

        #region Public methods

        #region ICrossfireUserControl implementation

        bool ICrossfireUserControl.Saving()
        {
            return Saving();
        }

        public bool Saving()
        {
            /// Update DataObject
            if (Enabled && DataObject != null && _tag != null && _tag.Length > 0 && _controlChanged)
            {
                if (DialogType == SelectionControlType.SelectionControl)
                {
                    if (SelectedCount == 1)
                    {
                        if (DataObject.Property.Contains(_tag))
                        {
                            if (DataObject.Property[_tag] is int)
                            {
                                DataObject.Property[_tag] = (int)(SelectedList[0].Tag as ObjectKey).Values[0];
                            }
                            else
                            {
                                DataObject.Property[_tag] = SelectedList[0].Tag as ObjectKey;
                            }
                        }
                        else
                        {
                            DataObject.Property[_tag] = new ObjectKey(_objectType, new object[] { 0 });
                        }
                    }
                    else
                    {
                        DataObject.Property[_tag] = new ObjectKey(_objectType, new object[] { 0 });
                    }
                }
                else
                {
                    if (DialogType == SelectionControlType.ObjectTypeSelection)
                    {
                        if (SelectedCount == 0)
                        {
                            DataObject.Property[_tag] = "";
                        }
                        else
                        {
                            if (DataObject.Property[_tag] is System.String)
                            {
                                DataObject.Property[_tag] = (this[0].Tag as ObjectKey).ClassType.FullName;
                            }
                            else if(DataObject.Property[_tag,true] != null)
                            {
                                if (DataObject.Property[_tag, true] == typeof(ObjectKey))
                                {
                                    DataObject.Property[_tag] = new ObjectKey((this[0].Tag as ObjectKey).ClassType, 0);
                                }
                                else
                                {
                                    DataObject.Property[_tag] = (this[0].Tag as ObjectKey).ClassType;
                                }
                            }
                        }
                    }
                    else
                    {
                        DataObject.Property[_tag] = SelectedItemText.Text;
                    }
                }
            }
            _controlChanged = false;
            return true;
        }

        void ICrossfireUserControl.Initialized()
        {
            Initialized();
        }

        public void Initialized()
        {
            LookupAttributes();
            if (_formErrorProvider != null)
            {
                _formErrorProvider.SetError(this, "");
            }
            _controlChanged = false;
        }

        void ICrossfireUserControl.Cancel()
        {
            Cancel();
        }

        public void Cancel()
        {
            _enableCancel = false;
            if (_formErrorProvider != null)
            {
                _formErrorProvider.SetError(this, "");
            }
        }

        [Browsable(false)]
        bool ICrossfireUserControl.IsChanged
        {
            get { return ControlChanged; }
        }

        void ICrossfireUserControl.Reset()
        {
            Reset();
        }

        public void Reset()
        {
            Initialized();
        }

        #endregion

        #region IDataGridViewEditingControl implementation

        [DefaultValue("")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditingControlFormattedValue
        {
            get { return SelectedText.Text; }
            set
            {
                string text = value as string;
                if (text != null)
                {
                    SelectedText.Text = text;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Windows.Forms.DataGridView EditingControlDataGridView
        {
            get { return _dataGridView as DataGridView; }
            set { _dataGridView = (DataGridView)value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EditingControlValueChanged
        {
            get { return _valueChanged; }
            set { _valueChanged = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int EditingControlRowIndex
        {
            get { return _rowIndex; }
            set { _rowIndex = value; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue as object;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            if (dataGridViewCellStyle != null)
            {
                SelectedText.Font = dataGridViewCellStyle.Font;
                SelectedText.ForeColor = dataGridViewCellStyle.ForeColor;
                SelectedText.BackColor = dataGridViewCellStyle.BackColor;
                SelectedText.Width = this.Width - Browse.Width;
            }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursor; }
        }

        public bool EditingControlWantsInputKey(System.Windows.Forms.Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Right:
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        #endregion

        #endregion

        public void MyFormattedTrace(System.Diagnostics.TraceLevel level, string format, params object[] args)
        {
            bool trace = false;
            switch (level)
            {
                case System.Diagnostics.TraceLevel.Info:
                    trace = _traceSwitch.TraceInfo;
                    break;
                case System.Diagnostics.TraceLevel.Warning:
                    trace = _traceSwitch.TraceWarning;
                    break;
                case System.Diagnostics.TraceLevel.Error:
                    trace = _traceSwitch.TraceError;
                    break;
                case System.Diagnostics.TraceLevel.Verbose:
                    trace = _traceSwitch.TraceVerbose;
                    break;
                default:
                    break;
            }
            if (trace)
            {
                string param = string.Format(System.Windows.Forms.Application.CurrentCulture, format, args);
                System.Diagnostics.Trace.WriteLine(param);
            }
        }

        public void MyTrace(System.Diagnostics.TraceLevel level, params object[] source)
        {
            bool trace = false;
            switch (level)
            {
                case System.Diagnostics.TraceLevel.Info:
                    trace = _traceSwitch.TraceInfo;
                    break;
                case System.Diagnostics.TraceLevel.Warning:
                    trace = _traceSwitch.TraceWarning;
                    break;
                case System.Diagnostics.TraceLevel.Error:
                    trace = _traceSwitch.TraceError;
                    break;
                case System.Diagnostics.TraceLevel.Verbose:
                    trace = _traceSwitch.TraceVerbose;
                    break;
                default:
                    break;
            }
            if (trace)
            {
                System.Text.StringBuilder param = new System.Text.StringBuilder();
                foreach (object s in source)
                {
                    param.Append(s.ToString());
                }
                System.Diagnostics.Trace.WriteLine(param.ToString());
            }
        }

        private static System.Diagnostics.TraceSwitch _traceSwitch =
            new System.Diagnostics.TraceSwitch("SelectionControl", "SelectionControl Trace Switch");

        public void ResetSelectionControlForm()
        {
            if (_selectionControlForm != null)
            {
                _selectionControlForm.Dispose();
            }
            _selectionControlForm = new SelectionControlForm(this);
            if (_formHelpProvider == null)
            {
                for (Control parent = Parent; parent != null; parent = parent.Parent)
                {
                    IClientComponentControlBuilder component = parent as IClientComponentControlBuilder;
                    if (component != null)
                    {
                        _formErrorProvider = component.ComponentErrorProvider;
                        _formHelpProvider = component.ComponentHelpProvider;
                        _formToolTip = component.ComponentToolTip;
                        break;
                    }
                }
            }

            if (_formHelpProvider != null)
            {
                foreach (Control control in _selectionControlForm.Controls)
                {
                    _formHelpProvider.SetHelpKeyword(control, _formHelpProvider.GetHelpKeyword(this));
                    _formHelpProvider.SetHelpNavigator(control, HelpNavigator.Topic);
                    _formHelpProvider.SetShowHelp(control, true);
                }
            }
            _selectionControlForm.ImeMode = ImeMode;
        }

        private void SelectedItemText_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            OnKeyUp(e);
            if(e.Handled)
            {
                return;
            }

            if (_readOnly == true)
            {
                return;
            }

            if (SelectedItemText.Text.Length == 0)
            {
                return;
            }

            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                if (SelectionPressedHandler != null)
                {
                    bool result = SelectionPressedHandler();
                    if (result == false)
                    {
                        return;
                    }
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                SelectedItemText.Text = "";
            }
            else if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                SelectedItemText.Text = "";
            }

            if (SelectedItemText.Text.Length == 0)
            {
                SelectedList.Clear();

                if (_dialogType == SelectionControlType.SelectionControl ||
                    _dialogType == SelectionControlType.ObjectTypeSelection)
                {
                    if (_value is System.Windows.Forms.ListViewItem)
                    {
                        System.Windows.Forms.ListViewItem li = _value as System.Windows.Forms.ListViewItem;
                        if (li.Tag is ObjectKey && DialogType == SelectionControlType.SelectionControl)
                        {
                            ObjectKey ok = li.Tag as ObjectKey;
                            li.Tag = new ObjectKey(ok.ClassType, 0);
                        }
                        else
                        {
                            li.Tag = null;
                        }
                    }
                    else if (_value is ObjectKey)
                    {
                        ObjectKey ok = _value as ObjectKey;
                        _value = new ObjectKey(ok.ClassType, 0);
                    }
                    else if (_value is System.Type)
                    {
                        _value = null;
                    }
                    else
                    {
                        Value = "";
                    }

                }
                else
                {
                    Value = "";
                }

                if (AcceptHandler != null)
                {
                    AcceptHandler(sender, e);
                }
                _controlChanged = true;
            }
            SetupContextMenu();
        }

        private void LookupAttributes()
        {
            if (_outOfRangeErrorText == null || _outOfRangeErrorText.Length == 0)
            {
                _outOfRangeErrorText = LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.ControlInvalidRange;
            }

            if (_invalidValueText == null || _invalidValueText.Length == 0)
            {
                _invalidValueText = LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.ControlInvalidValue;
            }

            System.Windows.Forms.BindingSource bSource = null;
            if (DataBindings.Count != 0)
            {
                bSource = DataBindings[0].DataSource as System.Windows.Forms.BindingSource;
            }
            else
            {
                System.Diagnostics.Trace.WriteLineIf(_traceSwitch.TraceInfo, "There are no bindings for Selection Control");
            }

            if (bSource != null && bSource.Count != 0)
            {
                _tag = DataBindings[0].BindingMemberInfo.BindingField;
                if (_BoundSelectionType == null)
                {
                    _BoundSelectionType = DataObject.Property[_tag, true];
                }

                try
                {
                    if (_dialogType == SelectionControlType.PropertySelection)
                    {
                        if (DataObject.Property[_tag] != null)
                        {
                            SelectedItemText.Text = DataObject.Property[_tag].ToString();
                        }
                        else
                        {
                            SelectedItemText.Text = "";
                        }
                        return;
                    }
                    else if (_dialogType == SelectionControlType.SelectionControl)
                    {
                        LanneDex.CrossFire.Common.Core.ObjectKey ok = DataObject.Property[_tag] as ObjectKey;
                        if (ok == null)
                        {
                            if (DataObject.Property[_tag] is System.Int32 &&
                                _objectType != null)
                            {
                                ok = new ObjectKey(_objectType, (int)DataObject.Property[_tag]);
                            }
                            else
                            {
                                MyTrace(System.Diagnostics.TraceLevel.Error,
                                    "Selection control[", _tag, "] has null ObjectKey");
                                throw new ArgumentNullException("Property is not bound to an ObjectKey");
                            }
                        }

                        try
                        {
                            if (ok.Values.GetLength(0) > 0)
                            {
                                if (System.Convert.ToInt32(ok.Values[0]) != 0 || ok.Values.GetLength(0) > 1)
                                {
                                    if (_valueDSO == null)
                                    {
                                        _valueDSO = ClientServerConnection.Instance.FindObject(ok, false) as IDataServiceObject;
                                    }
                                    else
                                    {
                                        if (_valueDSO != null && !_valueDSO.ObjectKey.Equals(ok))
                                        {
                                            _valueDSO = ClientServerConnection.Instance.FindObject(ok, false) as IDataServiceObject;
                                        }
                                    }
                                    SelectedItemText.Text = Utility.GetObjectName(_valueDSO);
                                }
                            }

                            if (ok.Template && string.IsNullOrEmpty(WhereClause))
                            {
                                WhereClause = @"Template = 1";
                            }
                        }
                        catch (System.Runtime.Remoting.RemotingException)
                        {
                            throw;
                        }
                        catch (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException dse)
                        {
                            MyTrace(System.Diagnostics.TraceLevel.Error,
                                "Selection control[", _tag, "] Got a DataServiceException ", dse.ToString());
                            SelectedItemText.Text = "";
                        }

                        Value = ok;
                    }
                    else if (_dialogType == SelectionControlType.ObjectTypeSelection)
                    {
                        if (DataObject.Property[_tag] != null)
                        {
                            System.Type boundType = DataObject.Property[_tag, true];
                            if (boundType != null)
                            {
                                ListViewItem li = new ListViewItem();
                                if (DataObject.Property[_tag] != null && DataObject.Property[_tag].ToString() != "")
                                {
                                    string className = "";

                                    if (DataObject.Property[_tag] is System.Type)
                                    {
                                        className = (DataObject.Property[_tag] as System.Type).FullName;
                                        li.Tag = new ObjectKey(DataObject.Property[_tag] as System.Type, 0);
                                    }
                                    else if (DataObject.Property[_tag] is ObjectKey)
                                    {
                                        className = (DataObject.Property[_tag] as ObjectKey).ClassType.FullName;
                                        li.Tag = DataObject.Property[_tag];
                                    }
                                    else if (DataObject.Property[_tag] is string)
                                    {
                                        className = DataObject.Property[_tag].ToString();
                                        li.Tag = new ObjectKey(TypeManager.Instance[className], 0);
                                    }

                                    System.Type objectType = TypeManager.Instance[className];
                                    li.Text = LanneDex.CrossFire.Common.Core.CoreUtilities.GetTranslatedStringFromResourceId(objectType, objectType.Name);
                                }
                                else
                                {
                                    li.Text = "";
                                }
                                Value = li;
                            }
                        }
                    }
                    else
                    {
                        if (DataObject.Property[_tag] != null)
                        {
                            SelectedItemText.Text = DataObject.Property[_tag].ToString();
                        }
                        else
                        {
                            SelectedItemText.Text = "";
                        }
                    }
                }
                catch (MissingMemberException)
                {
                    SelectedItemText.Text = "";
                }
                catch (System.ArgumentException)
                {
                    SelectedItemText.Text = "";
                }

                System.Reflection.MemberInfo mi =
                    bSource.Current.GetType().GetMember(_tag,
                    System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.Static |
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase)[0];

                if (_tag != null)
                {
                    object[] attrs = mi.GetCustomAttributes(false);
                    foreach (object attr in attrs)
                    {
                        System.Type controlType = attr.GetType();
                        if (controlType == typeof(LanneDex.CrossFire.Common.Shared.ToolTipTextAttribute))
                        {
                            LanneDex.CrossFire.Common.Shared.ToolTipTextAttribute tipAttr =
                                attr as LanneDex.CrossFire.Common.Shared.ToolTipTextAttribute;
                            if (_formToolTip != null)
                            {
                                _formToolTip.SetToolTip(this, tipAttr.Text);
                                _formToolTip.SetToolTip(SelectedItemText, tipAttr.Text);
                                _formToolTip.SetToolTip(Browse, tipAttr.Text);
                            }
                        }
                        else if (controlType == typeof(LanneDex.CrossFire.Common.Shared.HelpProviderTextAttribute))
                        {
                            LanneDex.CrossFire.Common.Shared.HelpProviderTextAttribute helpAttr =
                                attr as LanneDex.CrossFire.Common.Shared.HelpProviderTextAttribute;

                            if (_formHelpProvider != null)
                            {
                                _formHelpProvider.SetHelpKeyword(this, helpAttr.Keyword);
                                _formHelpProvider.SetHelpNavigator(this, helpAttr.HelpNavigator);
                                _formHelpProvider.SetHelpString(this, helpAttr.HelpString);
                                _formHelpProvider.SetShowHelp(this, true);
                            }
                        }
                        else if (controlType == typeof(LanneDex.CrossFire.Common.Shared.EnableImeAttribute))
                        {
                            this.ImeMode = (attr as LanneDex.CrossFire.Common.Shared.EnableImeAttribute).Mode;
                        }
                        else if (controlType == typeof(LanneDex.CrossFire.Common.Shared.DisableImeAttribute))
                        {
                            this.ImeMode = System.Windows.Forms.ImeMode.Off;
                        }
                    }
                }
                DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.Never;
                DataBindings[0].ControlUpdateMode = ControlUpdateMode.Never;
            }
        }

        private void ActionButton_Click(object sender, EventArgs e)
        {
            if (!ActionButton.ContextMenuStrip.Visible)
            {
                ActionButton.ContextMenuStrip.Show(Cursor.Position);
            }
            else
            {
                ActionButton.ContextMenuStrip.Hide();
            }
        }

        private void SelectionControl_Validating(object sender, CancelEventArgs e)
        {
            if (_formErrorProvider != null)
            {
                _formErrorProvider.SetError(this, "");
            }

            if (OnLocalValidation != null)
            {
                MyTrace(System.Diagnostics.TraceLevel.Verbose,
                        "Calling OnLocalValidation for tag ", _tag);
                OnLocalValidation(sender, e);
                return;
            }

            if (_validityAttribute != null &&
                _validityAttribute.GetType() == typeof(LanneDex.CrossFire.Common.Shared.ControlIntegerRangeValidationAttribute))
            {
                LanneDex.CrossFire.Common.Shared.ControlIntegerRangeValidationAttribute range =
                    _validityAttribute as LanneDex.CrossFire.Common.Shared.ControlIntegerRangeValidationAttribute;

                //Validate the content
                long value;
                if (Int64.TryParse(this.Text, out value))
                {
                    if (value < range.Minimum || value > range.Maximum)
                    {
                        if (_enableCancel)
                        {
                            e.Cancel = true;
                        }
                        if (_formErrorProvider != null)
                        {
                            _formErrorProvider.SetError(this, _outOfRangeErrorText);
                        }
                    }
                }
                else
                {
                    if (_formErrorProvider != null)
                    {
                        _formErrorProvider.SetError(this, _invalidValueText);
                    }
                }
            }
        }

        private void Browse_Click_1(object sender, EventArgs e)
        {
            if (SelectionPressedHandler != null)
            {
                bool isPreAuthorized = SelectionPressedHandler();
                if (!isPreAuthorized)
                {
                    return;
                }
            }

            switch (_dialogType)
            {
                case SelectionControlType.Open:
                    if (openFileDialog1.InitialDirectory.Length == 0)
                    {
                        if (_value == null)
                        {
                            openFileDialog1.InitialDirectory = SelectedItemText.Text;
                        }
                        else
                        {
                            openFileDialog1.InitialDirectory = (string)_value;
                        }
                    }
                    if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        _controlChanged = true;
                        SelectedItemText.Text = openFileDialog1.FileName;
                        _value = openFileDialog1.FileName;
                        OnOKClick(this, new EventArgs());
                    }
                    else
                    {
                        OnCancel(this, new EventArgs());
                    }
                    break;
                case SelectionControlType.Save:
                    if (saveFileDialog1.InitialDirectory.Length == 0)
                    {
                        if (_value == null)
                        {
                            saveFileDialog1.InitialDirectory = SelectedItemText.Text;
                        }
                        else
                        {
                            saveFileDialog1.InitialDirectory = (string)_value;
                        }
                    }

                    if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        _controlChanged = true;
                        SelectedItemText.Text = saveFileDialog1.FileName;
                        _value = saveFileDialog1.FileName;
                        OnOKClick(this, new EventArgs());
                    }
                    else
                    {
                        OnCancel(this, new EventArgs());
                    }
                    break;
                case SelectionControlType.Font:
                    if (fontDialog1.Font == null)
                    {
                        if (_value == null)
                        {
                            fontDialog1.Font = new System.Drawing.Font(SelectedItemText.Text, 8);
                        }
                        else
                        {
                            fontDialog1.Font = _value as System.Drawing.Font;
                        }
                    }
                    if (fontDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        _controlChanged = true;
                        SelectedItemText.Text = fontDialog1.Font.Name + "(" + fontDialog1.Font.Size.ToString(System.Globalization.CultureInfo.CurrentCulture) + ")";
                        _value = fontDialog1.Font;
                        OnOKClick(this, new EventArgs());
                    }
                    else
                    {
                        OnCancel(this, new EventArgs());
                    }
                    break;
                case SelectionControlType.Colors:
                    if (_colorDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        _controlChanged = true;
                        if (_colorDialog1.Color.IsKnownColor)
                        {
                            SelectedItemText.Text = _colorDialog1.Color.ToKnownColor().ToString();
                        }
                        else
                        {
                            SelectedItemText.Text = _colorDialog1.Color.ToString();
                        }

                        _value = _colorDialog1.Color;
                        OnOKClick(this, new EventArgs());
                    }
                    else
                    {
                        OnCancel(this, new EventArgs());
                    }
                    break;
                case SelectionControlType.Browse:
                    if (folderBrowserDialog1.SelectedPath.Length == 0)
                    {
                        if (_value == null)
                        {
                            folderBrowserDialog1.SelectedPath = SelectedItemText.Text;
                        }
                        else
                        {
                            folderBrowserDialog1.SelectedPath = (string)_value;
                        }
                    }
                    if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        _controlChanged = true;
                        SelectedItemText.Text = folderBrowserDialog1.SelectedPath;
                        _value = folderBrowserDialog1.SelectedPath;
                        OnOKClick(this, new EventArgs());
                    }
                    else
                    {
                        OnCancel(this, new EventArgs());
                    }
                    break;
                case SelectionControlType.PropertySelection:
                    if (this.DataBindings.Count > 0)
                    {
                        System.Windows.Forms.BindingSource bSource =
                            DataBindings[0].DataSource as System.Windows.Forms.BindingSource;
                        System.Type type = bSource.DataSource as Type;
                        Value = new ObjectKey(type, 0);
                        DoSelectionControlForm();
                    }
                    else if (_objectType != null)
                    {
                        DoSelectionControlForm();
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLineIf(_traceSwitch.TraceError,
                            "Nothing bound to this control unable to show selection control");
                    }
                    break;
                case SelectionControlType.DriverSelection:
                    DoSelectionControlForm();
                    break;
                case SelectionControlType.ObjectTypeSelection:
                    DoSelectionControlForm();
                    break;
                case SelectionControlType.SelectionControl:
                    if (this.DataBindings.Count > 0 && DataObject != null)
                    {
                        Value = DataObject.Property[DataBindings[0].BindingMemberInfo.BindingField];
                        DoSelectionControlForm();
                    }
                    else if (Value != null)
                    {
                        DoSelectionControlForm();
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLineIf(_traceSwitch.TraceError,
                            "Nothing bound to this control unable to show selection control");
                    }
                    break;
                case SelectionControlType.WindowsUserSelection:
                    DoSelectionControlForm();
                    break;
                case SelectionControlType.NoDialog:
                    break;
                default:
                    break;

            }
        }

        [Description("Display a selection control with a list of object types")]
        public DialogResult DoSelectionControl()
        {
            DialogType = SelectionControlType.ObjectTypeSelection;
            ObjectsShown = false;
            EnableGroupButton = false;
            EnableToolbar = false;
            DoSelectionControlForm();
            return _selectionControlFormResult;
        }

        [Description("Display a selection control with objects of the type specified")]
        public DialogResult DoSelectionControl(System.Type t)
        {
            ObjectKey o = new ObjectKey(t, 0);

            DoSelectionControl(o);
            return _selectionControlFormResult;
        }

        public DialogResult DoSelectionControl(SelectionControlType dialogType)
        {
            DialogType = dialogType;
            LookupAttributes();
            DoSelectionControlForm();
            return _selectionControlFormResult;
        }

        [Description("Display a selection control with objects as specified")]
        public DialogResult DoSelectionControl(ObjectKey ok)
        {
            DialogType = SelectionControlType.SelectionControl;
            Value = ok;
            LookupAttributes();
            DoSelectionControlForm();
            return _selectionControlFormResult;
        }

        [Description("Display a selection control window")]
        private DialogResult DoSelectionControlForm()
        {

            if (_dialogType == SelectionControlType.SelectionControl)
            {
                ObjectSelectionControl osc = new ObjectSelectionControl();
                osc.HyjackedParent = Parent;
                osc.AllowMultiSelect = MultiSelect;
                osc.GlobalOnlyOverride = GlobalOnlyOverride;
                osc.LocalOnly = LocalOnly;
                osc.EnableToolbar = EnableToolbar;
                osc.NoFilter = NoFilter;
                osc.ObjectsButtonEnabled = this.EnableObjectsButton;
                osc.WhereClause = WhereClause;
                osc.WhereArgs = _collectionArgs;
                if (osc.WhereArgs == null && WhereClause == "Template = ?")
                {
                    osc.WhereArgs = new object[] { false };
                }

                osc.StaticDisplayList = StaticDisplayList;
                osc.Info = Info;

                osc.GroupsButtonEnabled = EnableGroupButton;
                osc.GroupWhereClause = GroupWhereClause;
                if (ObjectsShown && GroupsShown)
                {
                    osc.LoadOnInitilization = LoadOptionsForInitialization.ObjectsAndGroups;
                }
                else if (ObjectsShown && !GroupsShown)
                {
                    osc.LoadOnInitilization = LoadOptionsForInitialization.ObjectsOnly;
                }
                else if (!ObjectsShown && GroupsShown)
                {
                    osc.LoadOnInitilization = LoadOptionsForInitialization.GroupsOnly;
                }
                else if (!ObjectsShown && !GroupsShown)
                {
                    osc.LoadOnInitilization = LoadOptionsForInitialization.None;
                }
                osc.Name = Name;
                osc.EnableNewButton = EnableNewButton;
                osc.SetValidTypes(new List<System.Type>() { ObjectType });
                List<ObjectKey> result = osc.ShowObjectSelectionForm(null);
                if (result.Count == 0)
                {
                    _selectionControlFormResult = DialogResult.Cancel;
                    MyTrace(System.Diagnostics.TraceLevel.Verbose,
                        "The user has canceled this selection control");
                    OnCancel(this, new EventArgs());
                    return DialogResult.Cancel;
                }
                else
                {
                    _selectionControlFormResult = DialogResult.OK;
                    SelectedList.Clear();
                    foreach (ObjectKey ok in result)
                    {
                        IDataServiceObject dso = ClientServerConnection.Instance.FindObject(ok, false) as IDataServiceObject;
                        string name = "";
                        if (dso != null)
                        {
                            name = Utility.GetObjectName(dso);
                        }

                        ListViewItem li = new ListViewItem() { Text = name, Tag = ok };
                        SelectedList.Add(li);
                    }
                    Value = result.First();
                    if (SelectedList.Any() && String.IsNullOrWhiteSpace(SelectedText.Text) && !String.IsNullOrWhiteSpace(osc.SelectedName))
                    {
                        SelectedText.Text = osc.SelectedName;
                    }
                    ObjectKey ok1 = Value as ObjectKey;
                    if (IsObjectKeyValid(ok1))
                    {
                        IDataServiceObject dso = ClientServerConnection.Instance.FindObject(ok1, false) as IDataServiceObject;
                        if (dso != null)
                        {
                            SelectedText.Text = Utility.GetObjectName(dso);
                        }
                    }

                    if (_component != null)
                    {
                        _component.DataObjectKeys.Clear();
                        foreach (ObjectKey resultKey in result)
                        {
                            _component.DataObjectKeys.Add(resultKey);
                        }
                    }
                    _controlChanged = true;
                    SetupContextMenu();
                    OnOKClick(this, new EventArgs());
                    return DialogResult.OK;
                }
            }
            else
            {
                ResetSelectionControlForm();
                if (_listViewTitles.Count == 0)
                {
                    _listViewTitles.AddRange(DefaultSelectionColumns());
                }
                _selectionControlForm.ClearGrid();
                _selectionControlForm.StartPosition = FormStartPosition.CenterParent;
                DialogResult formResult = _selectionControlForm.ShowDialog(this);
                if (formResult == DialogResult.OK)
                {
                    if (SelectedCount > 0)
                    {
                        SelectedText.Text = this[0].Text;
                        var ok = this[0].Tag as ObjectKey;
                        if (IsObjectKeyValid(ok))
                        {
                            var dso = ClientServerConnection.Instance.FindObject(ok, false) as IDataServiceObject;
                            if (dso != null)
                            {
                                SelectedText.Text = Utility.GetObjectName(dso);
                            }
                        }

                        if (SelectedList.Count > 1)
                        {
                            SelectedItemText.Text += " ...";
                        }
                        _value = this[0];
                        if (DialogType == SelectionControlType.SelectionControl)
                        {
                            if (_component != null)
                            {
                                _component.DataObjectKeys.Clear();
                                foreach (ListViewItem li in _selectedList)
                                {
                                    _component.DataObjectKeys.Add(li.Tag);
                                }
                                SetupContextMenu();
                            }
                        }
                        _controlChanged = true;
                    }

                    OnOKClick(this, new EventArgs());
                }
                else
                {
                    MyTrace(System.Diagnostics.TraceLevel.Verbose,
                        "The user has canceled this selection control");
                    OnCancel(this, new EventArgs());
                }

                _selectionControlFormResult = formResult;
                return _selectionControlFormResult;
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Enabled)
            {
                SetupContextMenu();
            }
        }

        public void SetupContextMenu()
        {
            if (_dialogType != SelectionControlType.SelectionControl)
            {
                return;
            }

            IClientComponent component = _component;
            ObjectKey ok = Value as ObjectKey;

            if (ok == null && component == null)
            {
                ActionButton.Visible = false;
            }
            else if (_dialogType == SelectionControlType.SelectionControl)
            {
                ActionButton.Visible = true;
            }

            if (IsObjectKeyValid(ok))
            {
                component = ClientComponentsManager.GetComponent(ok.ClassType);

                if (component != null)
                {
                    component.DataObjectKeys.Add(ok);
                }
                else
                {
                    if (IsComponentAScheduleType())
                    {
                        component = _component;
                    }
                }
            }

            ContextMenuStrip contMenu = new ContextMenuStrip();
            if (component != null)
            {
                if (!DisableNewOption && !(ReadOnly) && Enabled && (ok != null) && TypeCanDoNew(ok.ClassType))
                {
                    bool newExecutor = component.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"] is LanneDex.CrossFire.Client.Core.IExecutor;
                    if (newExecutor)
                    {
                        LanneDex.CrossFire.Client.Core.IExecutor executor = component.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"] as LanneDex.CrossFire.Client.Core.IExecutor;

                        ToolStripMenuItem item = ((ClientComponentBase)component).CreateMenuItemWithoutOnClick(executor);
                        if (item != null)
                        {
                            contMenu.Items.Add(item);
                            item.Click += new EventHandler(OnNewObject);
                        }
                    }
                }

                bool editExecutor = component.HasEditUserInterface &&
                    component.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"] is LanneDex.CrossFire.Client.Core.IExecutor;

                if (editExecutor && IsObjectKeyValid(ok))
                {
                    if (_valueDSO == null)
                    {
                        _valueDSO = ClientServerConnection.Instance.FindObject(ok, false) as IDataServiceObject;
                    }
                    else
                    {
                        if (_valueDSO != null && !_valueDSO.ObjectKey.Equals(ok))
                        {
                            _valueDSO = ClientServerConnection.Instance.FindObject(ok, false) as IDataServiceObject;
                        }
                    }
                    IExecutor executor = component.Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor"] as LanneDex.CrossFire.Client.Core.IExecutor;
                    ToolStripMenuItem item = ((ClientComponentBase)component).CreateMenuItemWithoutOnClick(executor);
                    if (item != null)
                    {
                        contMenu.Items.Add(item);
                        item.Click += new EventHandler(OnEditObject);
                    }
                }
            }

            ActionButton.ContextMenuStrip = contMenu;
            ActionButton.Enabled = (!ReadOnly) && contMenu.Items.Count > 0;
            if (ActionButton.Enabled)
            {
                ActionButton.BackgroundImage = LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.drpdown2;
            }
            else
            {
                ActionButton.BackgroundImage = LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.drpdown2_disabled;
            }
        }

        private bool TypeCanDoNew(System.Type type)
        {
            string[] result = {"LanneDex.CrossFire.Common.Objects.XFEvent",
                            "LanneDex.CrossFire.Common.Objects.ApplicationLayout",
                            "LanneDex.CrossFire.Common.Objects.ReportForm",
                            "LanneDex.CrossFire.Common.Objects.Query",
                            "LanneDex.NextGen.Common.SecurityObjects.PersonnelType",
                            "CCUREIDBadgeData.BadgeLayout"
            };
            return result.Contains(type.FullName);
        }

        private void OnEditObject(Object sender, EventArgs e)
        {
            ExecuteContextMenuItemClick(sender, "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor");
        }

        private void ExecuteContextMenuItemClick(object sender, string verb)
        {

            ToolStripDropDownItem stripItem = sender as ToolStripDropDownItem;
            IClientComponent component;

            if (IsComponentAScheduleType())
            {
                component = _component;
            }
            else
            {
                ObjectKey ok = Value as ObjectKey;
                if (_component == null && IsRecurringScheduleOrTimeSpec(ok))
                {
                    if ((string)stripItem.Tag == "RecurringSchedule")
                    {
                        component = ClientComponentsManager.GetComponent("LanneDex.CrossFire.Common.Objects.RecurringSchedule");
                    }
                    else
                    {
                        component = ClientComponentsManager.GetComponent("LanneDex.CrossFire.Common.Objects.TimeSpec");
                    }
                }
                else
                {
                    if (ok.ClassType != null)
                    {
                        component = ClientComponentsManager.GetComponent(ok.ClassType);
                    }
                    else
                    {
                        component = ClientComponentsManager.GetComponent(_objectType);
                    }
                }
            }

            if (component != null)
            {
                if (verb == "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor")
                {
                    component.DataObjectKeys.Add(Value as ObjectKey);
                }
                ExecutorEventArgs args = new ExecutorEventArgs();
                args.ModelessForm = false;
                args.SaveObjectOnClose = true;

                DialogResult result = DialogResult.Cancel;
                if (verb == "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor")
                {
                    result = (DialogResult)component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", args);
                }
                else if (verb == "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor")
                {
                    result = (DialogResult)component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor", args);
                }

                if (result != DialogResult.Cancel)
                {
                    ObjectKey ok = component.DataObjectKeys[0] as ObjectKey;

                    //After a new operation, makes sure the item created if of the right type before selecting it.
                    if (String.IsNullOrEmpty(WhereClause) || !NewObjectIsFiltered(ok))
                    {
                        ControlChanged = true;
                        Value = ok;
                        _component.DataObjectKeys.Clear();
                        _component.DataObjectKeys.Add(ok);
                        SelectedList.Clear();
                        ListViewItem li = new ListViewItem();
                        li.Tag = ok;
                        SelectedList.Add(li);
                        SetupContextMenu();
                        OnOKClick(this, new EventArgs());
                    }
                }
            }
        }

        private void OnNewObject(Object sender, EventArgs e)
        {
            ExecuteContextMenuItemClick(sender, "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor");
        }

        private bool IsComponentAScheduleType()
        {
            if (this._component != null && this._component.ToString().Equals("LanneDex.CrossFire.Client.ClientComponents.Schedules.ScheduleClientComponent"))
                return true;
            else
            {
                if (this._component != null && this._component.ToString().Equals("LanneDex.CrossFire.Client.ClientComponents.Schedules.RecurringScheduleClientComponent"))
                    return true;
            }
            return false;
        }

        private bool NewObjectIsFiltered(ObjectKey objectKeyFilter)
        {
            if (NoFilter)
            {
                return false;
            }

            string filterClause = this.WhereClause;

            if (objectKeyFilter != null && !String.IsNullOrEmpty(filterClause))
            {
                //Add criteria relative to newly created object to filter which results we get
                //Since ObjectType is Integer
                //the conversion will be correct (PersonnelId, PersonnelCredentialId etc.
                filterClause += String.Format(" AND ObjectId = {0}", ((ObjectKey)objectKeyFilter).Values[0].ToString());
            }

            object[] args = this.GetCollectionArgs();
            object collection;

            if (this.Parent != null)
            {
                var type = this.Parent.GetType();
                if (string.Compare(type.FullName, "LanneDex.CrossFire.Client.Actions.SetPropertyControl") == 0)
                {
                    var method = type.GetMethod("DoObjectFilter");
                    if (method != null)
                    {
                        var parameters = new object[] { filterClause };
                        filterClause = method.Invoke(Parent, parameters) as string;
                    }
                }
            }

            CollectionCriteria collectionCriteria = new CollectionCriteria(this.ObjectType,
                                                               filterClause,
                                                               args);

            //By default, don't get Templates
            CollectionOptions options = CollectionOptions.NewCollection |
                CollectionOptions.Sorted |
                CollectionOptions.IncludeCounts |
                CollectionOptions.FilterTemplatesDefaultExcluded;

            collectionCriteria.PageSize = 5000;
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                LanneDex.CrossFire.Common.Objects.ISelectedObjectContext selectedContext = ContextManager.GetActiveContext<LanneDex.CrossFire.Common.Objects.ISelectedObjectContext>();
                // Check the ObjectSelectionOperation  
                // If the operation is none then also we dont need to get multi server objects
                // Reason being that the dialog control is not in the multi server mode. 
                if (selectedContext != null && selectedContext.SelectionOperation != ObjectSelectionOperation.None)
                {
                    if (selectedContext.IsObjectGlobal)
                    {
                        if (!GlobalOnlyOverride)
                        {
                            // For global objects if its not GlobalOnlyOverridden
                            // then add filter for mutli server objects or local system object.
                            collectionCriteria.InStatementInfo = DataUtilities.FilterForAppServer(
                                ObjectType.FullName,
                                selectedContext.ResponsibleApplicationServer,
                                LanneDex.CrossFire.Common.Shared.DataUtilities.AppServerFilterTypes.MultiServerSelection);
                        }
                        else
                        {
                            // If its local only show only local objects.
                            if (LocalOnly)
                            {
                                collectionCriteria.InStatementInfo = DataUtilities.FilterForAppServer(
                                    ObjectType.FullName,
                                    selectedContext.ResponsibleApplicationServer,
                                    LanneDex.CrossFire.Common.Shared.DataUtilities.AppServerFilterTypes.LocalSystemObjects);
                            }
                        }
                    }
                    else
                    {
                        // If no override then we show All types of objects in single server environment. 
                        if (LocalOnly)
                        {
                            collectionCriteria.InStatementInfo = DataUtilities.FilterForAppServer(
                                ObjectType.FullName,
                                selectedContext.ResponsibleApplicationServer,
                                LanneDex.CrossFire.Common.Shared.DataUtilities.AppServerFilterTypes.LocalSystemObjects);
                        }
                        else
                        {
                            collectionCriteria.InStatementInfo = DataUtilities.FilterForAppServer(
                                ObjectType.FullName,
                                selectedContext.ResponsibleApplicationServer,
                                LanneDex.CrossFire.Common.Shared.DataUtilities.AppServerFilterTypes.All);
                        }
                    }
                }
            }

            collectionCriteria.CollectionOptions = options;
            collection = ClientServerConnection.Instance.FindCollection(collectionCriteria);
            DataServiceCollection dsc = collection as DataServiceCollection;
            if (dsc != null && dsc.Any())
            {
                return false;
            }
            return true;
        }

        private void OnOKClick(object sender, EventArgs e)
        {
            if (_dataGridView != null)
            {
                _valueChanged = true;
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }

            if (AcceptHandler != null)
            {
                AcceptHandler(sender, e);
            }
        }

        /// <summary>
        /// This event is when the user cancels the selection control and then no work should be done
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCancel(object sender, EventArgs e)
        {
            ResetSelectionControlForm();
            if (CancelHandler != null)
            {
                CancelHandler(sender, e);
            }
        }

        private void OnForeColorChanged(object sender, EventArgs e)
        {
            if (SelectedText != null)
            {
                if (this.ForeColor != System.Drawing.Color.Transparent)
                {
                    SelectedText.ForeColor = this.ForeColor;
                }
            }
        }

        private void OnBackColorChanged(object sender, EventArgs e)
        {
            if (SelectedText != null)
            {
                if (this.BackColor != System.Drawing.Color.Transparent && this.BackColor != SystemColors.Control)
                {
                    SelectedText.BackColor = this.BackColor;
                }
            }
        }

        /// <summary>
        /// Repositions the text box and the button. Needed to be able to change back and forth between
        /// languages which are different directions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLayout(Object sender, LayoutEventArgs e)
        {
            Browse.SetBounds(0, 0, Browse.Bounds.Width, Bounds.Height);
            if (RightToLeft == RightToLeft.Yes)
            {
                SelectedItemText.Anchor = AnchorStyles.None;
                SelectedItemText.Dock = DockStyle.None;
                SelectedItemText.Left = Browse.Width + ActionButton.Width;
                Browse.Anchor = AnchorStyles.None;
                Browse.Dock = DockStyle.Left;
                ActionButton.Anchor = AnchorStyles.None;
                ActionButton.Dock = DockStyle.Left;
            }
            //If the text box is shorter than the control, center it vertically.
            if (SelectedItemText.Bounds.Height < Bounds.Height)
            {
                int y = (Bounds.Height - SelectedItemText.Bounds.Height) / 2;
                SelectedItemText.SetBounds(SelectedItemText.Bounds.X, y, Bounds.Width - Browse.Width - ActionButton.Width, SelectedItemText.Bounds.Height);
            }
            else
            {
                SelectedItemText.SetBounds(SelectedItemText.Bounds.X, SelectedItemText.Bounds.Y, Bounds.Width - Browse.Width - ActionButton.Width, Bounds.Height);
            }
        }

        private void SelectedItemText_OnTextChanged(object sender, EventArgs e)
        {
            if (OnValueChanged != null)
            {
                OnValueChanged();
            }
        }

        [Description("This method returns the requested column if possible use the collection ListViewTitles")]
        [Browsable(false)]
        public LanneDex.CrossFire.Common.Shared.SelectionColumn GetSelectionColumn(int index)
        {
            return ListViewTitles[index];
        }

        [Description("This method removes the requested column if possible use the collection ListViewTitles")]
        [Browsable(false)]
        public bool RemoveSelectionColumn(int index)
        {
            return ListViewTitles.Remove(ListViewTitles[index]);
        }

        [Description("This method adds the column if possible use the collection ListViewTitles")]
        [Browsable(false)]
        public void AddSelectionColumn(SelectionColumn sc)
        {
            MyTrace(System.Diagnostics.TraceLevel.Verbose,
                "Adding SelectionColumn ", sc.ColumnTitle, " , ", sc.Width);

            ListViewTitles.Add(sc);
        }

        [Description("This method clears all the columns if possible use the collection ListViewTitles")]
        [Browsable(false)]
        public void ClearSelectionColumns()
        {
            MyTrace(System.Diagnostics.TraceLevel.Verbose, "ListViewTitles cleared. It contained ", ListViewTitles.Count, " Items before clearing");
            ListViewTitles.Clear();
        }

        public IList<LanneDex.CrossFire.Common.Shared.SelectionColumn> DefaultSelectionColumns()
        {
            List<LanneDex.CrossFire.Common.Shared.SelectionColumn> result =
                new List<SelectionColumn>();
            MyTrace(System.Diagnostics.TraceLevel.Warning,
                "There is no list of columns for this selection control");
            LanneDex.CrossFire.Common.Shared.SelectionColumn SC;

            switch (_dialogType)
            {
                case SelectionControlType.ObjectTypeSelection:
                    SC = new SelectionColumn("Class", "", 1, 3);
                    SC.SortOrder = SelectionColumnSortOrder.Ascending;
                    result.Add(SC);
                    result.Add(new SelectionColumn("Description", "", 2, 3));
                    break;
                case SelectionControlType.PropertySelection:
                    SC = new SelectionColumn("Property", "", 1, 3);
                    SC.SortOrder = SelectionColumnSortOrder.Ascending;
                    result.Add(SC);
                    result.Add(new SelectionColumn("Description", "", 2, 3));
                    break;
                case SelectionControlType.SelectionControl:
                    {
                        result.AddRange(DefaultSelectionColumns(_objectType));
                    }
                    break;
                case SelectionControlType.WindowsUserSelection:
                    result.Add(new SelectionColumn("UserName", "", 3, 3));
                    break;
                default:
                    SC = new SelectionColumn("Name", "", 1, 3);
                    SC.SortOrder = SelectionColumnSortOrder.Ascending;
                    result.Add(SC);
                    result.Add(new SelectionColumn("Description", "Description", 2, 3));
                    break;
            }
            return result;
        }

        public static IList<SelectionColumn> DefaultSelectionColumns(System.Type objectType)
        {
            List<SelectionColumn> result = new List<SelectionColumn>();
            SelectionColumn SC;
            UserSelectableAttribute[] userSelectableAttributes = objectType.GetCustomAttributes(typeof(UserSelectableAttribute), true) as UserSelectableAttribute[];
            if (userSelectableAttributes != null && userSelectableAttributes.Length > 0)
            {
                UserSelectableAttribute attribute = userSelectableAttributes[0];
                if (!string.IsNullOrEmpty(attribute.SelectionColumns))
                {
                    string[] columns = attribute.SelectionColumns.Split(new char[] { ',' });
                    string[] groupByColumns = !string.IsNullOrEmpty(attribute.GroupbyColumns) ? attribute.GroupbyColumns.Split(new char[] { ',' }) : null;
                    for (int i = 0; i < columns.Length; i++)
                    {
                        string columnName = columns[i].Trim();
                        if (columnName == "PartitionKey" && !Utility.IsPartitionedSystem())
                        {
                            continue;
                        }
                        PropertyDescriptor prop = null;
                        prop = TypeDescriptor.GetProperties(objectType)[columnName];
                        if (prop != null && (DataUtilities.IsUserSelectable(prop) != UserSelectableParams.False))
                        {
                            SelectionColumn newColumn =
                                new SelectionColumn(columnName, columnName, 1, columns.Length);
                            if (prop.PropertyType.IsInDerivationTree(typeof(bool)))
                            {
                                newColumn.ObjectType = prop.PropertyType;
                            }
                            if (groupByColumns != null && groupByColumns.Length > 0)
                            {
                                for (int j = 0; j < groupByColumns.Length; j++)
                                {
                                    if (columnName == groupByColumns[j].Trim())
                                    {
                                        newColumn.GroupColumnInitialState = true;
                                        break;
                                    }
                                }
                            }

                            result.Add(newColumn);
                        }
                    }
                }
            }

            if (result.Count == 0)
            {
                int defaultNumberOfColumns = 3;
                PropertyDescriptor partitionKeyDescriptor = null;
                if (Utility.IsPartitionedSystem())
                {
                    partitionKeyDescriptor = TypeDescriptor.GetProperties(objectType)["PartitionKey"];
                    if (partitionKeyDescriptor != null)
                    {
                        defaultNumberOfColumns = 7;
                    }
                }
                SC = new SelectionColumn("Name", "Name", 2, defaultNumberOfColumns);
                SC.SortOrder = SelectionColumnSortOrder.Ascending;
                result.Add(SC);
                if (partitionKeyDescriptor != null)
                {
                    result.Add(new SelectionColumn("PartitionKey", "PartitionKey", 2, defaultNumberOfColumns));
                }
                result.Add(new SelectionColumn("Description", "Description", 3, defaultNumberOfColumns));
            }

            return result;
        }

        public static Boolean IsObjectKeyValid(ObjectKey ok)
        {
            if (ok != null && ok.Values.Length > 0 && ok.Values[0] != null)
            {
                int? intValue = ok.Values[0] as int?;
                Guid? guidValue = ok.Values[0] as Guid?;
                //When getting Null ObjectKey from a SelectionControl, the Guid version returns Guid.Empty which the int version returns 0
                //We consider both of those conditions invalid
                if (intValue.HasValue && intValue > 0)
                {
                    return true;
                }
                else if (guidValue.HasValue) //If it does not have a value, this is a Int and the test above would have caught it
                {
                    return guidValue.Value != Guid.Empty;
                }
            }
            return false;
        }

        public static bool IsRecurringScheduleOrTimeSpec(ObjectKey ok)
        {
            int? intValue;
            const String SCHEDULE_BASE = "LanneDex.CrossFire.Common.Objects.ScheduleBase";
            if (ok != null && ok.Values.Length > 0 && ok.Values[0] != null)
            {
                intValue = ok.Values[0] as int?;
                return intValue.HasValue && (intValue.Value == 0 && ok.ClassType.FullName.Equals(SCHEDULE_BASE));
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_selectionControlForm != null)
                {
                    _selectionControlForm.Dispose();
                    _selectionControlForm = null;
                }
                if (_listViewTitles != null)
                {
                    ListViewTitles.Clear();
                }
                if (folderBrowserDialog1 != null)
                {
                    folderBrowserDialog1.Dispose();
                    folderBrowserDialog1 = null;
                }
                if (fontDialog1 != null)
                {
                    fontDialog1.Dispose();
                    fontDialog1 = null;
                }
                if (_colorDialog1 != null)
                {
                    _colorDialog1.Dispose();
                    _colorDialog1 = null;
                }
                if (openFileDialog1 != null)
                {
                    openFileDialog1.Dispose();
                    openFileDialog1 = null;
                }
                if (saveFileDialog1 != null)
                {
                    saveFileDialog1.Dispose();
                    saveFileDialog1 = null;
                }
                if (_component != null)
                {
                    _component.Dispose();
                    _component = null;
                    this.BackColorChanged -= new EventHandler(OnBackColorChanged);
                    this.ForeColorChanged -= new EventHandler(OnForeColorChanged);
                    SelectedItemText.KeyUp -= new System.Windows.Forms.KeyEventHandler(SelectedItemText_KeyUp);
                    SelectedItemText.GotFocus -= new System.EventHandler(OnChildGotFocus);
                    SelectedItemText.Leave -= new System.EventHandler(SelectedItemText_Leave);
                    Browse.Enter -= new EventHandler(Browse_Enter);
                    Browse.GotFocus -= new System.EventHandler(OnChildGotFocus);
                    Browse.Leave -= new System.EventHandler(Browse_Leave);
                    Browse.TabKeyPressed -= new Button.OnTabKeyPressedEventHandler(Browse_TabKeyPressed);
                    Browse.PreviewKeyDown -= new System.Windows.Forms.PreviewKeyDownEventHandler(Browse_PreviewKeyDown);
                    this.EnabledChanged -= new System.EventHandler(SelectionControl_EnabledChanged);
                }
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox SelectedItemText;
        private Button Browse;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ColorDialog _colorDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private Button ActionButton;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionControl));
            this.SelectedItemText = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this._colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.Browse = new Button();
            this.ActionButton = new Button();
            this.SuspendLayout();
            // 
            // SelectedItemText
            // 
            resources.ApplyResources(this.SelectedItemText, "SelectedItemText");
            this.SelectedItemText.BackColor = System.Drawing.SystemColors.Window;
            this.SelectedItemText.Name = "SelectedItemText";
            this.SelectedItemText.ReadOnly = true;
            this.SelectedItemText.TextChanged += new System.EventHandler(this.SelectedItemText_OnTextChanged);
            // 
            // Browse
            // 
            resources.ApplyResources(this.Browse, "Browse");
            this.Browse.Name = "Browse";
            this.Browse.Click += new System.EventHandler(this.Browse_Click_1);
            // 
            // ActionButton
            // 
            resources.ApplyResources(this.ActionButton, "ActionButton");
            this.ActionButton.Name = "ActionButton";
            this.ActionButton.UseVisualStyleBackColor = true;
            this.ActionButton.Click += new System.EventHandler(this.ActionButton_Click);
            // 
            // SelectionControl
            // 
            this.Controls.Add(this.Browse);
            this.Controls.Add(this.ActionButton);
            this.Controls.Add(this.SelectedItemText);
            this.Name = "SelectionControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
