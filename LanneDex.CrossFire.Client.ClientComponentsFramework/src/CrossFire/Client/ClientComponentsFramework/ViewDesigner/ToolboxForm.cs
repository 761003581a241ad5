/*
 * A dockable toolbox for a form designer, shown as a tree. One branch holds a fixed set of generic
 * tools. A second branch lists components that were removed from the designed view, so they can be
 * dragged back onto it. Component-removed events add a node for the component, grouped and sorted
 * by display text, and component-added events drop the node registered under the added component's
 * site name. Dragging a node serializes its ToolboxItem through IToolboxService, and that item
 * later recreates the components at the mouse position. Services are looked up through Site on
 * each access, so events are hooked only when the constructor that takes a site is used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    internal class ToolboxForm : DockContent
    {
        /// <summary>
        /// Keys of the two root nodes, which come from resources in InitializeComponent; every
        /// lookup of the branches goes through these names.
        /// </summary>
        private const string NODE_TOOLS = "nodeTools";
        private const string NODE_HIDDEN_FIELDS = "nodeHiddenFields";

        /// <summary>
        /// Shared by all instances; OnLoad adds one node per entry under the tools root, in this
        /// order.
        /// </summary>
        private static ToolboxItem[] _supportedTools = new ToolboxItem[]
        {
            new ToolboxItem(typeof(GroupBox)),
            new ToolboxItem(typeof(TabControl)),
            new TabPageToolboxItem(),
            new ToolboxItem(typeof(Label))
        };

        private IContainer components;
        private TreeView treeView;
        private ImageList imageListTools;
        /// <summary>
        /// Maps component names to the hidden-field node that stands for them; several linked names
        /// can point at one node.
        /// </summary>
        private Dictionary<string, TreeNode> _nodes = new Dictionary<string, TreeNode>();

        public ToolboxForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Site has to be set before InitializeServices, because the service properties resolve
        /// through it.
        /// </summary>
        public ToolboxForm(ISite site)
            : this()
        {
            this.Site = site;
            InitializeServices();
        }

        private void InitializeServices()
        {
            ComponentChangedService.ComponentRemoved += new ComponentEventHandler(ComponentChangedService_ComponentRemoved);
            ComponentChangedService.ComponentAdded += new ComponentEventHandler(ComponentChangedService_ComponentAdded);
        }

        /// <summary>
        /// Only the hidden-fields branch and the name map are cleared; the tools branch and cached
        /// images stay.
        /// </summary>
        public void Reset()
        {
            treeView.SelectedNode = null;
            treeView.Nodes[NODE_HIDDEN_FIELDS].Nodes.Clear();
            _nodes.Clear();
        }

        private IComponentChangeService ComponentChangedService
        {
            get { return Service<IComponentChangeService>.Get(this.Site); }
        }

        private IComponentDictionaryService ComponentDictionaryService
        {
            get { return Service<IComponentDictionaryService>.Get(this.Site); }
        }

        /// <summary>
        /// An empty group name yields the hidden-fields root. A name such as "Address" yields the
        /// child node named "Address", which is created and appended (not sorted) the first time.
        /// </summary>
        private TreeNode FindParentNode(ComponentInfo componentInfo)
        {
            TreeNode parentNode = treeView.Nodes[NODE_HIDDEN_FIELDS];
            string groupName = Service<IComponentPresentationService>.Get(this.Site).GetComponentGroupName(componentInfo);
            if (!string.IsNullOrEmpty(groupName))
            {
                parentNode = parentNode.Nodes[groupName];
                if (parentNode == null)
                {
                    parentNode = treeView.Nodes[NODE_HIDDEN_FIELDS].Nodes.Add(groupName);
                    parentNode.Name = groupName;
                }
            }
            return parentNode;
        }

        private void AddNode(ComponentInfo componentInfo)
        {
            TreeNode parentNode = FindParentNode(componentInfo);
            AddNode(parentNode, componentInfo);
        }

        /// <summary>
        /// A name that is already mapped merges the info into the existing item instead of adding a
        /// second node. If that node still shows a label icon, it switches to the image keyed by
        /// the new info's type name, caching the bitmap first if needed.
        /// </summary>
        private void AddNode(TreeNode parentNode, ComponentInfo componentInfo)
        {
            TreeNode node = null;
            if (_nodes.TryGetValue(componentInfo.Name, out node))
            {
                FieldToolboxItem item = node.Tag as FieldToolboxItem;
                if (item != null)
                {
                    item.AddComponentInfo(componentInfo);
                    if (node.SelectedImageKey.Contains("Label") || node.ImageKey.Contains("Label"))
                    {
                        if (imageListTools.Images.IndexOfKey(componentInfo.TypeName) < 0)
                        {
                            imageListTools.Images.Add(componentInfo.TypeName, new FieldToolboxItem(componentInfo).Bitmap);
                        }
                        node.ImageKey = node.SelectedImageKey = componentInfo.TypeName;
                    }
                }
            }
            else
            {
                node = CreateNode(componentInfo);
                // Linear insertion keeps siblings ordered by Text; the loop runs to Count
                // inclusive so the last pass appends. Example: siblings "B","D", new "C": index 0
                // fails, index 1 has "C" < "D", so it is inserted at 1.
                for (int index = 0; index <= parentNode.Nodes.Count; index++)
                {
                    if (index == parentNode.Nodes.Count)
                    {
                        parentNode.Nodes.Add(node);
                        break;
                    }
                    if (node.Text.CompareTo(parentNode.Nodes[index].Text) < 0)
                    {
                        parentNode.Nodes.Insert(index, node);
                        break;
                    }
                }

                // The node is registered in _nodes only under the names returned here, so adding
                // any of them back removes it.
                foreach (string linkedName in Service<IComponentPresentationService>.Get(this.Site).GetLinkedComponents(componentInfo.Name))
                {
                    _nodes[linkedName] = node;
                }
            }
        }

        private TreeNode CreateNode(ComponentInfo componentInfo)
        {
            TreeNode node = CreateNode(componentInfo.Name, new FieldToolboxItem(componentInfo));
            node.Text = Service<IComponentPresentationService>.Get(this.Site).GetComponentDisplayName(componentInfo, true);
            return node;
        }

        /// <summary>
        /// Images are keyed by the item's type name, so each type's bitmap is stored once and
        /// shared by all nodes of that type.
        /// </summary>
        private TreeNode CreateNode(string name, ToolboxItem item)
        {
            TreeNode node = new TreeNode(name);
            node.Name = name;
            node.ImageKey = node.SelectedImageKey = item.TypeName;
            node.Tag = item;
            if (imageListTools.Images.IndexOfKey(item.TypeName) < 0)
            {
                imageListTools.Images.Add(item.TypeName, item.Bitmap);
            }
            return node;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TreeNode toolsNode = treeView.Nodes[NODE_TOOLS];
            foreach (ToolboxItem item in _supportedTools)
            {
                toolsNode.Nodes.Add(CreateNode(item.DisplayName, item));
            }
            toolsNode.Expand();
        }

        /// <summary>
        /// User decorations are only dropped from the dictionary service and never listed. Other
        /// components become nodes only if they have info, a site, a non-empty site name and are
        /// accessible.
        /// </summary>
        private void ComponentChangedService_ComponentRemoved(object sender, ComponentEventArgs e)
        {
            if (Utils.IsUserDecoration(e.Component))
            {
                Service<IComponentDictionaryService>.Get(this.Site).RemoveInfo(e.Component.Site.Name);
                return;
            }

            ComponentInfo info = Utils.GetComponentInfo(e.Component, true);
            if (info != null && e.Component.Site != null
                && Service<IComponentPresentationService>.Get(this.Site).IsComponentAccessable(info.Name)
                && !string.IsNullOrEmpty(e.Component.Site.Name))
            {
                AddNode(info);
            }
        }

        /// <summary>
        /// Removing the node when the component returns keeps a field from being listed and placed
        /// twice.
        /// </summary>
        private void ComponentChangedService_ComponentAdded(object sender, ComponentEventArgs e)
        {
            TreeNode node = null;
            _nodes.TryGetValue(e.Component.Site.Name, out node);
            if (node != null)
            {
                node.Remove();
                _nodes.Remove(e.Component.Site.Name);
            }
        }

        /// <summary>
        /// Only left-button drags of nodes tagged with a ToolboxItem start a drag; folder nodes
        /// have no item and are ignored.
        /// </summary>
        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            TreeNode node = e.Item as TreeNode;
            ToolboxItem item = null;
            if (node != null)
            {
                item = node.Tag as ToolboxItem;
            }
            if (item == null)
                return;

            IToolboxService toolboxService = Service<IToolboxService>.Get(this.Site);
            if (toolboxService == null)
                return;

            treeView.SelectedNode = node;
            object data = toolboxService.SerializeToolboxItem(item);
            // After a completed drop under a right-to-left culture, user decorations in the
            // current selection are mirrored and anchored top-right; this relies on the selection
            // holding the dropped components.
            if (DoDragDrop(data, DragDropEffects.Copy) != DragDropEffects.None && Utils.CurrentCulture.TextInfo.IsRightToLeft)
            {
                foreach (IComponent component in Service<ISelectionService>.Get(this.Site).GetSelectedComponents())
                {
                    Control control = component as Control;
                    if (control != null && Utils.IsUserDecoration(component))
                    {
                        Utils.AdjustControlLayoutRTL(control, true, true);
                        ControlInfo controlInfo = Utils.GetComponentInfo(control, false) as ControlInfo;
                        if (controlInfo != null)
                        {
                            controlInfo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The components container owns the image list, so disposing it frees the cached bitmaps.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ToolboxForm));
            this.treeView = new TreeView();
            this.imageListTools = new ImageList(this.components);
            this.SuspendLayout();
            // 
            // treeView
            // 
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.ImageList = this.imageListTools;
            this.treeView.Name = "treeView";
            this.treeView.Nodes.AddRange(new TreeNode[] {
                (TreeNode)resources.GetObject("treeView.Nodes"),
                (TreeNode)resources.GetObject("treeView.Nodes1")});
            this.treeView.ItemDrag += new ItemDragEventHandler(this.treeView_ItemDrag);
            // 
            // imageListTools
            // 
            this.imageListTools.ImageStream = (ImageListStreamer)resources.GetObject("imageListTools.ImageStream");
            this.imageListTools.TransparentColor = Color.Transparent;
            this.imageListTools.Images.SetKeyName(0, "folder.ico");
            // 
            // ToolboxForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.treeView);
            this.DockAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight;
            this.Name = "ToolboxForm";
            this.ShowHint = DockState.DockRight;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A tab page can only be created inside a TabControl, so the default creation is replaced.
        /// </summary>
        private class TabPageToolboxItem : ToolboxItem
        {
            public TabPageToolboxItem() :
                base(typeof(System.Windows.Forms.TabPage))
            {
            }

            protected override IComponent[] CreateComponentsCore(IDesignerHost host, IDictionary defaultValues)
            {
                List<IComponent> list = new List<IComponent>();
                Control control = host.RootComponent as Control;
                Point mousePosition = Control.MousePosition;
                Control childAtPoint = control;
                TabControl tabControl = null;
                // Walks down from the root control through the child under the mouse. On each
                // TabControl it remembers it and continues into its selected tab, stopping when no
                // child is hit or a TabControl has no selected tab. The deepest TabControl wins.
                do
                {
                    if (childAtPoint is TabControl)
                    {
                        tabControl = childAtPoint as TabControl;
                        childAtPoint = tabControl.SelectedTab;
                        if (childAtPoint == null)
                            break;
                    }
                    childAtPoint = childAtPoint.GetChildAtPoint(childAtPoint.PointToClient(mousePosition));
                } while (childAtPoint != null);

                // With no TabControl under the cursor an empty array is returned, so the drop
                // creates nothing.
                if (tabControl != null)
                {
                    TabPage tabPage = new TabPage();
                    tabPage.BackColor = Color.Transparent;
                    tabControl.TabPages.Add(tabPage);
                    // Text is copied after Add, so it takes whatever name the page has at that
                    // point.
                    tabPage.Text = tabPage.Name;
                    list.Add(tabPage);
                    Service<ISelectionService>.Get(host).SetSelectedComponents(list);
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// One node's item can carry several ComponentInfo entries (linked components), and a drag
        /// recreates all of them.
        /// </summary>
        private class FieldToolboxItem : ToolboxItem
        {
            private List<ComponentInfo> _componentInfoList = new List<ComponentInfo>();

            public FieldToolboxItem(ComponentInfo info)
                : base(info.AttachedComponent.GetType())
            {
                _componentInfoList.Add(info);
            }

            /// <summary>
            /// Non-label infos go first and set the bitmap, while labels are appended. The first
            /// created control is therefore the non-label one, and it fixes the drop position.
            /// </summary>
            public void AddComponentInfo(ComponentInfo info)
            {
                if (!(info.AttachedComponent is Label))
                {
                    ToolboxItem item = new ToolboxItem(info.AttachedComponent.GetType());
                    this.Bitmap = item.Bitmap;
                    _componentInfoList.Insert(0, info);
                }
                else
                {
                    _componentInfoList.Add(info);
                }
            }

            protected override IComponent[] CreateComponentsCore(IDesignerHost host, IDictionary defaultValues)
            {
                List<IComponent> list = new List<IComponent>();
                Point mousePosition = Control.MousePosition;
                Point? point = null;

                // The first control is placed at the mouse; each later control keeps its offset
                // from the first. Example: first at (100,50) and mouse at (300,200) moves the
                // first to (300,200), and a label at (40,50) moves to (240,200).
                foreach (ComponentInfo info in _componentInfoList)
                {
                    ToolboxItem item = (info.AttachedComponent is System.Windows.Forms.TabPage) ?
                        new ToolboxForm.TabPageToolboxItem() : new ToolboxItem(info.AttachedComponent.GetType());
                    IComponent[] components = null;
                    try
                    {
                        // The preferred name makes the new component reuse the original name; the
                        // finally block clears it even if creation throws.
                        NameCreationService.PreferredName = info.Name;
                        components = item.CreateComponents(host, defaultValues);
                    }
                    finally
                    {
                        NameCreationService.PreferredName = null;
                    }

                    if (components == null || components.Length == 0)
                        continue;

                    info.ApplyComponentInfo(components[0]);

                    Control control = components[0] as Control;
                    if (control != null)
                    {
                        if (!point.HasValue)
                        {
                            // The mouse point is converted into the first control's parent
                            // coordinates and reused unchanged for later controls.
                            mousePosition = control.Parent.PointToClient(mousePosition);
                            point = new Point?(control.Location);
                            control.Location = mousePosition;
                        }
                        else
                        {
                            control.Location = control.Location + (Size)mousePosition - (Size)point.Value;
                        }
                        // New date pickers get both NullDate and Value set to the same platform
                        // minimum date.
                        if (control is System.Windows.Forms.DateTimePicker)
                        {
                            (control as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker).NullDate = PlatformValues.MicrosoftMinDate;
                            (control as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker).Value = PlatformValues.MicrosoftMinDate;
                        }
                    }

                    list.AddRange(components);
                }

                return list.ToArray();
            }
        }
    }
}
