/*
 * Hosts a Windows Forms design surface inside a docking panel, alongside property, label list,
 * toolbox and optional options windows, and serves as its own site and service provider for them.
 * Outside design mode, OnLoad builds the service container and design surface, registers this
 * control as the dictionary, component dictionary and presentation service, and then shows the
 * docked windows. LoadView resets the designer, has the inner designer render the layout, saves it
 * back to a root ComponentInfo when none was given, and fills a name-keyed component dictionary
 * from that tree. SaveView does the reverse and merges labels back from the dictionary. Any
 * component change sets a changed flag, which LoadView and Initialized clear.
 */
namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Resources;
    using System.Threading;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;

    using WeifenLuo.WinFormsUI.Docking;

    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;

    /// <summary>
    /// Implements most of its interfaces explicitly, so the host reaches them through interface
    /// casts or the Designer property rather than public members.
    /// </summary>
    public class ViewDesignerControl : UserControl, ISite, IServiceProvider, IDictionaryService, IComponentDictionaryService, 
        IComponentPresentationService, IViewDesigner, IOptionsEditor, ICrossfireUserControl
    {
        private ServiceContainer _services;
        private DesignSurface _surface;
        private PropertyForm _propertyForm;
        private LabelListForm _labelsForm;
        private ToolboxForm _toolboxForm;
        private OptionsForm _options;
        private IViewDesigner _designer;
        /// <summary>
        /// Backs IDictionaryService: keys and values are arbitrary objects, and GetKey searches it
        /// linearly.
        /// </summary>
        private Dictionary<object, object> _dictionaryService = new Dictionary<object, object>();
        /// <summary>
        /// Per-component info keyed by component name; SetInfo replaces any entry with the same
        /// name.
        /// </summary>
        private Dictionary<string, ComponentInfo> _componentDictionary = new Dictionary<string, ComponentInfo>();
        /// <summary>
        /// The next three fields are set by LoadView; until then _fieldMap is null and the
        /// presentation methods fall back to defaults.
        /// </summary>
        private Type _controlType;
        private ComponentInfo _rootComponent;
        private IComponentPresentationService _fieldMap;
        private ContextMenuStrip _contextMenu = new ContextMenuStrip();
        private ErrorProvider _errorProvider;
        private HelpProvider _formHelperProvider;
        private ToolTip _formToolTip;
        /// <summary>
        /// Set by any component change on the surface; read through
        /// ICrossfireUserControl.IsChanged.
        /// </summary>
        private bool _isChanged;
        private IContainer components;
        private DockPanel dockPanel;

        public ViewDesignerControl()			
        {
            InitializeComponent();
        }

        /// <summary>
        /// Before OnLoad has built the services, both fields are null and every lookup returns
        /// null. Afterwards lookups go to the surface, which was created with _services as its
        /// parent provider, so services registered below are also found through it.
        /// </summary>
        protected override object GetService(Type serviceType)
        {
            if (_surface == null)
            {
                return _services == null ? null : _services.GetService(serviceType);
            }

            return _surface.GetService(serviceType);
        }

        private void InitializeServices()
        {
            MenuCommandService mcs = null;

            // The container must exist before the surface, because the surface uses it as its
            // parent service provider.
            _services = new ServiceContainer();
            _surface = new DesignSurface(_services);

            _services.AddService(typeof(IDictionaryService), this);
            _services.AddService(typeof(IComponentDictionaryService), this);
            _services.AddService(typeof(IComponentPresentationService), this);
            // The same MenuCommandService instance is registered again as IKeyboardService below,
            // so keyboard and menu commands share one command table.
            _services.AddService(typeof(IMenuCommandService), mcs = new MenuCommandService(_contextMenu, this));
            _services.AddService(typeof(IToolboxService), new ToolboxService());
            _services.AddService(typeof(DesignSurface), _surface);
            _services.AddService(typeof(IKeyboardService), mcs);
            _services.AddService(typeof(INameCreationService), new NameCreationService());
            _services.AddService(typeof(ComponentSerializationService), new CodeDomComponentSerializationService(this));
            _services.AddService(typeof(UndoEngine), new DesignerUndoEngine(this));

            // Routes the custom designer commands, plus the standard Properties command, to
            // handlers on this control.
            mcs.AddCommand(new System.ComponentModel.Design.MenuCommand(OnRestoreDefaultLayout,
                DesignerCommand.RestoreDefaultLayout));

            mcs.AddCommand(new System.ComponentModel.Design.MenuCommand(OnRestoreDefaultLabels,
                DesignerCommand.RestoreDefaultLabels));

            mcs.AddCommand(new System.ComponentModel.Design.MenuCommand(OnLanguageChanged,
                DesignerCommand.LanguageChanged));

            mcs.AddCommand(new System.ComponentModel.Design.MenuCommand(OnProperties,
                System.ComponentModel.Design.StandardCommands.Properties));

            mcs.AddCommand(new System.ComponentModel.Design.MenuCommand(OnDelete,
                DesignerCommand.DeleteSelectedFields));

            // Turns off in-place editing, the grid and smart tags on the surface.
            WindowsFormsDesignerOptionService opts = new WindowsFormsDesignerOptionService();
            opts.CompatibilityOptions.EnableInSituEditing = false;
            opts.CompatibilityOptions.ShowGrid = false;
            opts.CompatibilityOptions.UseSmartTags = false;
            _services.AddService(typeof(DesignerOptionService), opts);

            // Must run after the surface exists, because the change service is resolved through
            // it; OnHandleDestroyed removes this handler before disposing the surface.
            Service<IComponentChangeService>.Get(this).ComponentChanged += 
                new ComponentChangedEventHandler(ViewDesignerControl_ComponentChanged);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // Skipped inside a Visual Studio designer, so no nested design surface or tool windows
            // are built there.
            if (DesignMode == false)
            {
                InitializeServices();

                _propertyForm = new PropertyForm(this);
                _labelsForm = new LabelListForm(this);
                _toolboxForm = new ToolboxForm(this);
                _designer = new LayoutDesignerForm(this);

                // With right-to-left cultures, the property and toolbox windows dock on the left
                // and their inner layouts are mirrored.
                if (Utils.CurrentCulture.TextInfo.IsRightToLeft)
                {
                    _propertyForm.ShowHint = DockState.DockLeft;
                    _toolboxForm.ShowHint = DockState.DockLeft;

                    Utils.AdjustControlLayoutRTL(_propertyForm, true, true);
                    Utils.AdjustControlLayoutRTL(_toolboxForm, true, true);
                }

                // The tool windows are shown first and the layout designer is activated last, so
                // it ends up as the active content. _options exists here only if AddOptionControl
                // ran before load.
                _propertyForm.Show(dockPanel);
                _toolboxForm.Show(dockPanel);

                ((LayoutDesignerForm)_designer).Show(dockPanel);
                _labelsForm.Show(dockPanel);
                if (_options != null)
                {
                    _options.Show(dockPanel);
                }

                ((LayoutDesignerForm)_designer).Activate();
            }
        }

        /// <summary>
        /// A floating property window is docked back to the right before teardown. The parent form
        /// is then hidden and pending messages are pumped.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (_propertyForm != null && _propertyForm.IsFloat == true)
            {
                _propertyForm.VisibleState = DockState.DockRight;
            }

            base.OnHandleDestroyed(e);
            if (ParentForm != null)
            {
                ParentForm.Hide();
                Application.DoEvents();
            }

            if (_contextMenu != null)
            {
                _contextMenu.Dispose();
                _contextMenu = null;
            }

            if (_surface != null)
            {
                // Unsubscribing has to come before disposing the surface, since the change service
                // is looked up through it.
                Service<IComponentChangeService>.Get(this).ComponentChanged -=
                    new ComponentChangedEventHandler(ViewDesignerControl_ComponentChanged);
            }

            if (_surface != null)
            {
                _surface.Dispose();
                _surface = null;
            }

            // Restores the UI culture to the application culture, which may have been switched for
            // label editing.
            Thread.CurrentThread.CurrentUICulture = Application.CurrentCulture;
        }

        /// <summary>
        /// Saves the current layout, then reloads it for the same control type so that labels are
        /// rebuilt for the current culture; without a loaded control type only the save happens.
        /// </summary>
        private void OnLanguageChanged(object sender, EventArgs args)
        {
            Designer.HideEditor(true);

            Cursor.Current = Cursors.WaitCursor;
            _rootComponent = Designer.SaveView();

            if (_controlType != null)
            {
                Designer.LoadView(_controlType, _rootComponent, _fieldMap);

                // notify trailing listeners to refresh their properties
                Service<IComponentChangeService>.Get(this).OnComponentChanged(Utils.CurrentCulture, null, null, null);
            }

            Designer.HideEditor(false);
        }

        private void OnProperties(object sender, EventArgs args)
        {
            _propertyForm.Activate();
        }

        /// <summary>
        /// Expands the selection to the linked components of each selected component before
        /// deleting. Without a field map, each component links only to itself. Names missing from
        /// the container are skipped. The selection is copied into an ArrayList first, because
        /// SetSelectedComponents below replaces the collection being read.
        /// </summary>
        private void OnDelete(object sender, EventArgs args)
        {
            List<IComponent> selectedList = new List<IComponent>();
            foreach (IComponent component in new System.Collections.ArrayList(Service<ISelectionService>.Get(this).GetSelectedComponents()))
            {
                foreach (string name in ((IComponentPresentationService)this).GetLinkedComponents(component.Site.Name))
                {
                    IComponent subComponent = component.Site.Container.Components[name];
                    if (subComponent != null)
                    {
                        selectedList.Add(subComponent);
                    }
                }
            }
            Service<ISelectionService>.Get(this).SetSelectedComponents(selectedList);
            // Deletes the expanded selection through the standard Delete command, so the surface
            // and undo engine handle the removal.
            Service<IMenuCommandService>.Get(this).GlobalInvoke(System.ComponentModel.Design.StandardCommands.Delete);
        }

        /// <summary>
        /// Reloads with a null root component, which makes LoadView render the default layout and
        /// capture it as the new root.
        /// </summary>
        private void OnRestoreDefaultLayout(object sender, EventArgs args)
        {
            if (_controlType != null)
            {
                DialogResult dr = MessageBox.Show(Resources.RestoreLayoutWarning,
                    Resources.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                if (dr == DialogResult.Cancel)
                {
                    return;
                }

                Designer.LoadView(_controlType, null, _fieldMap);
            }
        }

        /// <summary>
        /// Prompts only when at least one labeled control uses a custom label; if none does,
        /// nothing happens. After confirmation, every such control is switched back to its default
        /// label, without reloading the view.
        /// </summary>
        private void OnRestoreDefaultLabels(object sender, EventArgs args)
        {
            if (_controlType != null)
            {
                bool showMessage = false;
                foreach (object swapInfoEntry in _componentDictionary.Values)
                {
                    LabeledControlInfo labeledInfo = swapInfoEntry as LabeledControlInfo;
                    if (labeledInfo != null && labeledInfo.UseDefaultLabel == false)
                    {
                        showMessage = true;
                        break;
                    }
                }

                if (showMessage == true)
                {
                    DialogResult dr = MessageBox.Show(Resources.RestoreLabelsWarning,
                        Resources.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }

                    foreach (object swapInfoEntry in _componentDictionary.Values)
                    {
                        LabeledControlInfo labeledInfo = swapInfoEntry as LabeledControlInfo;
                        if (labeledInfo != null && labeledInfo.UseDefaultLabel == false)
                        {
                            labeledInfo.UseDefaultLabel = true;
                        }
                    }
                }
            }
        }

        private void ViewDesignerControl_ComponentChanged(object sender, ComponentChangedEventArgs e)
        {
            _isChanged = true;
        }

        #region IViewDesigner Members

        /// <summary>
        /// Returns this control, so Designer calls go through the explicit IViewDesigner members
        /// below, which wrap the inner _designer.
        /// </summary>
        public IViewDesigner Designer
        {
            get { return this; }
        }

        #endregion

        #region ISite Members

        IComponent ISite.Component
        {
            get { return this; }
        }

        /// <summary>
        /// Always reports design mode to components sited on this control.
        /// </summary>
        bool ISite.DesignMode
        {
            get { return true; }
        }

        IContainer ISite.Container
        {
            get { return this.Container; }
        }

        string ISite.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }

        /// <summary>
        /// The explicit IServiceProvider call forwards to the protected override above, so both
        /// paths resolve services the same way.
        /// </summary>
        object IServiceProvider.GetService(Type serviceType)
        {
            return GetService(serviceType);
        }

        #endregion

        #region IDictionaryService Members

        /// <summary>
        /// Compares values by reference and returns the key of the first match in enumeration
        /// order, or null if nothing matches.
        /// </summary>
        public object GetKey(object value)
        {
            foreach (KeyValuePair<object, object> entry in _dictionaryService)
            {
                if (entry.Value == value)
                {
                    return entry.Key;
                }
            }

            return null;
        }

        /// <summary>
        /// A missing key yields null, so a stored null value and an absent key look the same.
        /// </summary>
        public object GetValue(object key)
        {
            object value = null;
            _dictionaryService.TryGetValue(key, out value);
            return value;
        }

        public void SetValue(object key, object value)
        {
            _dictionaryService[key] = value;
        }

        #endregion

        #region IComponentDictionaryService Members

        public void SetInfo(ComponentInfo info)
        {
            _componentDictionary[info.Name] = info;
        }

        /// <summary>
        /// A null or empty name returns null instead of throwing.
        /// </summary>
        public ComponentInfo GetInfo(string componentName)
        {
            ComponentInfo value = null;
            if (string.IsNullOrEmpty(componentName) == false)
            {
                _componentDictionary.TryGetValue(componentName, out value);
            }

            return value;
        }

        public void RemoveInfo(string componentName)
        {
            _componentDictionary.Remove(componentName);
        }

        #endregion

        #region IViewDesigner Members

        /// <summary>
        /// Needs OnLoad to have run, because _designer and _toolboxForm are created there.
        /// </summary>
        void IViewDesigner.Reset()
        {
            _designer.Reset();
            _componentDictionary.Clear();
            _toolboxForm.Reset();
        }

        void IViewDesigner.HideEditor(bool hide)
        {
            if (_designer != null)
            {
                _designer.HideEditor(hide);
            }
        }

        /// <summary>
        /// Hiding the editor and pumping messages first lets the visible editor go away before all
        /// components are cleared by Reset.
        /// </summary>
        void IViewDesigner.LoadView(Type controlType, ComponentInfo rootComponent, IComponentPresentationService fieldMap)
        {
            // hide editor before we cleanup all components
            Designer.HideEditor(true);
            Application.DoEvents();

            Cursor.Current = Cursors.WaitCursor;

            Designer.Reset();

            _controlType = controlType;
            _rootComponent = rootComponent;
            // The stored map falls back to one built from the control type, but the inner designer
            // below receives the fieldMap argument exactly as passed.
            _fieldMap = fieldMap ?? FieldMap.CreateFieldMap(controlType);

            _designer.LoadView(controlType, rootComponent, fieldMap);

            // With no saved layout, the freshly rendered default layout is read back, so every
            // control has its default size and location.
            if (_rootComponent == null)
            {
                // get callback from renderer if the form was rendered 
                // with default layout this renders all controls and gives access to their default size & location
                _rootComponent = Designer.SaveView();
            }

            // fill component dictionary from the rendered root component
            foreach (ComponentInfo componentInfo in Utils.ComponentInfoEnumerator(_rootComponent))
            {
                // Resolves through the service container to this control, so entries land in
                // _componentDictionary under each component's name.
                ComponentDictionaryService.SetInfo(componentInfo);
            }

            // Loading raises component changes, so the flag is cleared only after all of them have
            // fired.
            _isChanged = false; // reset change flag after data binding or form recreation

            // Mirrors locations for right-to-left cultures after loading; SaveView calls the same
            // method with false before returning the tree.
            _rootComponent.AdjustComponentLocationRTL(Utils.CurrentCulture.TextInfo.IsRightToLeft, -1);
            Designer.HideEditor(false);
        }

        /// <summary>
        /// Returns null when the inner designer has not been created yet.
        /// </summary>
        ComponentInfo IViewDesigner.SaveView()
        {
            ComponentInfo rootComponent = null;
            if (_designer != null)
            {
                rootComponent = _designer.SaveView();

                // update info structures with new labels
                foreach (ComponentInfo componentInfo in Utils.ComponentInfoEnumerator(rootComponent))
                {
                    // Fills each saved component's labels from the dictionary entry with the same
                    // name; GetInfo yields null for names that are not in the dictionary.
                    componentInfo.MergeLabels(ComponentDictionaryService.GetInfo(componentInfo.Name));
                }

                rootComponent.AdjustComponentLocationRTL(false, -1);
            }

            return rootComponent;
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Resolves through the service container, which returns this control as registered in
        /// InitializeServices.
        /// </summary>
        private IComponentDictionaryService ComponentDictionaryService
        {
            get { return Service<IComponentDictionaryService>.Get(this); }
        }

        #endregion

        #region IComponentPresentationService Members

        string IComponentPresentationService.GetComponentGroupName(ComponentInfo componentInfo)
        {
            return _fieldMap == null ? null : _fieldMap.GetComponentGroupName(componentInfo);
        }

        string IComponentPresentationService.GetComponentDisplayName(ComponentInfo componentInfo, bool useFieldName)
        {
            // Without a field map, the raw component name is shown.
            return _fieldMap == null ? componentInfo.Name : _fieldMap.GetComponentDisplayName(componentInfo, useFieldName);
        }

        /// <summary>
        /// A component is accessible if it exists in the loaded root tree; only when it does not,
        /// or when there is no root, is the field map asked. With no root and no map, every name
        /// counts as accessible. For example, a name missing from the root is accessible only if
        /// the map says so.
        /// </summary>
        bool IComponentPresentationService.IsComponentAccessable(string componentName)
        {
            bool accessable = true;
            if (_rootComponent != null)
            {
                accessable = _rootComponent.FindControl(componentName) != null;
            }

            if (_fieldMap != null)
            {
                if (accessable == false || _rootComponent == null)
                {
                    accessable = _fieldMap.IsComponentAccessable(componentName);
                }
            }

            return accessable;
        }

        IEnumerable<string> IComponentPresentationService.GetLinkedComponents(string componentName)
        {
            return _fieldMap == null ? new string[] { componentName } : _fieldMap.GetLinkedComponents(componentName);
        }

        #endregion

        #region IOptionsEditor Members

        /// <summary>
        /// Creates the options window on first use. It is shown immediately only if OnLoad has
        /// already built the designer; otherwise OnLoad shows it later.
        /// </summary>
        public void AddOptionControl(string label, Control editor)
        {
            if (_options == null)
            {
                _options = new OptionsForm();

                if (_designer != null)
                {
                    _options.Show(dockPanel);
                }
            }
            _options.AddOptionControl(label, editor);

        } // AddOptionControl

        #endregion

        #region ICrossfireUserControl Members

        /// <summary>
        /// Validates the label editor's child controls and always allows the save to continue.
        /// </summary>
        bool ICrossfireUserControl.Saving()
        {
            _labelsForm.ValidateChildren();
            return true;
        }

        /// <summary>
        /// Clears the change flag once the host has finished initializing.
        /// </summary>
        void ICrossfireUserControl.Initialized()
        {
            _isChanged = false;
        }

        void ICrossfireUserControl.Cancel()
        {
        }

        ErrorProvider ICrossfireUserControl.FormErrorProvider
        {
            get
            {
                return _errorProvider;
            }
            set
            {
                _errorProvider = value;
            }
        }

        HelpProvider ICrossfireUserControl.FormHelpProvider
        {
            get
            {
                return _formHelperProvider;
            }
            set
            {
                _formHelperProvider = value;
            }
        }

        ToolTip ICrossfireUserControl.FormToolTip
        {
            get
            {
                return _formToolTip;
            }
            set
            {
                _formToolTip = value;
            }
        }

        /// <summary>
        /// This control has no data object: the getter returns null and the setter ignores its
        /// value.
        /// </summary>
        IDataServiceObject ICrossfireUserControl.DataObject
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        bool ICrossfireUserControl.IsChanged
        {
            get
            {
                return _isChanged;
            }
        }

        void ICrossfireUserControl.Reset()
        {
            Designer.Reset();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes only the designer-generated components; the context menu and design surface are
        /// disposed in OnHandleDestroyed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dock panel with a skin made of system colors and wraps it in
        /// DesignerDockTheme; the panel's remaining layout comes from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ViewDesignerControl));
            DockPanelSkin dockPanelSkin = new DockPanelSkin();
            AutoHideStripSkin autoHideStripSkin = new AutoHideStripSkin();
            DockPanelGradient autoHideDockStripGradient = new DockPanelGradient();
            TabGradient autoHideTabGradient = new TabGradient();
            DockPaneStripSkin dockPaneStripSkin = new DockPaneStripSkin();
            DockPaneStripGradient documentGradient = new DockPaneStripGradient();
            TabGradient documentActiveTabGradient = new TabGradient();
            DockPanelGradient documentDockStripGradient = new DockPanelGradient();
            TabGradient documentInactiveTabGradient = new TabGradient();
            DockPaneStripToolWindowGradient toolWindowGradient = new DockPaneStripToolWindowGradient();
            TabGradient activeCaptionGradient = new TabGradient();
            TabGradient toolWindowActiveTabGradient = new TabGradient();
            DockPanelGradient toolWindowDockStripGradient = new DockPanelGradient();
            TabGradient inactiveCaptionGradient = new TabGradient();
            TabGradient toolWindowInactiveTabGradient = new TabGradient();
            this.dockPanel = new DockPanel();
            this.SuspendLayout();
            // 
            // dockPanel
            // 
            this.dockPanel.ActiveAutoHideContent = null;
            this.dockPanel.AllowEndUserNestedDocking = false;
            this.dockPanel.DefaultFloatWindowSize = new Size(300, 500);
            resources.ApplyResources(this.dockPanel, "dockPanel");
            this.dockPanel.DockBackColor = SystemColors.Control;
            this.dockPanel.DocumentStyle = DocumentStyle.DockingWindow;
            this.dockPanel.Name = "dockPanel";
            autoHideDockStripGradient.EndColor = SystemColors.ControlLight;
            autoHideDockStripGradient.StartColor = SystemColors.ControlLight;
            autoHideStripSkin.DockStripGradient = autoHideDockStripGradient;
            autoHideTabGradient.EndColor = SystemColors.Control;
            autoHideTabGradient.StartColor = SystemColors.Control;
            autoHideTabGradient.TextColor = SystemColors.ControlDarkDark;
            autoHideStripSkin.TabGradient = autoHideTabGradient;
            dockPanelSkin.AutoHideStripSkin = autoHideStripSkin;
            documentActiveTabGradient.EndColor = SystemColors.ControlLightLight;
            documentActiveTabGradient.StartColor = SystemColors.ControlLightLight;
            documentActiveTabGradient.TextColor = SystemColors.ControlText;
            documentGradient.ActiveTabGradient = documentActiveTabGradient;
            documentDockStripGradient.EndColor = SystemColors.Control;
            documentDockStripGradient.StartColor = SystemColors.Control;
            documentGradient.DockStripGradient = documentDockStripGradient;
            documentInactiveTabGradient.EndColor = SystemColors.ControlLight;
            documentInactiveTabGradient.StartColor = SystemColors.ControlLight;
            documentInactiveTabGradient.TextColor = SystemColors.ControlText;
            documentGradient.InactiveTabGradient = documentInactiveTabGradient;
            dockPaneStripSkin.DocumentGradient = documentGradient;
            activeCaptionGradient.EndColor = SystemColors.ActiveCaption;
            activeCaptionGradient.LinearGradientMode = LinearGradientMode.Vertical;
            activeCaptionGradient.StartColor = SystemColors.GradientActiveCaption;
            activeCaptionGradient.TextColor = SystemColors.ActiveCaptionText;
            toolWindowGradient.ActiveCaptionGradient = activeCaptionGradient;
            toolWindowActiveTabGradient.EndColor = SystemColors.Control;
            toolWindowActiveTabGradient.StartColor = SystemColors.Control;
            toolWindowActiveTabGradient.TextColor = SystemColors.ControlText;
            toolWindowGradient.ActiveTabGradient = toolWindowActiveTabGradient;
            toolWindowDockStripGradient.EndColor = SystemColors.ControlLight;
            toolWindowDockStripGradient.StartColor = SystemColors.ControlLight;
            toolWindowGradient.DockStripGradient = toolWindowDockStripGradient;
            inactiveCaptionGradient.EndColor = SystemColors.GradientInactiveCaption;
            inactiveCaptionGradient.LinearGradientMode = LinearGradientMode.Vertical;
            inactiveCaptionGradient.StartColor = SystemColors.GradientInactiveCaption;
            inactiveCaptionGradient.TextColor = SystemColors.ControlText;
            toolWindowGradient.InactiveCaptionGradient = inactiveCaptionGradient;
            toolWindowInactiveTabGradient.EndColor = Color.Transparent;
            toolWindowInactiveTabGradient.StartColor = Color.Transparent;
            toolWindowInactiveTabGradient.TextColor = SystemColors.ControlDarkDark;
            toolWindowGradient.InactiveTabGradient = toolWindowInactiveTabGradient;
            dockPaneStripSkin.ToolWindowGradient = toolWindowGradient;
            dockPanelSkin.DockPaneStripSkin = dockPaneStripSkin;
            this.dockPanel.Theme = new DesignerDockTheme(dockPanelSkin);
            // 
            // ViewDesignerControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dockPanel);
            this.Name = "ViewDesignerControl";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
