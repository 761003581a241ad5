/*
 * Lets the user pick the assessment builder an event assess viewer uses and edit that builder's
 * parameters. The combo lists each concrete builder type that has a parameterless constructor.
 * Choosing one runs BuilderChanged, which creates a builder, swaps in its default parameters
 * unless the current ones already belong to it, and hosts the editor the builder returns in the
 * panel below. DataObject loads the viewer's builder type and parameters before it selects the
 * combo entry. Saving first lets the hosted editor write its values, then stores the builder type
 * and the parameters on the viewer.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.EventAssessViewer
{
    using System;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// The editor of an event assess viewer: the assessment it builds, chosen among the event
    /// assess builders, and that builder's parameters in the editor the builder gives (none for
    /// a builder without parameters); both are written into the viewer when it is saved.
    /// </summary>
    public class EventAssessEditor : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        private readonly BindingSource _bindingSource = new BindingSource();
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly ComboBox _builderCombo = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Panel _parametersPanel = new Panel { Dock = DockStyle.Fill };
        private Common.Objects.EventAssessViewer _dataObject;
        /// <summary>
        /// The parameters being edited. They start as the viewer's own, are replaced by a builder's
        /// defaults when another builder is picked, and Saving writes them back to the viewer.
        /// </summary>
        private EventAssessParameters _parameters;
        /// <summary>
        /// The builder type that _parameters belong to. BuilderChanged compares it with the
        /// selected builder to decide whether to keep the parameters.
        /// </summary>
        private Type _parametersBuilderType;
        private IEventAssessParametersEditor _parametersEditor;

        public EventAssessEditor()
        {
            foreach (Type builderType in TypeManager.Instance.FindTypesByInterface(typeof(IEventAssessBuilder)))
            {
                // BuilderChanged creates builders with Activator.CreateInstance(type), which needs
                // a parameterless constructor, so abstract types and types without one are left
                // out of the list.
                if (!builderType.IsAbstract && builderType.GetConstructor(Type.EmptyTypes) != null)
                {
                    _builderCombo.Items.Add(new BuilderItem(builderType));
                }
            }
            _builderCombo.SelectedIndexChanged += delegate { BuilderChanged(); };
            // The Fill panel is added before the Top combo because WinForms docks the last added
            // control first. In this order the combo takes its strip at the top and the panel
            // fills the rest.
            Controls.Add(_parametersPanel);
            Controls.Add(_builderCombo);
            _errorProvider.ContainerControl = this;
            Size = new System.Drawing.Size(450, 300);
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
                _dataObject = value as Common.Objects.EventAssessViewer;
                _bindingSource.DataSource = value;
                _parameters = _dataObject == null ? null : _dataObject.Parametrs;
                Type current = _dataObject == null ? null : _dataObject.EventAssessBuilderType;
                // This is set before the combo selection so that BuilderChanged treats the
                // viewer's parameters as belonging to its builder and keeps them. For example, a
                // viewer using builder X selects X, the types match, and the editor shows the
                // saved values rather than defaults.
                _parametersBuilderType = current;
                int index = -1;
                for (int i = 0; i < _builderCombo.Items.Count; i++)
                {
                    if (((BuilderItem)_builderCombo.Items[i]).BuilderType == current)
                    {
                        index = i;
                    }
                }
                _builderCombo.SelectedIndex = index;
                // Setting -1 raises no SelectedIndexChanged when the combo already shows nothing,
                // so BuilderChanged is called here to clear the panel and the editor. A viewer
                // whose builder type is not in the list gets no parameters editor.
                if (index < 0)
                {
                    BuilderChanged();
                }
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
            if (_dataObject == null)
            {
                return;
            }

            // The hosted editor writes into _parameters first. If it reports failure, the save is
            // cancelled and nothing is written to the viewer.
            if (_parametersEditor != null && !_parametersEditor.SaveData())
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            BuilderItem item = _builderCombo.SelectedItem as BuilderItem;
            // With no builder selected, the viewer's builder type becomes null and _parameters is
            // stored as it is.
            _dataObject.EventAssessBuilderType = item == null ? null : item.BuilderType;
            _dataObject.Parametrs = _parameters;
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        public void Canceled(object sender, EventArgs args)
        {
        }

        private void BuilderChanged()
        {
            // The old editor is dropped first, so every early return below leaves no editor for
            // Saving to call.
            _parametersPanel.Controls.Clear();
            _parametersEditor = null;
            BuilderItem item = _builderCombo.SelectedItem as BuilderItem;
            if (item == null)
            {
                return;
            }

            IEventAssessBuilder builder = (IEventAssessBuilder)Activator.CreateInstance(item.BuilderType);
            // Parameters made for another builder are replaced by this builder's defaults.
            if (_parametersBuilderType != item.BuilderType || _parameters == null)
            {
                // A builder may return null here, and then no editor is built. Switching from X to
                // Y and back to X yields X's defaults, because X's loaded parameters were already
                // replaced when Y was picked.
                _parameters = builder.CreateDefaultParameters();
                _parametersBuilderType = item.BuilderType;
            }
            if (_parameters != null)
            {
                _parametersEditor = builder.BuildParametersEditor(_parameters);
                // An editor that is not a Control is still asked to SaveData on save, but nothing
                // is shown for it.
                Control editorControl = _parametersEditor as Control;
                if (editorControl != null)
                {
                    editorControl.Dock = DockStyle.Fill;
                    _parametersPanel.Controls.Add(editorControl);
                }
            }
        }

        private sealed class BuilderItem
        {
            public BuilderItem(Type builderType)
            {
                BuilderType = builderType;
            }

            public Type BuilderType { get; private set; }

            public override string ToString()
            {
                // This is the text the combo shows: the translated name of the builder type, or
                // its plain type name when no translation exists.
                return CoreUtilities.GetTranslatedNameFromType(BuilderType) ?? BuilderType.Name;
            }
        }
    }
}
