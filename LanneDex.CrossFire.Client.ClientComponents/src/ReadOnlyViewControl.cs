using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.CrossFire.Client.ClientComponents
{
    /// <summary>
    /// A read-only view of one object: a list of its named values above an optional content
    /// control. Derived views name the properties and fill the content when the object is set.
    /// </summary>
    public abstract class ReadOnlyViewControl : UserControl, IClientComponentControlBuilder
    {
        private readonly ListView _values = new ListView { Dock = DockStyle.Fill, View = View.Details, HeaderStyle = ColumnHeaderStyle.None, FullRowSelect = true, Height = 140 };
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly BindingSource _bindingSource = new BindingSource();
        private IDataServiceObject _dataObject;

        protected ReadOnlyViewControl()
        {
            _values.Columns.Add(string.Empty, 160);
            _values.Columns.Add(string.Empty, 400);
            Controls.Add(_values);
        }

        /// <summary>
        /// The view's main area under the values (the values fill the view when there is none).
        /// </summary>
        protected Control Content
        {
            set
            {
                _values.Dock = DockStyle.Top;
                value.Dock = DockStyle.Fill;
                Controls.Add(value);
                value.BringToFront();
            }
        }

        /// <summary>
        /// The properties of the object shown, each listed under its translated name.
        /// </summary>
        protected abstract string[] PropertyNames { get; }

        /// <summary>
        /// Fills the content for the object shown (null clears it).
        /// </summary>
        protected virtual void ShowContent(IDataServiceObject dataObject)
        {
        }

        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        public virtual string HelpKeyWord
        {
            get { return null; }
        }

        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                _dataObject = value;
                _bindingSource.DataSource = value;
                _values.Items.Clear();
                if (value != null)
                {
                    foreach (string name in PropertyNames)
                    {
                        System.Reflection.PropertyInfo property = value.GetType().GetProperty(name);
                        object shown = property == null ? null : property.GetValue(value, null);
                        _values.Items.Add(new ListViewItem(new[] { CoreUtilities.GetTranslatedPropertyName(value.GetType(), name) ?? name, shown == null ? string.Empty : shown.ToString() }));
                    }
                }
                ShowContent(value);
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return _errorProvider; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return _helpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return _toolTip; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return _bindingSource; }
        }

        public ClientComponentFormBehavior Behavior
        {
            get { return new ClientComponentFormBehavior { Sizable = true }; }
        }
    }
}
