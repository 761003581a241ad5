using System;
using System.Activities.Core.Presentation;
using System.Activities.Presentation;
using System.Activities.Presentation.Toolbox;
using System.Activities.Statements;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Xaml;
using LanneDex.CrossFire.Client.ClientComponents.Workflow;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.CrossFire.Common.WorkflowActivities.Design;

namespace LanneDex.CrossFire.Client.ClientComponents.WorkflowDesignerComponent
{
    /// <summary>
    /// The editor of a workflow: the workflow designer over the workflow's XAML content (an
    /// empty sequence for a new workflow) with its property inspector and a toolbox of the
    /// CrossFire activities, and a XAML page showing the content as it stands; the designer's
    /// text is written back into the content on save.
    /// </summary>
    public class WorkflowDesignerEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        private readonly BindingSource _bindingSource = new BindingSource();
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly ElementHost _designerHost = new ElementHost { Dock = DockStyle.Fill };
        private readonly ElementHost _inspectorHost = new ElementHost { Dock = DockStyle.Right, Width = 260 };
        private readonly ElementHost _toolboxHost = new ElementHost { Dock = DockStyle.Left, Width = 200 };
        private readonly WorkflowControl _xamlView = new WorkflowControl();
        private WorkflowDesigner _designer;
        private WorkflowData _dataObject;

        /// <summary>
        /// Runs once, before the first editor is made, so registration is never repeated.
        /// </summary>
        static WorkflowDesignerEditControl()
        {
            // The designers of the framework's activities (the sequence a new workflow starts
            // with) and, with their descriptions and toolbox icons, of the CrossFire activities.
            new DesignerMetadata().Register();
            WorkflowActivitiesLibraryMetadata.RegisterAll();
        }

        public WorkflowDesignerEditControl()
        {
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            TabPage designerPage = new TabPage("Designer");
            designerPage.Controls.Add(_designerHost);
            // The Fill host is added first, so it gets the space the side hosts added after it
            // leave.
            designerPage.Controls.Add(_inspectorHost);
            designerPage.Controls.Add(_toolboxHost);
            _toolboxHost.Child = CreateToolbox();
            TabPage xamlPage = new TabPage("XAML");
            xamlPage.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = _xamlView });
            tabs.TabPages.Add(designerPage);
            tabs.TabPages.Add(xamlPage);
            // The XAML page is refreshed on every tab change, whichever page is chosen.
            tabs.SelectedIndexChanged += delegate { ShowXaml(); };
            Controls.Add(tabs);
            _errorProvider.ContainerControl = this;
            Size = new System.Drawing.Size(800, 600);
        }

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
                // A value that is not WorkflowData leaves _dataObject null and loads a new empty
                // sequence, while the binding source still takes the value.
                _dataObject = value as WorkflowData;
                _bindingSource.DataSource = value;
                LoadDesigner(_dataObject == null ? null : _dataObject.WorkflowContent);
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
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = true;
                return behavior;
            }
        }

        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (_designer != null && _dataObject != null)
            {
                // Flush writes the designer's model into Text; without it the last edits would be
                // missing from the saved content.
                _designer.Flush();
                _dataObject.WorkflowContent = _designer.Text;
            }
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        public void Canceled(object sender, EventArgs args)
        {
        }

        private void LoadDesigner(string content)
        {
            // A new designer for each load; its views replace those of the previous one.
            _designer = new WorkflowDesigner();
            if (string.IsNullOrEmpty(content))
            {
                _designer.Load(new Sequence());
            }
            else
            {
                // Text must be set before Load() so that the designer parses the stored XAML.
                _designer.Text = content;
                _designer.Load();
            }
            _designerHost.Child = _designer.View;
            _inspectorHost.Child = _designer.PropertyInspectorView;
        }

        /// <summary>
        /// The toolbox that offers the activities marked <see cref="CrossFireActivityAttribute"/>
        /// to the designer, one category for each of their toolbox categories; a generic activity
        /// asks for its type arguments when it is placed.
        /// </summary>
        private static ToolboxControl CreateToolbox()
        {
            ToolboxControl toolbox = new ToolboxControl();
            // Every type found carries the attribute, so [0] exists. Categories are sorted by
            // name, and so are the activities within each.
            var categories = TypeManager.Instance.FindTypesByAttribute(typeof(CrossFireActivityAttribute))
                .GroupBy(type => ((CrossFireActivityAttribute)type.GetCustomAttributes(typeof(CrossFireActivityAttribute), false)[0]).Category)
                .OrderBy(category => category.Key);
            foreach (var category in categories)
            {
                ToolboxCategory toolboxCategory = new ToolboxCategory(category.Key);
                foreach (Type activityType in category.OrderBy(type => type.Name))
                {
                    // The generic arity is cut off the shown name: "Foo`1" shows as "Foo".
                    toolboxCategory.Add(new ToolboxItemWrapper(activityType, activityType.Name.Split('`')[0]));
                }
                toolbox.Categories.Add(toolboxCategory);
            }
            return toolbox;
        }

        private void ShowXaml()
        {
            if (_designer == null)
            {
                return;
            }

            _designer.Flush();
            // Empty designer text shows no workflow rather than being parsed.
            _xamlView.Model.Workflow = string.IsNullOrEmpty(_designer.Text) ? null : XamlServices.Parse(_designer.Text);
            _xamlView.Model.RefreshXAML();
            _xamlView.Model.NotifyChanged("XAML");
        }
    }
}
