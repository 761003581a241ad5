/*
 * Lets a DataGridView cell edit its value through a hosted SelectionControl that works in several
 * dialog modes (file paths, colors, fonts, types, properties, server objects, Windows users). The
 * Value setter keeps the raw value in _value and writes a display string into the grid through
 * SetValue, chosen by DialogType. The getter wraps any raw value in a ListViewItem whose Tag is
 * that value and whose Text is the grid's stored string. InitializeEditingControl copies the
 * cell's filter and button settings onto the editing control, subscribes to its events and seeds
 * its text or key; DetachEditingControl must then undo those subscriptions. A companion converter
 * builds InstanceDescriptors so the designer can serialize DataGridViewSelectionColumn instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// Represents a cell in a <see cref="DataGridViewSelectionColumn"/>, which hosts a <see cref="SelectionControl"/> editor.
    /// </summary>
    public class DataGridViewSelectionCell : DataGridViewTextBoxCell
    {
        #region Private Variables

        /// <summary>
        /// Filled from the column whenever Column is assigned; used to build empty ObjectKeys and
        /// to look up ValidProperties.
        /// </summary>
        private Type _objectType;
        private SelectionControlType _dialogType;
        private bool _globalOnlyOverride;
        private bool _localOnly;
        private bool _noFilter;
        /// <summary>
        /// Starts true, so the Group button is on unless a caller turns it off.
        /// </summary>
        private bool _enableGroupButton = true;
        private string _whereClause;
        private string _groupWhereClause;
        private bool _enableNewButton;
        /// <summary>
        /// Handed to SelectionControl.SetCollectionArgs when editing starts.
        /// </summary>
        private object[] _whereArgs;
        private SelectionColumn[] _selectionColumns;
        /// <summary>
        /// Built lazily by the ValidProperties getter when still null.
        /// </summary>
        private List<string> _validProperties;

        /// <summary>
        /// Raw value as assigned. It may be a ListViewItem, a Color, a Type, an ObjectKey, a string
        /// or anything else the dialog returns; the Value getter wraps every form except
        /// ListViewItem.
        /// </summary>
        private object _value;
        /// <summary>
        /// Written only by the accept handler and exposed through Text; nothing else in this class
        /// reads it.
        /// </summary>
        private string _text;
        /// <summary>
        /// Assigned in InitializeEditingControl from DataGridView.EditingControl. The grid can
        /// reuse one editing control for many cells, so this reference and its event handlers
        /// belong to this cell only during an edit session.
        /// </summary>
        private SelectionControl _ctl = null;
        private DataGridViewSelectionColumn _column = null;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridViewSelectionCell"/> class.
        /// </summary>
        public DataGridViewSelectionCell()
            : base()
        {
        }

        #region Public Overrides

        /// <summary>
        /// Stops the editing session on the cell.
        /// </summary>
        public override void DetachEditingControl()
        {
            // The base call runs first, so the grid finishes detaching before the control is reset
            // below.
            base.DetachEditingControl();

            // These three removals pair with the subscriptions in InitializeEditingControl. If a
            // handler were left attached to a reused control, a later accept or cancel in another
            // cell would also reach this cell. Removing by a new delegate works because delegates
            // compare equal on target and method.
            _ctl.AcceptHandler -= new EventHandler(ctl_AcceptHandler);
            _ctl.SelectionPressedHandler -= new SelectionControl.SelectionControlPressed(_ctl_SelectionPressedHandler);
            _ctl.CancelHandler -= new EventHandler(_ctl_CancelHandler);
            // InitializeEditingControl appends the SelectionColumns to ListViewTitles each time,
            // so they are cleared here to keep them from piling up across sessions.
            _ctl.ListViewTitles.Clear();
            _ctl.Value = null;
        }

        /// <summary>
        /// Clones a cell, copying all of the properties, including the client-side object.
        /// </summary>
        /// <returns>A copy of the DataGridViewSelectionCell with all the columns filled</returns>
        public override object Clone()
        {
            // DataGridView creates new cells by cloning the column's template cell. Any setting
            // left out of this copy would be lost on every new row.
            DataGridViewSelectionCell cell = base.Clone() as DataGridViewSelectionCell;

            cell._column = this._column;
            cell._objectType = this._objectType;
            cell._dialogType = this._dialogType;
            cell._whereClause = this._whereClause;
            cell._groupWhereClause = this._groupWhereClause;
            // Reference assignment: the clone shares the same where-args array, SelectionColumns
            // array and ValidProperties list as the source, so a change made through one cell's
            // reference is seen by the other.
            cell._whereArgs = this._whereArgs;

            cell.GlobalOnlyOverride = this.GlobalOnlyOverride;
            cell.NoFilter = this.NoFilter;
            cell.LocalOnly = this.LocalOnly;
            cell._selectionColumns = _selectionColumns;
            cell._validProperties = this._validProperties;
            cell.EnableNewButton = _enableNewButton;
            cell.EnableGroupButton = _enableGroupButton;

            return cell;
        }

        /// <summary>
        /// Sets the value of the cell's SelectionControl to that of the cell's current value, allowing editing.
        /// </summary>
        /// <param name="rowIndex">The index of the new row</param>
        /// <param name="initialFormattedValue">The initial formatted value</param>
        /// <param name="dataGridViewCellStyle">The style of the cell</param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The grid has already created or reused the control reported by EditType; the cast
            // relies on that.
            _ctl = DataGridView.EditingControl as SelectionControl;
            // The help provider is copied only when the hosting grid passes this type test;
            // otherwise the control keeps the provider it already had.
            if (DataGridView is DataGridView)
            {
                _ctl.FormHelpProvider = (DataGridView as DataGridView).FormHelpProvider;
            }

            if (_ctl.FormHelpProvider != null)
            {
                // Gives the editor the grid's help keyword, so help asked for from inside the
                // editor opens the same topic as the grid.
                _ctl.FormHelpProvider.SetHelpKeyword(_ctl, _ctl.FormHelpProvider.GetHelpKeyword(DataGridView));
            }

            // DialogType is set before ResetSelectionControlForm, so the reset runs for this
            // cell's dialog mode.
            _ctl.DialogType = _dialogType;
            _ctl.ResetSelectionControlForm();
            _ctl.AcceptHandler += new EventHandler(ctl_AcceptHandler);
            _ctl.SelectionPressedHandler += new SelectionControl.SelectionControlPressed(_ctl_SelectionPressedHandler);
            _ctl.CancelHandler += new EventHandler(_ctl_CancelHandler);
            _ctl.WhereClause = _whereClause;
            _ctl.GroupWhereClause = _groupWhereClause;
            _ctl.GlobalOnlyOverride = GlobalOnlyOverride;
            _ctl.LocalOnly = LocalOnly;
            _ctl.NoFilter = NoFilter;
            _ctl.EnableNewButton = _enableNewButton;
            _ctl.EnableGroupButton = _enableGroupButton;
            _ctl.SetCollectionArgs(_whereArgs);
            // Kept as the inverse of EnableNewButton, so both flags on the control agree.
            _ctl.DisableNewOption = !_enableNewButton;
            // The width comes from the owning DataGridViewSelectionColumn held in _column, not
            // from the base cell's column.
            _ctl.Width = this.Column.Width;
            // Text is cleared first because the branches below set it only when Value is not null,
            // so an empty cell opens with an empty editor.
            _ctl.Text = string.Empty;
            _ctl.ValidProperties = _validProperties;
            if (_selectionColumns != null)
            {
                // Titles are added in array order; DetachEditingControl clears them again.
                foreach (LanneDex.CrossFire.Common.Shared.SelectionColumn column in _selectionColumns)
                {
                    _ctl.ListViewTitles.Add(column);
                }
            }

            switch (_ctl.DialogType)
            {
                case SelectionControlType.Browse:
                    if (Value != null)
                    {
                        _ctl.Text = (string)_value;
                    }

                    break;

                case SelectionControlType.Colors:
                    if (Value != null)
                    {
                        ListViewItem item = Value as ListViewItem;
                        // Value wraps a raw Color in a ListViewItem Tag. A known color shows its
                        // name (Color.Red gives "Red"); any other shows Color.ToString(), for
                        // example "Color [A=255, R=10, G=20, B=30]".
                        Color colorer = (Color)item.Tag;
                        if (colorer.IsKnownColor)
                        {
                            _ctl.Text = colorer.ToKnownColor().ToString();
                        }
                        else
                        {
                            _ctl.Text = colorer.ToString();
                        }
                    }

                    break;

                case SelectionControlType.DriverSelection:
                    if (Value != null)
                    {
                        _ctl.Text = (string)_value;
                    }

                    break;

                case SelectionControlType.Font:
                    if (Value != null)
                    {
                        // The text is set only when the Tag really is a Font; any other Tag leaves
                        // the editor text empty.
                        if ((Value as ListViewItem).Tag is Font)
                        {
                            _ctl.Text = ((Value as ListViewItem).Tag as Font).ToString();
                        }
                    }

                    break;

                case SelectionControlType.ObjectTypeSelection:
                    if (Value != null)
                    {
                        if (Value is ListViewItem)
                        {
                            _ctl.Value = Value;
                        }
                        else
                        {
                            _ctl.Value = Value;
                        }
                    }

                    break;
                case SelectionControlType.Open:
                    if (Value != null)
                    {
                        _ctl.Text = (string)_value;
                    }

                    break;

                case SelectionControlType.PropertySelection:
                    {
                        // In property mode the control always gets an empty key for ObjectType,
                        // which tells it whose properties to list; the current choice is shown
                        // only as text.
                        _ctl.Value = new ObjectKey(ObjectType, 0);

                        if (Value != null)
                        {
                            if (Value is ListViewItem)
                            {
                                _ctl.Text = (Value as ListViewItem).Text;
                            }
                            else
                            {
                                _ctl.Text = Value.ToString();
                            }
                        }

                        if (ValidProperties != null && ValidProperties.Count() > 0)
                        {
                            // Removes properties already chosen in any row of this column, this
                            // row included. It reads each cell's Value as a ListViewItem and takes
                            // its Tag as a string, skipping nulls and empty names. Example: valid
                            // [Name, Code, Date], and another row holds Code; the editor then
                            // offers Name and Date. Reading ValidProperties here may fill it
                            // lazily.
                            _ctl.ValidProperties = ValidProperties.Except(DataGridView.Rows.OfType<DataGridViewRow>().Select(row => (row.Cells[ColumnIndex] as DataGridViewSelectionCell).Value as ListViewItem).Where(item => item != null).Select(item => item.Tag as string).Where(propName => !string.IsNullOrEmpty(propName))).ToList();
                        }
                    }

                    break;
                case SelectionControlType.Save:
                    if (Value != null)
                    {
                        _ctl.Text = (string)_value;
                    }

                    break;

                case SelectionControlType.SelectionControl:
                    {
                        if (Value != null)
                        {
                            try
                            {
                                if ((Value as ListViewItem).Tag is ObjectKey)
                                {
                                    // The server is queried only when the key names a class and
                                    // holds at least one key value; otherwise the text is cleared.
                                    if (((Value as ListViewItem).Tag as ObjectKey).ClassType != null && (((Value as ListViewItem).Tag as ObjectKey).Values).GetLength(0) > 0)
                                    {
                                        //search server
                                        IDataServiceObject doTagValue = ClientServerConnection.Instance.FindObject((Value as ListViewItem).Tag as ObjectKey) as IDataServiceObject;
                                        //updated label
                                        _ctl.Text = doTagValue != null ? doTagValue.ToString() : LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.DeletedObject;
                                        // The object is disposed only when the lookup found it.
                                        if (doTagValue != null)
                                        {
                                            // The fetched object is used only to build the label,
                                            // so it is disposed right after its ToString.
                                            doTagValue.Dispose();
                                        }
                                    }
                                    else
                                    {
                                        _ctl.Text = string.Empty;
                                    }
                                }
                            }
                            catch (RemotingException)
                            {
                                // Remoting failures go to the caller, while a DataServiceException
                                // only blanks the label and editing goes on.
                                throw;
                            }
                            catch (DataServiceException)
                            {
                                _ctl.Text = string.Empty;
                            }

                            // The key is passed to the control whatever the lookup did, so a
                            // deleted or unreadable object stays selected.
                            _ctl.Value = (Value as ListViewItem).Tag as ObjectKey;
                        }
                        else
                        {
                            // With no value the control gets an empty key of ObjectType, so it
                            // still knows which kind of object to offer.
                            _ctl.Value = new ObjectKey(ObjectType, 0);
                        }

                        break;
                    }

                case SelectionControlType.WindowsUserSelection:
                    if (Value != null)
                    {
                        _ctl.Text = Value.ToString();
                    }

                    break;
            }
        }

        /// <summary>
        /// Gets the type of the hosted editing control.
        /// </summary>
        public override Type EditType
        {
            // The grid reads this to decide which control to create or reuse for editing.
            get
            {
                // Return the type of the editing control that this cell uses.
                return typeof(SelectionControl);
            }
        }

        /// <summary>
        /// Gets the type of the cell's value.
        /// </summary>
        public override Type ValueType
        {
            // String matches what the Value setter and the accept handler store through SetValue:
            // display text, not the raw object.
            get
            {
                // Return the type of the value that this cell contains.
                return typeof(string);
            }
        }

        /// <summary>
        /// Gets the value of the cell when it is added as a new row to the DataGridView
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                // New rows start with an empty string instead of null.
                return string.Empty;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the dataGridViewSelectionColumn of this cell.
        /// </summary>
        [BrowsableAttribute(false)]
        public DataGridViewSelectionColumn Column
        {
            get
            {
                return _column;
            }

            set
            {
                // Setting a null column keeps the earlier _objectType; only a non-null column
                // replaces it.
                _column = value;

                if (value != null)
                {
                    _objectType = _column.ObjectType;
                }
            }
        }

        /// <summary>
        /// Gets or sets the ObjectType of this cell.
        /// </summary>
        public Type ObjectType
        {
            get
            {
                return _objectType;
            }

            set
            {
                _objectType = value;
            }
        }

        /// <summary>
        /// Gets or sets the SelectionControl type of this cell.
        /// </summary>
        public SelectionControlType DialogType
        {
            get
            {
                return _dialogType;
            }

            set
            {
                _dialogType = value;
            }
        }

        /// <summary>
        /// Gets or sets whether local objects are also retrieved.
        /// </summary>
        public bool GlobalOnlyOverride
        {
            get
            {
                return _globalOnlyOverride;
            }

            set
            {
                _globalOnlyOverride = value;
            }
        }

        /// <summary>
        /// Gets or sets the forcing of local SelectionControls.
        /// </summary>
        public bool LocalOnly
        {
            get
            {
                return _localOnly;
            }

            set
            {
                _localOnly = value;
            }
        }

        /// <summary>
        /// Gets or sets the forcing of a ClientComponent to load all data.
        /// </summary>
        public bool NoFilter
        {
            get
            {
                return _noFilter;
            }

            set
            {
                _noFilter = value;
            }
        }

        /// <summary>
        /// Gets or sets the WhereClause which is used to filter the records
        /// </summary>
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

        /// <summary>
        /// Gets or sets the WhereClause which is used to filter the records form the 'Group' selected
        /// </summary>
        public string GroupWhereClause
        {
            get
            {
                return _groupWhereClause;
            }

            set
            {
                _groupWhereClause = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the New button is enabled in the dialog.
        /// </summary>
        [Category("Misc"), Browsable(true), Bindable(true), Description("true to enable the NewButton")]
        public bool EnableNewButton
        {
            get
            {
                return _enableNewButton;
            }

            set
            {
                _enableNewButton = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the Group button is enabled in the dialog.
        /// </summary>
        [Category("Misc"), Browsable(true), Bindable(true), Description("true to enable the GroupButton")]
        public bool EnableGroupButton
        {
            get
            {
                return _enableGroupButton;
            }

            set
            {
                _enableGroupButton = value;
            }
        }

        /// <summary>
        /// Gets or sets the stored WhereArgs, which are used to filter the records.
        /// </summary>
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

        /// <summary>
        /// Gets or sets an array holding the custom properties which can be displayed in the SelectionControl used for selecting 
        /// client-side objects
        /// </summary>
        public SelectionColumn[] SelectionColumns
        {
            get
            {
                return _selectionColumns;
            }

            set
            {
                _selectionColumns = value;
            }
        }

        /// <summary>
        /// Gets or sets the properties that are available for filtering on the current ObjectType
        /// </summary>
        public List<string> ValidProperties
        {
            get
            {
                // Computed once: the first read with ObjectType set asks a new DataQueryService
                // for the type's default descriptor. If no descriptor comes back, the field stays
                // null and the query is tried again on the next read.
                if (_validProperties == null && ObjectType != null)
                {                    
                    DataQueryService dqs = new DataQueryService();
                    DataDescriptor dd = dqs.CreateDefaultDescriptor(ObjectType);
                    if (dd != null)
                    {
                        // Collects the main table's columns matching any extended column flag,
                        // since the flags are combined with OR.
                        _validProperties = dd.GetColumns(dd.MainTable, DataDescriptor.ExtendedColumnFlags.All, DataDescriptor.FlagConcatination.FlagsOr);
                    }
                }

                return _validProperties;
            }

            set
            {
                // A list assigned here stops the lazy lookup for as long as it is not null.
                _validProperties = value;
            }
        }

        /// <summary>
        /// Gets or sets the value stored by this cell.
        /// </summary>
        public object Value
        {
            get
            {
                // Null stays null, so every "Value != null" test in this class is the same as
                // "_value != null".
                if (_value == null)
                {
                    return null;
                }

                if (_value is ListViewItem)
                {
                    return _value;
                }
                else
                {
                    // Each read builds a new ListViewItem, so two reads never return the same
                    // instance. Example: _value is Color.Red and the grid holds "Red"; the result
                    // has Tag Color.Red and Text "Red".
                    ListViewItem item = new ListViewItem();
                    item.Tag = _value;
                    // The text comes from the grid's stored value for this row, which the setter
                    // below wrote.
                    object textValue = GetValue(RowIndex);

                    if (textValue != null)
                    {
                        item.Text = textValue.ToString();
                    }
                    else
                    {
                        item.Text = string.Empty;
                    }

                    return item;
                }
            }

            set
            {
                // The raw value is stored before the switch, so the getter calls inside the
                // branches already see it.
                _value = value;
                switch (DialogType)
                {
                    case SelectionControlType.Browse:
                        if (Value != null)
                        {
                            // Store the string in the cell
                            this.SetValue(this.RowIndex, (string)_value);
                        }

                        break;

                    case SelectionControlType.Colors:
                        if (Value != null)
                        {
                            // Anything other than a Color clears both the raw value and the grid
                            // text in color mode.
                            if (_value is Color)
                            {
                                if (((Color)_value).IsKnownColor)
                                {
                                    this.SetValue(this.RowIndex, ((Color)_value).ToKnownColor().ToString());
                                }
                                else
                                {
                                    this.SetValue(this.RowIndex, ((Color)_value).ToString());
                                }
                            }
                            else
                            {
                                _value = null;
                                this.SetValue(this.RowIndex, null);
                            }
                        }

                        break;

                    case SelectionControlType.DriverSelection:
                        if (Value != null)
                        {
                            this.SetValue(this.RowIndex, (string)_value);
                        }

                        break;

                    case SelectionControlType.Font:
                        if (Value != null)
                        {
                            this.SetValue(this.RowIndex, _value.ToString());
                        }

                        break;

                    case SelectionControlType.ObjectTypeSelection:
                        if (Value != null)
                        {
                            // Through the getter a non-null Value is a ListViewItem. A Type in its
                            // Tag shows its short name, for example typeof(string) gives "String";
                            // any other Tag shows its ToString().
                            if (Value is ListViewItem)
                            {
                                if ((Value as ListViewItem).Tag is Type)
                                {
                                    this.SetValue(this.RowIndex, ((Value as ListViewItem).Tag as Type).Name);
                                }
                                else
                                {
                                    this.SetValue(this.RowIndex, ((Value as ListViewItem).Tag).ToString());
                                }
                            }
                            else if (Value is Type)
                            {
                                this.SetValue(this.RowIndex, (Value as Type).Name);
                            }
                            else
                            {
                                this.SetValue(this.RowIndex, Value.ToString());
                            }
                        }

                        break;

                    case SelectionControlType.Open:
                        if (Value != null)
                        {
                            this.SetValue(this.RowIndex, (string)_value);
                        }

                        break;

                    case SelectionControlType.PropertySelection:
                        // This mode reads _value directly, so a stored ListViewItem shows its own
                        // Text rather than the grid's earlier string.
                        if (_value != null)
                        {
                            if (_value is ListViewItem)
                            {
                                ListViewItem item = _value as ListViewItem;
                                this.SetValue(this.RowIndex, item.Text.ToString());
                            }
                            else
                            {
                                this.SetValue(this.RowIndex, Value.ToString());
                            }
                        }

                        break;

                    case SelectionControlType.Save:
                        if (Value != null)
                        {
                            this.SetValue(this.RowIndex, (string)_value);
                        }

                        break;

                    case SelectionControlType.SelectionControl:
                        if (Value != null)
                        {
                            try
                            {
                                // The key comes from the Tag of a ListViewItem, or from the value
                                // itself if it is an ObjectKey.
                                ObjectKey ok;
                                if (Value is ListViewItem)
                                {
                                    ok = (Value as ListViewItem).Tag as ObjectKey;
                                }
                                else
                                {
                                    ok = Value as ObjectKey;
                                }

                                // The second argument is false in this lookup, while the editing
                                // path calls FindObject with the key alone.
                                IDataServiceObject doTagValue = ClientServerConnection.Instance.FindObject(ok, false) as IDataServiceObject;
                                string textValue = string.Empty;
                                if (doTagValue != null)
                                {
                                    textValue = Utility.GetObjectName(doTagValue);
                                    // The cell's Tag gets the first key value when the object is
                                    // found and is cleared when it is not.
                                    this.Tag = ok.Values[0];
                                    doTagValue.Dispose();
                                }
                                else
                                {
                                    this.Tag = null;
                                    // A lookup that returns nothing is shown with the NoPrivilege
                                    // resource text, not left blank.
                                    textValue = LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.NoPrivilege;
                                }

                                this.SetValue(this.RowIndex, textValue);
                            }
                            catch (RemotingException)
                            {
                                // As in InitializeEditingControl, remoting errors go to the caller
                                // and data service errors leave an empty display string.
                                throw;
                            }
                            catch (DataServiceException)
                            {
                                this.SetValue(this.RowIndex, string.Empty);
                            }
                        }

                        break;

                    case SelectionControlType.WindowsUserSelection:
                        if (Value != null)
                        {
                            this.SetValue(this.RowIndex, Value.ToString());
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Gets or sets the text value of the cell.
        /// </summary>
        [Category("Misc"), Description("The text which is displayed in the edit control")]
        public string Text
        {
            get
            {
                // Holds the last text accepted from the editor; setting it does not change the
                // grid value.
                return _text;
            }

            set
            {
                _text = value;
            }
        }
        #endregion

        #region Private Methods

        private void ctl_AcceptHandler(object sender, EventArgs e)
        {
            // The key is read before the Value setter runs, so the component lookup below uses the
            // key the dialog returned.
            ObjectKey objectKey = null;

            if (_ctl != null && _ctl.DialogType == SelectionControlType.SelectionControl)
            {
                objectKey = (ObjectKey)_ctl.Value;
            }

            // The setter formats a display string, but the next SetValue overwrites it with the
            // control's own text, so the editor's text is what the grid keeps.
            this.Value = _ctl.Value;
            _text = _ctl.Text;
            this.SetValue(this.RowIndex, _ctl.Text);

            if (_ctl != null && _ctl.ClientComp != null)
            {
                // Only when the attached component has no edit interface, in SelectionControl
                // mode, is a component looked up for the selected key's class. If one is found it
                // replaces the old component, gets the key and rebuilds the control's context
                // menu.
                if (!_ctl.ClientComp.HasEditUserInterface)
                {
                    if (_ctl.DialogType == SelectionControlType.SelectionControl)
                    {
                        IClientComponent ccf = null;

                        ccf = ClientComponentsManager.GetComponent(objectKey.ClassType);

                        if (ccf != null)
                        {
                            _ctl.ClientComp = ccf;
                            _ctl.ClientComp.DataObjectKeys.Add(objectKey);
                            _ctl.SetupContextMenu();
                        }
                    }
                }
            }
        }

        private bool _ctl_SelectionPressedHandler()
        {
            // Only property and object selection are reset; other modes keep their state and still
            // return true.
            if (_ctl.DialogType == SelectionControlType.PropertySelection ||
                 _ctl.DialogType == SelectionControlType.SelectionControl)
                {
                    // Filters come from the column, not from this cell's copies, so changes made
                    // on the column after the cell was cloned apply when the dialog opens.
                    _ctl.Value = new ObjectKey(_objectType, 0);
                    _ctl.WhereClause = _column.WhereClause;
                    _ctl.GroupWhereClause = _column.GroupWhereClause;
                    _ctl.SetCollectionArgs(_column.WhereArgs);
                    // Template columns, and columns with the Group button off, force it off here;
                    // nothing in this handler turns it back on.
                    if (_column.IsTemplate || !_column.EnableGroupButton)
                    {
                        _ctl.EnableGroupButton = false;
                    }
            }

            // Always true, for every dialog mode.
            return true;
        }

        /// <summary>
        /// Subscribed only so the paired removal in DetachEditingControl matches; a cancel leaves
        /// the cell value unchanged.
        /// </summary>
        private void _ctl_CancelHandler(object sender, EventArgs e)
        {
        }

        #endregion
    }

    /// <summary>
    /// Provides conversion to <see cref="DataGridViewSelectionColumn"/> instances.
    /// </summary>
    internal class DataGridViewSelectionColumnConverter : ExpandableObjectConverter
    {
        /// <inheritdoc/>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Check if converting to InstanceDescriptor.
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                // Advertises InstanceDescriptor, which designer code generation asks for when it
                // writes out a column.
                return true;
            }

            // Otherwise, defer to base class.
            return base.CanConvertTo(context, destinationType);
        }

        /// <inheritdoc/>
        public override object ConvertTo(
            ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture,
            object value,
            Type destinationType)
        {
            // A null destination type is rejected before any other check.
            if (destinationType == null)
            {
                throw new ArgumentNullException("destinationType");
            }

            // Values that are not DataGridViewSelectionColumn, or other target types, go to the
            // base converter.
            DataGridViewSelectionColumn column = value as DataGridViewSelectionColumn;
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && column != null)
            {
                // If the column has a cell type, return an InstanceDescriptor with the single-argument constructor.
                ConstructorInfo ctor;
                // The constructor taking a Type is preferred when the column has a CellType, so
                // that type is passed back in at construction.
                if (column.CellType != null)
                {
                    ctor = column.GetType().GetConstructor(new Type[] { typeof(Type) });
                    if (ctor != null)
                    {
                        // The false flag marks the descriptor as incomplete, so the designer still
                        // writes out the column's other properties on their own.
                        return new System.ComponentModel.Design.Serialization.InstanceDescriptor(
                            ctor,
                            new object[] { column.CellType },
                            false);
                    }
                }

                // Otherwise, return an InstanceDescriptor with the zero-argument constructor.
                ctor = column.GetType().GetConstructor(new Type[0]);
                // When neither constructor exists, control falls through to the base converter.
                if (ctor != null)
                {
                    return new System.ComponentModel.Design.Serialization.InstanceDescriptor(
                        ctor,
                        new object[0],
                        false);
                }
            }

            // Otherwise, defer to base class.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
