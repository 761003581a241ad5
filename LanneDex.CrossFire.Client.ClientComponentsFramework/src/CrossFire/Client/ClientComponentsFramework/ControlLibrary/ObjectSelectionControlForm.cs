namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// The object picker of the edit forms: the operator chooses one of the valid types (when there are several), then
    /// one object of it, or several when multiselection is on. The objects are those of the type that the where clause
    /// and its arguments select, or the static list when one is given.
    /// </summary>
    public class ObjectSelectionControlForm : Form
    {
        private readonly List<Type> _validTypes;
        private readonly System.Windows.Forms.ComboBox _types = new System.Windows.Forms.ComboBox();
        private readonly System.Windows.Forms.ListView _objects = new System.Windows.Forms.ListView();
        private readonly System.Windows.Forms.Button _newButton = new System.Windows.Forms.Button();
        private readonly IEnumerable<IDataServiceObject> _staticDisplayList;
        private readonly List<ObjectKey> _defaultSelectedObjects = new List<ObjectKey>();
        private List<ObjectKey> _selectedObjects = new List<ObjectKey>();

        /// <summary>
        /// A single type is wrapped in a one-entry list, so the type list is hidden and that type
        /// is always the one listed.
        /// </summary>
        public ObjectSelectionControlForm(Type type, bool allowMultiSelect)
            : this(new List<Type> { type }, allowMultiSelect)
        {
        }

        public ObjectSelectionControlForm(List<Type> validTypes, bool allowMultiSelect)
            : this(validTypes, allowMultiSelect, false, false, false, null, null, null)
        {
        }

        public ObjectSelectionControlForm(List<Type> validTypes, bool allowMultiSelect, bool globalOnlyOverride, bool localOnly, bool noFilter,
            string whereClause, object[] whereArgs, InStatementInfo info)
            : this(validTypes, null, allowMultiSelect, globalOnlyOverride, localOnly, noFilter, whereClause, whereArgs, info, false, true, null, 0,
                   null, true, LoadOptionsForInitialization.ObjectsOnly, null, null)
        {
        }

        /// <summary>
        /// The type-change handler is attached only after the initial index is set, so building the
        /// form neither raises TypeSelectionChanged nor lists objects. The first listing waits for
        /// OnLoad, so properties set after construction still apply to it.
        /// </summary>
        public ObjectSelectionControlForm(List<Type> validTypes, Type selectedType, bool allowMultiSelect, bool globalOnlyOverride, bool localOnly,
            bool noFilter, string whereClause, object[] whereArgs, InStatementInfo info, bool groupsButtonEnabled, bool objectsButtonEnabled,
            string groupWhereClause, int objectCountThreshold, Control hyjackedParent, bool enableToolbar,
            LoadOptionsForInitialization loadOnInitialization, string editModeOnColumnName, IEnumerable<IDataServiceObject> staticDisplayList)
        {
            // A null list counts as no valid type, which makes PreventLoading true.
            _validTypes = validTypes ?? new List<Type>();
            _staticDisplayList = staticDisplayList;
            this.GlobalOnlyOverride = globalOnlyOverride;
            this.LocalOnly = localOnly;
            this.NoFilter = noFilter;
            this.WhereClause = whereClause;
            this.WhereArgs = whereArgs;
            this.Info = info;
            this.EnableGroupButton = groupsButtonEnabled;
            this.EnableObjectsButton = objectsButtonEnabled;
            this.GroupWhereClause = groupWhereClause;
            // Defaults to true, so OK with nothing chosen is accepted unless the owner turns this
            // off.
            this.AllowDeselection = true;

            this.Text = Resources.ObjectSelectionTitle;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.Width = 420;
            this.Height = 460;

            _types.Dock = DockStyle.Top;
            _types.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (Type type in _validTypes)
            {
                _types.Items.Add(new LabeledItem(CoreUtilities.GetTranslatedNameFromType(type), type));
            }
            // With a single type the list stays hidden but still holds that type, so SelectedType
            // still returns it.
            _types.Visible = _validTypes.Count > 1;

            _objects.Dock = DockStyle.Fill;
            _objects.View = View.Details;
            _objects.FullRowSelect = true;
            _objects.HideSelection = false;
            _objects.MultiSelect = allowMultiSelect;
            _objects.Columns.Add(Resources.ObjectSelectionNameColumn, 360);
            // A double click accepts the selection under the same rules as OK.
            _objects.DoubleClick += new EventHandler(this.OK_Click);

            _newButton.Text = Resources.NewVerbDisplayName;
            _newButton.Visible = false;
            _newButton.Click += new EventHandler(this.New_Click);
            System.Windows.Forms.Button ok = new System.Windows.Forms.Button();
            ok.Text = Resources.OKButton;
            ok.Click += new EventHandler(this.OK_Click);
            System.Windows.Forms.Button cancel = new System.Windows.Forms.Button();
            cancel.Text = Resources.CancelButton;
            cancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            buttons.Controls.Add(_newButton);

            // Docking runs from the last control added to the first, so the buttons take the
            // bottom and the type list the top. The object list, added first, then fills what is
            // left.
            this.Controls.Add(_objects);
            this.Controls.Add(_types);
            this.Controls.Add(buttons);
            this.AcceptButton = ok;
            this.CancelButton = cancel;

            // A selected type that is not among the valid ones gives -1, and the first type is
            // used instead.
            int index = selectedType != null ? _validTypes.IndexOf(selectedType) : -1;
            // With no valid type nothing is selected, so SelectedType is null and LoadObjects
            // lists nothing.
            if (_types.Items.Count > 0)
            {
                _types.SelectedIndex = index >= 0 ? index : 0;
            }
            _types.SelectedIndexChanged += new EventHandler(this.Types_SelectedIndexChanged);
        }

        /// <summary>
        /// Raised when the operator picks another type, before its objects are listed (the owner may change the where
        /// clause for it).
        /// </summary>
        public event EventHandler TypeSelectionChanged;

        /// <summary>
        /// Raised by the New button; a handler that creates the object sets Handled.
        /// </summary>
        public event EventHandler<HandledEventArgs> OnNewObject;

        public string WhereClause { get; set; }

        public object[] WhereArgs { get; set; }

        public InStatementInfo Info { get; set; }

        public string GroupWhereClause { get; set; }

        public bool GlobalOnlyOverride { get; set; }

        public bool LocalOnly { get; set; }

        public bool NoFilter { get; set; }

        /// <summary>
        /// Only false hides templates; null and true both list them.
        /// </summary>
        public bool? ShowTempaltes { get; set; }

        public bool EnableGroupButton { get; set; }

        public bool EnableObjectsButton { get; set; }

        /// <summary>
        /// Whether OK with no object chosen is accepted (the type alone then stands for the choice).
        /// </summary>
        public bool AllowTypeOnlySelection { get; set; }

        /// <summary>
        /// Whether OK with nothing chosen is accepted (no object).
        /// </summary>
        public bool AllowDeselection { get; set; }

        public bool EnableNewButton
        {
            get { return _newButton.Visible; }
            set { _newButton.Visible = value; }
        }

        /// <summary>
        /// True when there is nothing to pick from (no valid type), so the owner does not show the form.
        /// </summary>
        public bool PreventLoading
        {
            get { return _validTypes.Count == 0; }
        }

        /// <summary>
        /// The objects chosen when the form opens.
        /// </summary>
        public List<ObjectKey> DefaultSelectedObjects
        {
            get { return _defaultSelectedObjects; }
        }

        public Type SelectedType
        {
            get
            {
                LabeledItem item = _types.SelectedItem as LabeledItem;
                return item != null ? (Type)item.ItemData : null;
            }
            set
            {
                // selects the type in the list, when the list holds it
                foreach (LabeledItem item in _types.Items)
                {
                    // Types are matched by reference. A type not in the list leaves the current
                    // choice unchanged. After construction a change raises TypeSelectionChanged
                    // and relists the objects.
                    if ((Type)item.ItemData == value)
                    {
                        _types.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        public ObjectKey SelectedObject
        {
            // Null when nothing was chosen.
            get { return _selectedObjects.FirstOrDefault(); }
        }

        public List<ObjectKey> SelectedObjects
        {
            get { return _selectedObjects; }
        }

        public void ClearSelection()
        {
            // The list is replaced rather than cleared, so a list read earlier from
            // SelectedObjects keeps its keys.
            _selectedObjects = new List<ObjectKey>();
            _defaultSelectedObjects.Clear();
            _objects.SelectedItems.Clear();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.LoadObjects();
        }

        private void Types_SelectedIndexChanged(object sender, EventArgs e)
        {
            EventHandler handler = TypeSelectionChanged;
            if (handler != null)
            {
                // The owner is told before the objects are fetched, so a where clause it changes
                // here is the one used.
                handler(this, EventArgs.Empty);
            }
            this.LoadObjects();
        }

        /// <summary>
        /// Lists the objects of the chosen type and selects the default ones.
        /// </summary>
        private void LoadObjects()
        {
            _objects.Items.Clear();
            Type type = this.SelectedType;
            if (type == null)
            {
                return;
            }
            // A static list takes precedence, and the where clause and its arguments are then not
            // used. The type filter below still applies.
            IEnumerable<IDataServiceObject> objects = _staticDisplayList;
            IDataServiceCollection collection = null;
            if (objects == null)
            {
                // A result that is not a data service collection is treated as no objects.
                collection = ClientServerConnection.Instance.FindCollection(type, this.WhereClause, this.WhereArgs) as IDataServiceCollection;
                objects = collection != null ? collection.Cast<IDataServiceObject>() : Enumerable.Empty<IDataServiceObject>();
            }
            try
            {
                foreach (IDataServiceObject dso in objects)
                {
                    // A static list may hold nulls or objects of other types; only instances of
                    // the chosen type are listed.
                    if (dso == null || !type.IsInstanceOfType(dso))
                    {
                        continue;
                    }
                    // Only a boxed true counts as a template; null or any other value does not.
                    if (this.ShowTempaltes == false && object.Equals(dso.Property["Template"], true))
                    {
                        continue;
                    }
                    object name = dso.Property["Name"];
                    // An object without a name is shown by its key.
                    ListViewItem item = new ListViewItem(name != null ? name.ToString() : dso.ObjectKey.ToString());
                    item.Tag = dso.ObjectKey;
                    // The default keys are applied again on every listing, including after a type
                    // change.
                    item.Selected = _defaultSelectedObjects.Contains(dso.ObjectKey);
                    _objects.Items.Add(item);
                }
            }
            finally
            {
                // Only the collection fetched here is disposed; a static list belongs to the
                // owner.
                if (collection != null)
                {
                    collection.Dispose();
                }
            }
        }

        private void New_Click(object sender, EventArgs e)
        {
            EventHandler<HandledEventArgs> handler = OnNewObject;
            HandledEventArgs args = new HandledEventArgs(false);
            if (handler != null)
            {
                handler(this, args);
            }
            // The list is refreshed only when a handler reports that it created the object.
            if (args.Handled)
            {
                this.LoadObjects();
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // Each Tag holds the ObjectKey stored when the item was listed.
            List<ObjectKey> chosen = _objects.SelectedItems.Cast<ListViewItem>().Select(item => (ObjectKey)item.Tag).ToList();
            // OK carries no DialogResult of its own, so returning here keeps the form open.
            if (chosen.Count == 0 && !this.AllowTypeOnlySelection && !this.AllowDeselection)
            {
                return;
            }
            // The selection changes only on an accepted OK; Cancel leaves the previous one.
            _selectedObjects = chosen;
            this.DialogResult = DialogResult.OK;
        }
    }
}
