/*
 * A Windows Forms user control that pairs a name text box with a browse button for picking one or
 * more data objects, and keeps the choice both as an ObjectKey and as QueryObjectKey values.
 * Browsing calls ShowObjectSelectionForm, which opens either the compound
 * ObjectSelectionControlForm or the simpler SelectionControl depending on type count, multi-select
 * and how many objects exist. The returned keys are fed back through the SelectedQueryKeys setter.
 * The two SetValue overloads share the state: _selectedObject drives the displayed name, while
 * _queryObjectKey, its template and _valueList hold the query keys that Value and
 * SelectedQueryKeys expose. Filter properties set on the control are copied into whichever form
 * opens, and per-type overrides registered with SetSelectionParam replace them when the user
 * switches type in the compound form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using Misc = LanneDex.CrossFire.Common.Misc;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    public class ObjectSelectionControl : UserControl
    {
        #region Internal Fields

        /// <summary>
        /// -1 marks the threshold as not yet loaded; the getter replaces any negative value with
        /// the system setting on first read.
        /// </summary>
        private int _objectCountThreshold = -1;

        #endregion

        #region Public Properties

        [Bindable(true)]
        public string SelectedTypeName
        {
            get
            {
                string typeName = _selectedTypeName;
                // if we have a query key, then get the type from the query key as it might have changed.
                if (this.SelectedQueryKey != null)
                {
                    typeName = SelectedQueryKey.ClassType;
                }

                return typeName;
            }

            set
            {
                // Only a name that DataUtilities.FindTypeByName resolves is added to the valid
                // types, so an unknown name is stored for display and lookup but never widens the
                // type list; a type already present is not added twice.
                _selectedTypeName = value;
                Type objectType = DataUtilities.FindTypeByName(value);
                if (objectType != null && !_validTypes.Contains(objectType))
                {
                    _validTypes.Add(objectType);
                }
            }
        }

        [DefaultValue(-1)]
        public int ObjectCountThreshold
        {
            get
            {
                // The setting is read once and cached, with 2500 passed as the fallback; assigning
                // any negative value later makes the next read fetch it again.
                // ShowObjectSelectionForm compares the object count against this value and passes
                // it on to the compound form.
                if (_objectCountThreshold < 0)
                {
                    _objectCountThreshold = SystemVariables.GetSystemVariableInt("UISettings", "ObjectSelectionThreshold", 2500);
                }

                return _objectCountThreshold;
            }

            set { _objectCountThreshold = value; }
        }
        /// <summary>True to allow editing the name in the text box.</summary>
        [Bindable(true)]
        public bool EnableNameEditing
        {
            // Editing is the inverse of the text box's ReadOnly flag, which also gates the
            // Delete/Backspace clearing in OnKeyUp and the typed-name fallback in the Value
            // getter.
            get { return !textName.ReadOnly; }
            set { textName.ReadOnly = !value; }
        }

        /// <summary>True to allow multiple selection in the selection form.</summary>
        [Description("This is the list in the selection control form")]
        [Category("Behavior")]
        [DefaultValue(false)]
        public bool AllowMultiSelect
        {
            get { return _allowMultiSelect; }
            set { _allowMultiSelect = value; }
        }

        /// <summary>True to only display global instances of objects.</summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        public bool GlobalOnlyOverride
        {
            get { return _globalOnlyOverride; }
            set { _globalOnlyOverride = value; }
        }

        /// <summary>True to display only non-global objects.</summary>
        [Category("Behavior")]
        [DefaultValue(false)]
        public bool LocalOnly
        {
            get { return _localOnly; }
            set { _localOnly = value; }
        }

        /// <summary>
        /// True if the filter section should not be shown  on the dialog.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(false)]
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
        /// Where clause for query
        /// </summary>
        [Category("Behavior")]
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

        /// <summary>
        /// Arguments for WhereClause
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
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
        /// Additional filter information, ie: excluded objects
        /// </summary>
        public InStatementInfo Info
        {
            get
            {
                return _inStatementInfo;
            }

            set
            {
                _inStatementInfo = value;
            }
        }

        /// <summary>
        /// True to enable items with type Group in the collection.
        /// </summary>
        [Description("true to allow filtering on groups")]
        [Category("SelectionForm")]
        [DefaultValue(false)]
        public bool GroupsButtonEnabled
        {
            get
            {
                return _groupsButtonEnabled;
            }

            set
            {
                _groupsButtonEnabled = value;
            }
        }
        /// <summary>
        /// True to enable items with subtypes of Object.
        /// </summary>
        [Description("true to allow filtering on objects")]
        [Category("SelectionForm")]
        [DefaultValue(false)]
        public bool ObjectsButtonEnabled
        {
            get
            {
                return _objectsButtonEnabled;
            }

            set
            {
                _objectsButtonEnabled = value;
            }
        }

        /// <summary>
        /// Contains the where clause for the ObjectGroup collection.
        /// </summary>
        [Description("Where clause for the Group collection filter")]
        [Category("Data")]
        [DefaultValue("")]
        public string GroupWhereClause
        {
            get
            {
                return _groupWhereClause;
            }

            set
            {
                // A null assignment is stored as an empty string so the value handed on to the
                // selection forms is never null.
                if (value == null)
                {
                    _groupWhereClause = string.Empty;
                    return;
                }

                _groupWhereClause = value;
            }
        }

        /// <summary>Gets or sets the type of the selected.</summary>
        /// <value>The type of the selected.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public virtual Type SelectedType
        {
            get
            {
                // Resolves through SelectedTypeName, which prefers the current query key's
                // ClassType; an empty name yields null without a TypeManager lookup.
                if (!string.IsNullOrEmpty(this.SelectedTypeName))
                {
                    return TypeManager.Instance[this.SelectedTypeName];
                }
                return null;
            }

            set
            {
                // Unlike the SelectedTypeName setter, a type is only appended when the valid-type
                // list already has entries, so an empty list, which IsMultitypeSelection treats as
                // multi-type, stays empty. Assigning null clears the stored name, but the getter
                // can still report a type taken from the query key.
                _selectedTypeName = value != null ? value.FullName : null;
                if (value != null && _validTypes.Count > 0)
                {
                    if (!_validTypes.Contains(value))
                    {
                        _validTypes.Add(value);
                    }
                }
            }
        }

        /// <summary>Gets or sets the name of the selected object key.</summary>
        /// <value>The name of the selected object key.</value>
        [Bindable(true)]
        public string SelectedName
        {
            get
            {
                return textName.Text;
            }

            set
            {
                textName.Text = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public ObjectKey SelectedObjectKey
        {
            get
            {
                return _selectedObject;
            }

            set
            {
                // clear the list as we are setting a singular value directly.
                _valueList.Clear();

                // Order matters: SetValue(ObjectKey) runs while the list is empty, so no " ..."
                // suffix is added, and the following QueryObjectKey call appends exactly one
                // clone, leaving a list of one that the Value getter reports as a single key. A
                // null key clears the query key and leaves the list empty.
                SetValue(value);
                if (_selectedObject != null)
                {
                    SetValue(new QueryObjectKey(_selectedObject));
                }
                else
                {
                    SetValue((QueryObjectKey)null);
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public QueryObjectKey SelectedQueryKey
        {
            get
            {
                // The query key's Name is refreshed from the text box on every read, so text typed
                // into the box is carried in the returned key; a key whose value is not defined is
                // reported as null.
                if (_queryObjectKey != null)
                {
                    _queryObjectKey.Name = SelectedName;
                }

                return _queryObjectKey != null && _queryObjectKey.IsValueDefined() ? _queryObjectKey : null;
            }

            set
            {
                // clear the list as we are setting a singular value directly.
                _valueList.Clear();

                SetValue(value);
                if (_queryObjectKey != null)
                {
                    // Converts the query key back to an ObjectKey so the displayed name and
                    // _selectedObject follow it; because SetValue(QueryObjectKey) ran first, the
                    // list holds one clone of the new key when the name is built, so no suffix is
                    // added.
                    SetValue(_queryObjectKey.ToObjectKey());
                }
                else
                {
                    SetValue((ObjectKey)null);
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public ICollection<QueryObjectKey> SelectedQueryKeys
        {
            get { return _valueList; }

            set
            {
                // The incoming keys are copied before the list is cleared, so assigning the
                // control's own collection back to this property does not empty it.
                List<QueryObjectKey> keys = value != null ? new List<QueryObjectKey>(value) : null;
                _valueList.Clear();
                
                // whenever the collection is set, add the items to our internal list.
                if (keys != null && keys.Count > 0)
                {
                    // The list is filled before SetValue(ObjectKey) so that its SelectedKeys count
                    // sees every entry and appends " ..." to the name when multi-select is on and
                    // more than one key is present.
                    _valueList.AddRange(keys);

                    // now set the selected key to the first in the list.
                    SetValue(_valueList[0].ToObjectKey());
                    SetValue(_valueList[0]);
                    // SetValue(QueryObjectKey) just appended a clone of the first key, so removing
                    // the last entry brings the list back to exactly the assigned keys; for
                    // example, three keys briefly become four entries and end as three.
                    _valueList.RemoveAt(_valueList.Count - 1);
                    // TextChanged is raised explicitly after a non-empty collection assignment; a
                    // null or empty collection only clears the list and raises nothing here.
                    OnTextChanged(EventArgs.Empty);
                }
            }
        }

        public ICollection<ObjectKey> SelectedKeys
        {
            get
            {
                // Builds a new list on each read from every query key's ClassType and Index, so
                // changes to the returned collection do not reach the control.
                List<ObjectKey> keyList = new List<ObjectKey>();
                foreach (var queryKey in SelectedQueryKeys)
                {
                    ObjectKey key = new ObjectKey(queryKey.ClassType, new object[] { queryKey.Index });
                    keyList.Add(key);
                }

                return keyList;
            }
        }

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

        /// <summary>True to show the the toolbar in the selection control.</summary>
        [Description("true to enable the toolbar")]
        [Category("Selection Controls")]
        [DefaultValue(true)]
        public bool EnableToolbar
        {
            get
            {
                return this._enableToolbar;
            }

            set
            {
                this._enableToolbar = value;
            }
        }

        /// <summary>Defines the default loading options for the control</summary>
        [Description("what to show on initial load")]
        [Category("Selection Controls")]
        [DefaultValue(LoadOptionsForInitialization.ObjectsOnly)]
        public LoadOptionsForInitialization LoadOnInitilization
        {
            get
            {
                return this._loadOnInitilization;
            }

            set
            {
                this._loadOnInitilization = value;
            }
        }

        /// <summary>
        /// Handed unchanged to the compound selection form; nothing else in this control reads it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(false)]
        public Control HyjackedParent { get; set; }

        /// <summary>
        /// Also handed unchanged to the compound selection form and not read elsewhere in this
        /// control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(false)]
        public IEnumerable<IDataServiceObject> StaticDisplayList { get; set; }

        public object Value
        {
            get
            {
                object valueReturn = null;
                // Reports by list size: one entry gives the validated SelectedQueryKey, several
                // give the list itself, and none gives the typed text only when name editing is
                // on, otherwise null.
                if (_valueList.Count == 1)
                {
                    valueReturn = SelectedQueryKey;
                }
                else if (_valueList.Count > 1)
                {
                    valueReturn = _valueList;
                }
                else if (EnableNameEditing)
                {
                    valueReturn = SelectedName;
                }

                return valueReturn;
            }

            set
            {
                // Dispatches on the runtime type and the first matching check wins; a value of any
                // other type is ignored without changing the selection, and null clears it through
                // SelectedQueryKey.
                if (value is string)
                {
                    SelectedName = (string)value;
                }
                else if (value is ObjectKey)
                {
                    SelectedObjectKey = (ObjectKey)value;
                }
                else if (value is QueryObjectKey)
                {
                    SelectedQueryKey = value as QueryObjectKey;
                }
                else if (value is ICollection<QueryObjectKey>)
                {
                    SelectedQueryKeys = value as ICollection<QueryObjectKey>;
                }
                else if (value == null)
                {
                    SelectedQueryKey = null;
                }
            }
        }

        #endregion

        #region Constructors and finalizer

        public ObjectSelectionControl()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>The set valid types.</summary>
        /// <param name="types">The types.</param>
        public void SetValidTypes(IEnumerable<Type> types)
        {
            // clear out the old types if there are any.
            _validTypes.Clear();

            // Replaces the valid-type list; the current selected type is re-added when missing so
            // the selection stays among the allowed types. A null argument leaves the list empty
            // and clears the stored selected type name.
            if (types != null)
            {
                _validTypes.AddRange(types);
                if (SelectedType != null && !_validTypes.Contains(SelectedType))
                {
                    _validTypes.Add(SelectedType);
                }
            }
            else
            {
                SelectedType = null;
            }
        }

        public void SetSelectionParam(Type selectedType, SelectionParam selectionParam)
        {
            // The first parameters registered for a type are kept and later calls for the same
            // type are ignored; a null type makes the dictionary lookup throw.
            if (!_selectionParamDictionary.ContainsKey(selectedType))
            {
                _selectionParamDictionary.Add(selectedType, selectionParam);
            }
        }

        #endregion

        #region Protected Properties

        protected List<ObjectKey> DefaultSelectedObjects
        {
            get
            {
                // This same list instance is copied into the compound form as its preselection and
                // is refilled after a confirmed multi-select.
                return _defaultSelectedObjects;
            }
        }

        public bool AllowDeselection
        {
            get { return _allowDeselection; }
            set { _allowDeselection = value; }
        }

        public string EditModeOnColumnName { get; set; }
        #endregion
        
        #region Public Methods

        /// <summary>Returns true if we should allow selecting multiple objects of different types.</summary>
        /// <returns>If the query key is set up as a fixed class type, we should return false.</returns>
        public bool IsMultitypeSelection()
        {
            // Example: two valid types and no template gives true; exactly one valid type gives
            // false; no valid types with a template whose IsFixedTypeSelection is true gives
            // false. An empty type list counts as multi-type unless the template fixes it.
            return _validTypes.Count != 1 && (_queryObjectKeyTemplate == null
                   || !_queryObjectKeyTemplate.IsFixedTypeSelection());
        }

        #endregion

        #region Protected And Private Methods

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            ShowPromptSelectionForm();
        }

        private void textName_TextChanged(object sender, EventArgs e)
        {
            // Typing and every SelectedName assignment are re-raised as this control's
            // TextChanged.
            this.OnTextChanged(e);
        }

        private void textName_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void textName_KeyUp(object sender, KeyEventArgs e)
        {
            // Routed to the overridden OnKeyUp so Delete and Backspace in the text box can clear
            // the selection.
            OnKeyUp(e);
        }

        /// <summary>Show the selection form used to select the object, and additionally, the type of the instance.
        /// This function sets the object name string and the value of the object selected.</summary>
        protected virtual void ShowPromptSelectionForm()
        {
            this.SelectObjects();
        }

        protected void SelectObjects()
        {
            // The current key is passed so a cancelled single-selection dialog returns it and it
            // is re-applied here.
            List<ObjectKey> selectedKeys = ShowObjectSelectionForm(SelectedObjectKey);
            List<QueryObjectKey> queryObjectKeys = new List<QueryObjectKey>();
            // The name is blanked first and is rebuilt only when SelectedQueryKeys applies the
            // first key; with an empty result the list ends empty and the name stays blank.
            this.SelectedName = "";
            foreach (ObjectKey objectKey in selectedKeys)
            {
                // Each refreshed key is assigned into the shared _queryObjectKey, so a clone
                // captures it before the next iteration overwrites it; the clones that SetValue
                // also appends to _valueList are dropped when SelectedQueryKeys clears the list.
                SetValue(new QueryObjectKey(Misc.Utility.RefreshObjectKey(objectKey, !this.EnableNameEditing)));
                queryObjectKeys.Add(_queryObjectKey.Clone() as QueryObjectKey);
            }

            SelectedQueryKeys = queryObjectKeys;

        }

        public void SetDefaultSelectedObjects(IEnumerable<ObjectKey> initialObjectKeysSelected)
        {
            // Same flow as SelectObjects but from the given keys, which are also kept as the
            // compound form's preselection; a null argument makes AddRange throw after the list
            // was already cleared.
            this.DefaultSelectedObjects.Clear();
            this.DefaultSelectedObjects.AddRange(initialObjectKeysSelected);

            List<QueryObjectKey> queryObjectKeys = new List<QueryObjectKey>();
            this.SelectedName = "";
            foreach (ObjectKey objectKey in this.DefaultSelectedObjects)
            {
                this.SetValue(new QueryObjectKey(Misc.Utility.RefreshObjectKey(objectKey, !this.EnableNameEditing)));
                queryObjectKeys.Add(this._queryObjectKey.Clone() as QueryObjectKey);
            }

            this.SelectedQueryKeys = queryObjectKeys;

        }

        public Type ShowTypeSelectionForm(Type defaultType)
        {
            Type defaultSelectedType = defaultType;

            // A type-picker dialog over the valid types with the group, objects and new buttons
            // disabled.
            SelectionControl selectionControl = new SelectionControl();
            selectionControl.TypePickerTypeList = this._validTypes;
            selectionControl.FormHelpProvider = new HelpProvider();
            selectionControl.DialogType = SelectionControlType.ObjectTypeSelection;
            selectionControl.EnableGroupButton = selectionControl.EnableObjectsButton = false;
            selectionControl.EnableNewButton = false;
            if (selectionControl.DoSelectionControl() == DialogResult.OK)
            {
                ListViewItem itemSelected = selectionControl.Value as ListViewItem;
                if (itemSelected != null && itemSelected.Tag != null)
                {
                    ObjectKey objectKeySelected = itemSelected.Tag as ObjectKey;

                    if (objectKeySelected != null)
                    {
                        defaultSelectedType = objectKeySelected.ClassType;
                    }
                }
            }
            // Returns defaultType unless the dialog is confirmed with a list item whose Tag is an
            // ObjectKey, in which case that key's class type is returned.
            return defaultSelectedType;
        }

        public List<ObjectKey> ShowObjectSelectionForm(ObjectKey defaultKey)
        {
            List<ObjectKey> objectKeyList = new List<ObjectKey>();
            ObjectKey objectSelectedKey = defaultKey;
            Type selectedType = SelectedType;

            // The object count is only queried when the other three conditions are all false, so
            // no count runs for a null type. Example: one valid type, single select and 3000
            // objects against a threshold of 2500 opens the compound form; 100 objects opens the
            // simple one.
            bool showCompoundForm = IsMultitypeSelection() || selectedType == null || AllowMultiSelect
                                    || DataUtilities.CountObjects(selectedType, null, null) > ObjectCountThreshold;
            if (showCompoundForm)
            {
                using (ObjectSelectionControlForm selectionForm = new ObjectSelectionControlForm(this._validTypes, selectedType, AllowMultiSelect, 
                    this.GlobalOnlyOverride, this.LocalOnly, NoFilter, this.WhereClause, this.WhereArgs, this.Info, this.GroupsButtonEnabled, this.ObjectsButtonEnabled, this.GroupWhereClause, this.ObjectCountThreshold, this.HyjackedParent, this.EnableToolbar, this.LoadOnInitilization, this.EditModeOnColumnName, this.StaticDisplayList))
                {

                    // The handler swaps the form's filters when the user changes type, using
                    // parameters registered through SetSelectionParam.
                    selectionForm.TypeSelectionChanged += selectionForm_TypeSelectionChanged;
                    selectionForm.AllowTypeOnlySelection = this.IsMultitypeSelection();
                    selectionForm.EnableNewButton = this.EnableNewButton;
                    selectionForm.AllowDeselection = this.AllowDeselection;
                    selectionForm.DefaultSelectedObjects.Clear();
                    selectionForm.DefaultSelectedObjects.AddRange(this.DefaultSelectedObjects);

                    bool doDialog = true;
                    // With PreventLoading set, the dialog is not shown and control falls to the
                    // cancel path, which in multi-select mode returns the default selection.
                    if (selectionForm.PreventLoading)
                    {
                        doDialog = false;
                    }

                    if (doDialog && selectionForm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (this.AllowMultiSelect)
                        {
                            // A confirmed multi-select replaces the default list so the same
                            // objects are preselected next time; objectSelectedKey is nulled so
                            // defaultKey is not appended as well.
                            objectKeyList.AddRange(selectionForm.SelectedObjects);
                            DefaultSelectedObjects.Clear();
                            DefaultSelectedObjects.AddRange(selectionForm.SelectedObjects);
                            objectSelectedKey = null;
                        }
                        else
                        {
                            objectSelectedKey = selectionForm.SelectedObject;
                            // if the selected object key is null, and the selection forms have the SelectedType set,
                            // and the selection is not fixed to a specific type, then we can set the selected key to 
                            // TypeOnlyKey
                            if (objectSelectedKey == null && selectionForm.SelectedType != null && IsMultitypeSelection())
                            {
                                objectSelectedKey = new ObjectKey(selectionForm.SelectedType);
                            }
                        }
                    }
                    else if (AllowMultiSelect)
                    {
                        // Cancelling a multi-select returns the current default selection instead
                        // of an empty list, so callers keep the earlier choice.
                        objectKeyList.AddRange(DefaultSelectedObjects);
                        objectSelectedKey = null;
                    }
                }
            }
            else
            {
                using (SelectionControl selectionForm = new SelectionControl())
                {
                    // launch the form that only supports one type of selection.
                    selectionForm.FormHelpProvider = new HelpProvider();
                    // The simple dialog is bound to selectedType and gets the where clauses, scope
                    // flags, filter flag, group button and where arguments from this control.
                    selectionForm.DialogType = SelectionControlType.SelectionControl;
                    selectionForm.WhereClause = WhereClause;
                    selectionForm.GroupWhereClause = GroupWhereClause;
                    selectionForm.GlobalOnlyOverride = GlobalOnlyOverride;
                    selectionForm.LocalOnly = LocalOnly;
                    selectionForm.NoFilter = NoFilter;
                    selectionForm.EnableGroupButton = GroupsButtonEnabled;
                    selectionForm.SetCollectionArgs(WhereArgs);

                    if (selectionForm.DoSelectionControl(selectedType) == DialogResult.OK)
                    {
                        // On cancel objectSelectedKey keeps defaultKey, so the current key comes
                        // back to the caller.
                        objectSelectedKey = selectionForm.Value as ObjectKey;
                    }
                }
            }

            // Outside multi-select the result holds at most one key; a null key yields an empty
            // list.
            if (objectSelectedKey != null)
            {
                objectKeyList.Add(objectSelectedKey);
            }

            return objectKeyList;
        }

        /// <summary>Handles the TypeSelectionChanged event of the selectionForm control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs">EventArgs</see> instance containing the event data.</param>       
        private void selectionForm_TypeSelectionChanged(object sender, EventArgs e)
        {
            ObjectSelectionControlForm selectionForm = sender as ObjectSelectionControlForm;
            if (selectionForm != null)
            {
                Type selectedType = selectionForm.SelectedType;
                // Registered parameters replace the where clause, arguments and excluded objects,
                // leaving the form's GroupWhereClause as it is; otherwise the control's own
                // settings are restored, so switching back to an unregistered type undoes an
                // earlier override.
                if (_selectionParamDictionary.ContainsKey(selectedType))
                {
                    SelectionParam selectionParam = _selectionParamDictionary[selectedType];
                    selectionForm.WhereClause = selectionParam.WhereClause;
                    selectionForm.WhereArgs = selectionParam.WhereArgs;
                    selectionForm.Info = selectionParam.ExcludedObjects;
                }
                else
                {
                    selectionForm.WhereClause = this.WhereClause;
                    selectionForm.WhereArgs = this.WhereArgs;
                    selectionForm.GroupWhereClause = this.GroupWhereClause;
                    selectionForm.Info = this.Info;
                }
            }
        }

        /// <summary>
        /// Sets the selected object key and displays its name.
        /// </summary>
        /// <param name="value">The object key.</param>
        protected virtual void SetValue(ObjectKey value)
        {
            // The stored key is the refreshed one, and a null input clears the displayed name.
            _selectedObject = Misc.Utility.RefreshObjectKey(value, !this.EnableNameEditing);
            if (_selectedObject != null)
            {
                if (DataUtilities.IsObjectKeyTypeOnly(_selectedObject))
                {
                    // A type-only key changes the text only in multi-type selection, where it
                    // shows the translated type name through the DynamicSelectionAnyType format;
                    // otherwise the text keeps its current value.
                    if (IsMultitypeSelection())
                    {
                        string typeName =
                            _selectedObject.ClassType != null
                                ? CoreUtilities.GetTranslatedNameFromType(_selectedObject.ClassType)
                                : "";
                        SelectedName = string.Format(Properties.Resources.DynamicSelectionAnyType, typeName);
                    }
                }
                else
                {
                    // Name order: the key's Name tag, then its Guid as text, then the
                    // DeletedObject resource when neither gives non-empty text.
                    object name;
                    if (_selectedObject.Tag.TryGetValue("Name", out name))
                    {
                        // Get the name from the object returned instead of trusting what the user puts in since this
                        // field (control) can be set by load as well as the browse screen.
                        SelectedName = name as string;
                    }
                    else if (_selectedObject.Guid != Guid.Empty)
                    {
                        SelectedName = _selectedObject.Guid.ToString();
                    }

                    if (string.IsNullOrEmpty(SelectedName))
                    {
                        SelectedName = Properties.Resources.DeletedObject;
                    }
                }

                // SelectedKeys is built from _valueList, so the suffix depends on the list being
                // filled before this runs; for example, three keys with multi-select on show the
                // first name followed by " ...".
                if (AllowMultiSelect && SelectedKeys.Count > 1)
                {
                    SelectedName += " ...";
                }
            }
            else
            {
                SelectedName = null;
            }
        }

        /// <summary>Set the query object key. Since the query object key can hold type only objects, it is better
        /// to use this attribute to store the object types than the ObjectKey.</summary>
        /// <param name="value">The value.</param>
        protected virtual void SetValue(QueryObjectKey value)
        {
            // The first call records its argument as the template, even a null, and later calls
            // replace it only while it is still null; IsMultitypeSelection reads it.
            if (_queryObjectKeyTemplate == null)
            {
                _queryObjectKeyTemplate = value;
            }

            if (_queryObjectKey == null)
            {
                // When no current key exists, the template instance itself becomes the current
                // key, so later Assign calls write into that same object.
                _queryObjectKey = _queryObjectKeyTemplate;
            }

            // If both are null the value is taken as is; otherwise a non-null value is copied in
            // with Assign, and null clears the current key.
            if (_queryObjectKey == null)
            {
                _queryObjectKey = value;
            }
            else if (value != null)
            {
                _queryObjectKey.Assign(value);
            }
            else
            {
                _queryObjectKey = null;
            }

            if (_queryObjectKey != null)
            {
                // A clone is appended so later Assign calls on the shared key do not change
                // entries already in the list; callers that must not keep this entry, such as the
                // SelectedQueryKeys setter, remove it.
                _valueList.Add(_queryObjectKey.Clone() as QueryObjectKey);
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Only an editable box clears on Delete or Backspace; Value = null goes through
            // SelectedQueryKey, emptying the list and the name.
            if (!textName.ReadOnly)
            {
                if (e.KeyCode == Keys.Delete ||
                    e.KeyCode == Keys.Back)
                {
                    Value = null;
                }
            }
            base.OnKeyUp(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the text box and browse button, applies their localized layout from the
        /// resources, and routes the text box's text and key events and the button click to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ObjectSelectionControl));
            this.textName = new TextBox();
            this.buttonBrowse = new Button();
            this.SuspendLayout();
            // 
            // textName
            // 
            resources.ApplyResources(this.textName, "textName");
            this.textName.BackColor = System.Drawing.SystemColors.Window;
            this.textName.Name = "textName";
            this.textName.TextChanged += new EventHandler(this.textName_TextChanged);
            this.textName.KeyDown += new KeyEventHandler(this.textName_KeyDown);
            this.textName.KeyUp += new KeyEventHandler(this.textName_KeyUp);
            // 
            // buttonBrowse
            // 
            resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
            // 
            // ObjectSelectionControl
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.textName);
            this.Name = "ObjectSelectionControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Fields
        private IContainer components;

        private Button buttonBrowse;

        private TextBox textName;

        private string _selectedTypeName;

        private bool _allowMultiSelect;

        private bool _globalOnlyOverride;

        private bool _localOnly;

        private bool _noFilter;

        private string _whereClause;

        private object[] _whereArgs;

        private InStatementInfo _inStatementInfo;

        private bool _groupsButtonEnabled;

        private bool _objectsButtonEnabled;

        private string _groupWhereClause;

        private bool _enableNewButton;

        private LoadOptionsForInitialization _loadOnInitilization = LoadOptionsForInitialization.ObjectsOnly;

        /// <summary>
        /// Refreshed key last given to SetValue(ObjectKey); source of the displayed name and of
        /// SelectedObjectKey.
        /// </summary>
        private ObjectKey _selectedObject;

        private QueryObjectKey _queryObjectKey;

        /// <summary>
        /// First query key recorded by SetValue(QueryObjectKey); it decides whether
        /// IsMultitypeSelection is fixed to one type.
        /// </summary>
        private QueryObjectKey _queryObjectKeyTemplate;

        /// <summary>
        /// Current selection as cloned query keys; its count decides what Value returns and whether
        /// the name gets the " ..." suffix.
        /// </summary>
        private List<QueryObjectKey> _valueList = new List<QueryObjectKey>();

        private bool _enableToolbar = true;

        private List<ObjectKey> _defaultSelectedObjects = new List<ObjectKey>();

        /// <summary>
        /// Types offered to the selection forms; exactly one entry makes the selection single-type.
        /// </summary>
        private List<Type> _validTypes = new List<Type>();

        /// <summary>
        /// Per-type filter overrides read when the compound form changes type; the first
        /// registration for a type is kept.
        /// </summary>
        private Dictionary<Type, SelectionParam> _selectionParamDictionary = new Dictionary<Type, SelectionParam>();
        private bool _allowDeselection;
        #endregion

        /// <summary>
        /// Per-type where clause, arguments and excluded objects that replace the control's own
        /// filters when the compound form switches to that type.
        /// </summary>
        public class SelectionParam
        {
            public SelectionParam(string whereClause, object[] whereArgs, InStatementInfo excludedObjects)
            {
                this.WhereClause = whereClause;
                this.WhereArgs = whereArgs;
                this.ExcludedObjects = excludedObjects;
            }

            public string WhereClause { get; set; }

            public object[] WhereArgs { get; set; }

            public InStatementInfo ExcludedObjects { get; set; }
        }
    }
}
