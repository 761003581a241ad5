namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// The dialog of a DynamicSelectionControl: the operator picks one of the selectable types, then either one object
    /// of that type or "any object of the type" (a key of the type with ID 0, resolved when the action runs).
    /// </summary>
    public class DynamicSelectionForm : Form
    {
        private readonly IDataServiceObject _dataObject;
        private readonly System.Windows.Forms.ComboBox _types = new System.Windows.Forms.ComboBox();
        private readonly System.Windows.Forms.ListBox _objects = new System.Windows.Forms.ListBox();
        private ObjectKey _selectedObject;
        private string _selectedObjectName;

        public DynamicSelectionForm(IDataServiceObject dataObject)
        {
            _dataObject = dataObject;
            this.Text = Resources.DynamicSelectionTitle;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.Width = 360;
            this.Height = 420;

            _types.Dock = DockStyle.Top;
            _types.DropDownStyle = ComboBoxStyle.DropDownList;
            _types.SelectedIndexChanged += new EventHandler(this.Types_SelectedIndexChanged);
            _objects.Dock = DockStyle.Fill;
            _objects.DoubleClick += new EventHandler(this.OK_Click);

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

            this.Controls.Add(_objects);
            this.Controls.Add(_types);
            this.Controls.Add(buttons);
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        /// <summary>
        /// Whether template objects are offered too (null: as the type decides).
        /// </summary>
        public bool? ShowTempaltes { get; set; }

        /// <summary>
        /// The chosen object, or a key of the chosen type with ID 0 for any object of it; set before showing to
        /// preselect it.
        /// </summary>
        public ObjectKey SelectedObject
        {
            get { return _selectedObject; }
            set { _selectedObject = value; }
        }

        public string SelectedObjectName
        {
            get { return _selectedObjectName; }
            set { _selectedObjectName = value; }
        }

        /// <summary>
        /// The translated name of the chosen type.
        /// </summary>
        public string SelectedObjectTypeName
        {
            get
            {
                LabeledItem item = _types.SelectedItem as LabeledItem;
                return item != null ? item.ItemLabel : string.Empty;
            }
        }

        /// <summary>
        /// The types offered; the preselected object's type, else the first, is chosen.
        /// </summary>
        public void SetSelectableTypes(Type[] types)
        {
            _types.Items.Clear();
            if (types == null)
            {
                return;
            }
            foreach (Type type in types)
            {
                _types.Items.Add(new LabeledItem(CoreUtilities.GetTranslatedNameFromType(type), type));
            }
            Type preselected = _selectedObject != null ? _selectedObject.ClassType : null;
            int index = preselected != null ? _types.Items.IndexOf(new LabeledItem(null, preselected)) : -1;
            _types.SelectedIndex = index >= 0 ? index : (_types.Items.Count > 0 ? 0 : -1);
        }

        private void Types_SelectedIndexChanged(object sender, EventArgs e)
        {
            _objects.Items.Clear();
            LabeledItem typeItem = _types.SelectedItem as LabeledItem;
            if (typeItem == null)
            {
                return;
            }
            Type type = (Type)typeItem.ItemData;
            _objects.Items.Add(new LabeledItem(string.Format(CultureInfo.CurrentCulture, Resources.DynamicSelectionAnyType, typeItem.ItemLabel), new ObjectKey(type, 0)));
            using (IDataServiceCollection objects = ClientServerConnection.Instance.FindCollection(type, null, null) as IDataServiceCollection)
            {
                if (objects != null)
                {
                    foreach (IDataServiceObject dso in objects)
                    {
                        if (ShowTempaltes == false && dso.ObjectKey != null && object.Equals(dso.Property["Template"], true))
                        {
                            continue;
                        }
                        object name = dso.Property["Name"];
                        _objects.Items.Add(new LabeledItem(name != null ? name.ToString() : dso.ObjectKey.ToString(), dso.ObjectKey));
                    }
                }
            }
            int index = _selectedObject != null ? _objects.Items.IndexOf(new LabeledItem(null, _selectedObject)) : -1;
            _objects.SelectedIndex = index >= 0 ? index : 0;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            LabeledItem item = _objects.SelectedItem as LabeledItem;
            if (item == null)
            {
                return;
            }
            _selectedObject = (ObjectKey)item.ItemData;
            // Any object of the type has no name of its own: the control shows the any-type label.
            _selectedObjectName = _objects.SelectedIndex == 0 ? null : item.ItemLabel;
            this.DialogResult = DialogResult.OK;
        }
    }
}
