/*
 * Builds one tab control holding a General page with a property grid, and hosts it inside the
 * client component form. Setting DataObject points the binding source and the grid at the same
 * object. The form's save and cancel events then commit or discard edits through that binding
 * source. Saving flushes the grid before EndEdit so that a value still being typed reaches the
 * object first.
 */
namespace LanneDex.CrossFire.Client.ClientComponents
{
    using System;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;

    /// <summary>
    /// The editor of an object that has no screen of its own: one General page whose property grid
    /// edits the object that the client component form hands in through <see cref="DataObject"/>
    /// (name, description and partition stay on the form itself). Each such editor derives from it.
    /// </summary>
    public class PropertyGridEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Holds the same object as the grid; EndEdit in Saving and CancelEdit in Canceled commit
        /// or drop its pending edits.
        /// </summary>
        private readonly BindingSource _bindingSource = new BindingSource();
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly PropertyGrid _propertyGrid = new PropertyGrid();
        private IDataServiceObject _dataObject;

        public PropertyGridEditControl()
        {
            TabControl = new TabControl { Name = "TabControl", Dock = DockStyle.Fill };
            TabPage generalPage = new TabPage("General") { Name = "GeneralPage", UseVisualStyleBackColor = true };
            _propertyGrid.Dock = DockStyle.Fill;
            _propertyGrid.ToolbarVisible = false;
            generalPage.Controls.Add(_propertyGrid);
            TabControl.TabPages.Add(generalPage);
            Controls.Add(TabControl);
            // Errors set on this provider are shown against controls inside this editor, without
            // blinking.
            _errorProvider.ContainerControl = this;
            _errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            // Derived editors take their own type's name, so an editor class named Foo gets the
            // Name "Foo".
            Name = GetType().Name;
            Size = new System.Drawing.Size(500, 400);
        }

        public TabControl TabControl { get; private set; }

        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace(@"help\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return string.Empty; }
        }

        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            set
            {
                // All three are set together so the grid and the binding source always edit the
                // object returned by the getter; null leaves the grid showing nothing.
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
            get
            {
                // A new behavior object is built on each read, so changes a caller makes to it are
                // not kept for later reads.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = true;
                return behavior;
            }
        }

        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Pushes a value still being typed in the grid into the object before it is saved.
            _propertyGrid.Refresh();
            _bindingSource.EndEdit();
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
            // Redraws the grid from the object so it shows the values as they stand after the
            // save.
            _propertyGrid.Refresh();
        }

        public void Canceled(object sender, EventArgs args)
        {
            _bindingSource.CancelEdit();
        }
    }
}
