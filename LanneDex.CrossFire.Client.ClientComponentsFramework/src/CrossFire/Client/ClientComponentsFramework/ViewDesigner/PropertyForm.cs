/*
 * A docked property panel for a designer, holding a PropertyGrid and a sorted drop-down list of
 * the Control components on the design surface. When built with a site, the form looks up designer
 * services through that site and subscribes to selection and component-change events; the
 * parameterless constructor only builds the UI and subscribes to nothing. Selection flows both
 * ways: a selection change updates the grid and the list, and picking from the list pushes that
 * component back as the selection and scrolls to it. Add, remove and rename events keep the list
 * in step with the components on the surface.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using WeifenLuo.WinFormsUI.Docking;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    internal class PropertyForm : DockContent
    {
        #region Constructors (2) 

        internal PropertyForm() {
            InitializeComponent();
        }

        internal PropertyForm(ISite site) : this() {
            // Site has to be assigned before InitializeServices, because every service property
            // resolves through Site.
            Site = site;

            InitializeServices();
        }

        #endregion Constructors 

        #region Fields (2) 

        private IContainer components;
        /// <summary>
        /// Stays true except while SelectionService_SelectionChanged sets the list's item itself,
        /// so that change is not pushed back to the selection service.
        /// </summary>
        private bool _handleSelectionChanges = true;

        private PropertyGrid propertyEditor;
        private System.Windows.Forms.ComboBox comboBoxControlList;

        #endregion Fields

        #region Properties (2)

        /// <summary>
        /// Resolved from Site on each access rather than cached.
        /// </summary>
        private ISelectionService SelectionService {
            get {
                return Service<ISelectionService>.Get(Site);
            }
        }

        private IComponentChangeService ComponentChangedService {
            get {
                return Service<IComponentChangeService>.Get(Site);
            }
        }

        #endregion Properties 

        #region Methods (15)

        #region Private Methods (13) 

        private void InitializeServices() {
            SelectionService.SelectionChanged += SelectionService_SelectionChanged;
            ComponentChangedService.ComponentAdded += ComponentChangedService_ComponentAdded;
            ComponentChangedService.ComponentRemoved += ComponentChangedService_ComponentRemoved;
            ComponentChangedService.ComponentRename += ComponentChangedService_ComponentRename;
            ComponentChangedService.ComponentChanged += ComponentChangedService_ComponentChanged;
        }

        /// <summary>
        /// The name passed in is the site name when a component is added, or the new name on a
        /// rename; the presentation service then formats the resulting info with false as its
        /// second argument.
        /// </summary>
        private string GetDisplayName(string componentName, IComponent component) {
            IComponentDictionaryService dictionaryService = Service<IComponentDictionaryService>.Get(Site);
            IComponentPresentationService presentationService = Service<IComponentPresentationService>.Get(Site);

            ComponentInfo info = dictionaryService.GetInfo(componentName);

            // workaround for delete-undo bug.
            if (info == null) {
                info = Utils.BuildComponentInfo(component);
            }

            return presentationService.GetComponentDisplayName(info, false);
        }

        /// <summary>
        /// Matches by reference equality against each item's ItemData and returns the first match,
        /// or null when the component is not listed.
        /// </summary>
        private LabeledItem FindItem(object component) {
            LabeledItem item = null;

            foreach (LabeledItem i in comboBoxControlList.Items) {
                if(i.ItemData==component){
                    item = i;
                    break;
                }
            }

            return item;
        }

        /// <summary>
        /// The old entry is removed and a new one is added instead of being edited in place, so the
        /// sorted list files it under the new name.
        /// </summary>
        private void ComponentChangedService_ComponentRename(object sender, ComponentRenameEventArgs e) {
            if (e.Component is Control) {
                LabeledItem item = FindItem(e.Component);
                comboBoxControlList.Items.Remove(item);
                comboBoxControlList.Items.Add(new LabeledItem(GetDisplayName(e.NewName, e.Component as IComponent), item.ItemData));
            }
        }

        private void ComponentChangedService_ComponentChanged(object sender, ComponentChangedEventArgs e) {
            bool refresh = false;

            // Each object in the grid is a ComponentInfo, and it is matched to the changed
            // component by comparing its Name with the component's site name.
            if (propertyEditor.SelectedObjects != null && e.Component is IComponent) {
                // See if any selected object has been changed
                foreach (object component in propertyEditor.SelectedObjects) {
                    if (((ComponentInfo)component).Name == ((IComponent)e.Component).Site.Name) {
                        refresh = true;
                        break;
                    }
                }
            }
            
            if (refresh) {
                // refresh propertygrid (hack to reflect the property changes)
                object[] selected = propertyEditor.SelectedObjects;
                propertyEditor.SelectedObjects = null;
                propertyEditor.SelectedObjects = selected;
            }
        }

        private void ComponentChangedService_ComponentAdded(object sender, ComponentEventArgs e) {
            if (e.Component is Control) {
                comboBoxControlList.Items.Add(new LabeledItem(GetDisplayName(e.Component.Site.Name, e.Component), e.Component));
            }
        }

        /// <summary>
        /// There is no Control check here, so removal is tried for any component; components that
        /// were never listed give null from FindItem and are skipped.
        /// </summary>
        private void ComponentChangedService_ComponentRemoved(object sender, ComponentEventArgs e) {
            LabeledItem item = FindItem(e.Component);

            if (item != null) {
                comboBoxControlList.Items.Remove(item);
            }
        }

        private void SelectionService_SelectionChanged(object sender, EventArgs e) {
            IComponentDictionaryService componentDictionary = Service<IComponentDictionaryService>.Get(Site);

            IList<ComponentInfo> components = new List<ComponentInfo>();
            // Components without a site, or for which Utils.GetComponentInfo returns null, are
            // left out of the grid.
            foreach (IComponent component in SelectionService.GetSelectedComponents()) {
                if (component.Site != null)
                {
                    ComponentInfo info = Utils.GetComponentInfo(component, true);
                    if (info != null)
                    {
                        components.Add(info);
                    }
                }
            }

            // If nothing usable is selected, the grid and the list keep what they showed before.
            if (components.Count > 0) {
                propertyEditor.SelectedObjects = components.ToArray();
                _handleSelectionChanges = false;
                // Selecting two buttons blanks the list while the grid shows both. A single
                // selection shows the primary selection's entry, or none if it is not a listed
                // Control.
                comboBoxControlList.SelectedItem = components.Count > 1 ? null : FindItem(SelectionService.PrimarySelection);
                _handleSelectionChanges = true;
            }
        }

        /// <summary>
        /// Reacts only to picks made by the user. Setting the pick as the only selection raises
        /// SelectionChanged, which refreshes the grid; afterwards the global scroll command brings
        /// the chosen control into view.
        /// </summary>
        private void comboBoxControlList_SelectedIndexChanged(object sender, EventArgs e) {
            if (_handleSelectionChanges) {
                SelectionService.SetSelectedComponents(new object[] { (comboBoxControlList.SelectedItem as LabeledItem).ItemData });

                Service<IMenuCommandService>.Get(Site).GlobalInvoke(DesignerCommand.ScrollToSelectedControl);
            }
        }
        #endregion Private Methods 

        #region Protected Methods (1) 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        ///<param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Protected Methods 

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyForm));
            this.propertyEditor = new System.Windows.Forms.PropertyGrid();
            this.comboBoxControlList = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // propertyEditor
            // 
            resources.ApplyResources(this.propertyEditor, "propertyEditor");
            this.propertyEditor.Name = "propertyEditor";
            // 
            // comboBoxControlList
            // 
            resources.ApplyResources(this.comboBoxControlList, "comboBoxControlList");
            this.comboBoxControlList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxControlList.FormattingEnabled = true;
            this.comboBoxControlList.Name = "comboBoxControlList";
            this.comboBoxControlList.Sorted = true;
            this.comboBoxControlList.SelectedIndexChanged += new System.EventHandler(this.comboBoxControlList_SelectedIndexChanged);
            // 
            // PropertyForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.propertyEditor);
            this.Controls.Add(this.comboBoxControlList);
            this.DockAreas = ((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft)
                        | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)));
            this.Name = "PropertyForm";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockRight;
            this.ResumeLayout(false);

        }

        #endregion
        #endregion Methods 
    }
} // namespace
