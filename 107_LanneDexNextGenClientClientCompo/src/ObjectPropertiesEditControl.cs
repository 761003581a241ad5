namespace LanneDex.NextGen.Client.ClientComponents
{
    using System;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;

    /// <summary>
    /// The plain editor of an object whose editor holds no more than its properties: the
    /// object's properties in a property grid, written to the object as
    /// they are edited; a save ends the edit, a cancel drops it.
    /// </summary>
    public class ObjectPropertiesEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        private readonly BindingSource _bindingSource = new BindingSource();
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly PropertyGrid _propertyGrid = new PropertyGrid();
        private IDataServiceObject _dataObject;

        public ObjectPropertiesEditControl()
        {
            _propertyGrid.Dock = DockStyle.Fill;
            _propertyGrid.ToolbarVisible = false;
            Controls.Add(_propertyGrid);
            _errorProvider.ContainerControl = this;
            _errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            Size = new System.Drawing.Size(500, 400);
        }

        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace(@"help\MainHelp.chm"); }
        }

        public virtual string HelpKeyWord
        {
            get { return string.Empty; }
        }

        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                _dataObject = value;
                _bindingSource.DataSource = value;
                _propertyGrid.SelectedObject = value;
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

        public void Saving(object sender, SaveObjectEventArgs args)
        {
            _bindingSource.EndEdit();
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
            _propertyGrid.Refresh();
        }

        public void Canceled(object sender, EventArgs args)
        {
            _bindingSource.CancelEdit();
        }
    }
}
