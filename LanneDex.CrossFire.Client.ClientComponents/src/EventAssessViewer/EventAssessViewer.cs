/*
 * Shows, one tab per control, the views that an event assessment builder makes for an event.
 * Setting DataObject stores and binds the object and rebuilds the tabs: old pages are disposed,
 * the event is taken from the object or looked up by its ID, the builder type is created by
 * reflection, and each control it returns fills one page.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.EventAssessViewer
{
    using System;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;

    /// <summary>
    /// The event assessment pane: the views that the assess viewer's builder makes for its
    /// event and parameters, one tab a view.
    /// </summary>
    public class EventAssessViewer : UserControl, IClientComponentControlBuilder
    {
        /// <summary>
        /// Filled by ShowViews and added to the pane in the constructor, so it always fills the
        /// whole control.
        /// </summary>
        private readonly TabControl _viewTabs = new TabControl { Dock = DockStyle.Fill };
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly BindingSource _bindingSource = new BindingSource();
        private IDataServiceObject _dataObject;

        public EventAssessViewer()
            : this(false)
        {
        }

        /// <param name="isStatic">Whether the pane is the static view of the viewer.</param>
        public EventAssessViewer(bool isStatic)
        {
            IsStatic = isStatic;
            Controls.Add(_viewTabs);
        }

        public bool IsStatic { get; private set; }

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
                _dataObject = value;
                _bindingSource.DataSource = value;
                // Any object that is not an event assess viewer arrives here as null, which just
                // clears the tabs.
                ShowViews(value as Common.Objects.EventAssessViewer);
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
            get { return new ClientComponentFormBehavior(); }
        }

        private void ShowViews(Common.Objects.EventAssessViewer viewer)
        {
            // Pages are disposed, not only removed, so the views from the previous build release
            // their window handles.
            foreach (TabPage page in _viewTabs.TabPages)
            {
                page.Dispose();
            }
            _viewTabs.TabPages.Clear();
            if (viewer == null || viewer.EventAssessBuilderType == null)
            {
                return;
            }

            IXFEvent eventObject = viewer.EventObject;
            // Int32.MinValue marks that no event ID is set, so no lookup is made and the pane
            // stays empty.
            if (eventObject == null && viewer.EventID != Int32.MinValue)
            {
                eventObject = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(XFEvent), viewer.EventID), false) as IXFEvent;
            }
            // The builder type needs a public parameterless constructor; a type that is not an
            // IEventAssessBuilder gives null and no tabs.
            IEventAssessBuilder builder = Activator.CreateInstance(viewer.EventAssessBuilderType) as IEventAssessBuilder;
            if (eventObject == null || builder == null)
            {
                return;
            }

            foreach (Control view in builder.BuildViewers(eventObject, viewer.Parametrs))
            {
                // The view's Text becomes the tab caption, so a builder names each tab through its
                // controls.
                TabPage page = new TabPage(view.Text);
                view.Dock = DockStyle.Fill;
                page.Controls.Add(view);
                _viewTabs.TabPages.Add(page);
            }
        }
    }
}
