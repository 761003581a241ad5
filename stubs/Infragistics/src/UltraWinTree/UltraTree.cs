// Stand-in for Infragistics.Win.UltraWinTree.UltraTree: the tree control, shown as a WinForms TreeView whose nodes
// are UltraTreeNodes; a node whose expansion indicator is always shown carries a placeholder child until it is
// first expanded, so that its children can be loaded in BeforeExpand.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public enum UltraTreeDisplayStyle { Standard, WindowsVista, Windows7 }
    public enum ShowExpansionIndicator { Default, Always, Never, CheckOnExpand, CheckOnDisplay }
    public enum SortType { Default, None, Ascending, Descending }
    public enum NodeDoubleClickAction { Default, None, ToggleExpansion }

    /// <summary>Settings of a tree or of one node; a node's own setting wins over the tree's.</summary>
    public class Override
    {
        private ShowExpansionIndicator _showExpansionIndicator;

        public Override()
        {
            NodeAppearance = new Appearance();
        }

        internal UltraTreeNode Node { get; set; }

        public Appearance NodeAppearance { get; set; }
        public SortType Sort { get; set; }
        public IComparer SortComparer { get; set; }
        /// <summary>
        /// Stored but never read: a double-click still toggles expansion as it does in a plain
        /// TreeView, even with None, which in the real tree stops the toggle.
        /// </summary>
        public NodeDoubleClickAction NodeDoubleClickAction { get; set; }

        public ShowExpansionIndicator ShowExpansionIndicator
        {
            get { return _showExpansionIndicator; }
            set
            {
                _showExpansionIndicator = value;
                if (Node != null)
                {
                    Node.UpdatePlaceholder();
                }
            }
        }
    }

    public class UltraTreeNode : TreeNode
    {
        private TreeNodesCollection _nodes;
        private bool _visible = true;
        private TreeNodeCollection _hiddenFrom;
        private int _hiddenIndex;

        public UltraTreeNode()
            : this(null, string.Empty)
        {
        }

        public UltraTreeNode(string key, string text)
            : base(text)
        {
            Name = key;
            Override = new Override { Node = this };
        }

        public string Key
        {
            get { return Name; }
            set { Name = value; }
        }

        public Override Override { get; private set; }

        public new TreeNodesCollection Nodes
        {
            get { return _nodes ?? (_nodes = new TreeNodesCollection(base.Nodes, this)); }
        }

        public new UltraTreeNode Parent
        {
            get { return base.Parent as UltraTreeNode; }
        }

        public UltraTree Control
        {
            get { return TreeView as UltraTree; }
        }

        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        public bool Selected
        {
            get { return TreeView != null && TreeView.SelectedNode == this; }
            set
            {
                if (TreeView != null && value)
                {
                    TreeView.SelectedNode = this;
                }
                else if (TreeView != null && TreeView.SelectedNode == this)
                {
                    TreeView.SelectedNode = null;
                }
            }
        }

        /// <summary>A hidden node leaves its parent's list on screen (with its children) until shown again.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (value == _visible)
                {
                    return;
                }
                // Unlike the real tree, where a hidden node stays in its parent's Nodes, here the
                // node is taken out, so until it is shown again it is missing from Count, the
                // indexers, enumeration and GetNodeByKey.
                if (!value && base.Parent != null)
                {
                    _hiddenFrom = base.Parent.Nodes;
                    _hiddenIndex = Index;
                    base.Remove();
                }
                else if (!value && TreeView != null)
                {
                    _hiddenFrom = TreeView.Nodes;
                    _hiddenIndex = Index;
                    base.Remove();
                }
                else if (value && _hiddenFrom != null)
                {
                    _hiddenFrom.Insert(Math.Min(_hiddenIndex, _hiddenFrom.Count), this);
                    _hiddenFrom = null;
                }
                _visible = value;
            }
        }

        /// <summary>Collapses the node and every node below it.</summary>
        public void CollapseAll()
        {
            Collapse(false);
        }

        /// <summary>Moves the node (with its children) to the end of another collection.</summary>
        public void Reposition(TreeNodesCollection nodes)
        {
            base.Remove();
            nodes.Add(this);
        }

        /// <summary>Whether the node has children other than the expansion placeholder.</summary>
        internal bool HasRealChildren
        {
            get
            {
                foreach (TreeNode child in base.Nodes)
                {
                    if (child is UltraTreeNode)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>Adds the placeholder child that shows the expansion indicator of a node with no children
        /// yet, or drops it once it is not wanted.</summary>
        internal void UpdatePlaceholder()
        {
            // Only the node's own setting is read. Setting ShowExpansionIndicator on the tree's
            // Override shows no indicator on any node in this stub, whereas in the real tree the
            // tree-wide setting applies to nodes left at Default.
            ShowExpansionIndicator indicator = Override.ShowExpansionIndicator;
            bool wanted = indicator == ShowExpansionIndicator.Always || indicator == ShowExpansionIndicator.CheckOnExpand;
            bool hasPlaceholder = base.Nodes.Count > 0 && !(base.Nodes[0] is UltraTreeNode);
            if (wanted && !hasPlaceholder && !HasRealChildren)
            {
                base.Nodes.Add(new TreeNode());
            }
            else if ((!wanted || HasRealChildren) && hasPlaceholder)
            {
                base.Nodes.RemoveAt(0);
            }
        }

        internal void RemovePlaceholders()
        {
            for (int i = base.Nodes.Count - 1; i >= 0; i--)
            {
                if (!(base.Nodes[i] is UltraTreeNode))
                {
                    base.Nodes.RemoveAt(i);
                }
            }
        }

        /// <summary>Shows the node's appearance image, and its children's, through the tree's image list.</summary>
        internal void ApplyImages(UltraTree tree)
        {
            tree.ApplyImage(this);
            foreach (UltraTreeNode child in Nodes)
            {
                child.ApplyImages(tree);
            }
        }
    }

    /// <summary>The child nodes of a tree or node (the placeholder of an unexpanded node left out).</summary>
    public class TreeNodesCollection : IEnumerable<UltraTreeNode>, IEnumerable
    {
        private readonly TreeNodeCollection _nodes;
        private readonly UltraTreeNode _parent;
        private readonly UltraTree _tree;

        internal TreeNodesCollection(TreeNodeCollection nodes, UltraTreeNode parent)
        {
            _nodes = nodes;
            _parent = parent;
        }

        internal TreeNodesCollection(TreeNodeCollection nodes, UltraTree tree)
        {
            _nodes = nodes;
            _tree = tree;
        }

        private List<UltraTreeNode> Items
        {
            get
            {
                List<UltraTreeNode> items = new List<UltraTreeNode>();
                foreach (TreeNode node in _nodes)
                {
                    UltraTreeNode ultraNode = node as UltraTreeNode;
                    if (ultraNode != null)
                    {
                        items.Add(ultraNode);
                    }
                }
                return items;
            }
        }

        private UltraTree Tree
        {
            get { return _tree ?? (_parent == null ? null : _parent.Control); }
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public UltraTreeNode this[int index]
        {
            get { return Items[index]; }
        }

        public UltraTreeNode this[string key]
        {
            get
            {
                foreach (UltraTreeNode node in Items)
                {
                    if (node.Key == key)
                    {
                        return node;
                    }
                }
                return null;
            }
        }

        /// <summary>The sort that applies to these nodes: the parent node's own, else the tree's.</summary>
        public SortType SortResolved
        {
            get
            {
                SortType sort = _parent == null ? SortType.Default : _parent.Override.Sort;
                if (sort == SortType.Default && Tree != null)
                {
                    sort = Tree.Override.Sort;
                }
                return sort == SortType.Default ? SortType.None : sort;
            }
        }

        public UltraTreeNode Add(string key, string text)
        {
            UltraTreeNode node = new UltraTreeNode(key, text);
            Add(node);
            return node;
        }

        public void Add(UltraTreeNode node)
        {
            Insert(_nodes.Count, node);
        }

        public void Insert(int index, UltraTreeNode node)
        {
            if (_parent != null)
            {
                _parent.RemovePlaceholders();
            }
            _nodes.Insert(Math.Min(index, _nodes.Count), node);
            node.UpdatePlaceholder();
            if (Tree != null)
            {
                node.ApplyImages(Tree);
            }
        }

        public void Remove(UltraTreeNode node)
        {
            _nodes.Remove(node);
        }

        public void Clear()
        {
            _nodes.Clear();
            if (_parent != null)
            {
                _parent.UpdatePlaceholder();
            }
        }

        internal TreeNodeCollection Inner
        {
            get { return _nodes; }
        }

        public IEnumerator<UltraTreeNode> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The selected nodes: a TreeView selects one node at a time.</summary>
    public class SelectedNodesCollection : IEnumerable<UltraTreeNode>, IEnumerable
    {
        private readonly List<UltraTreeNode> _nodes = new List<UltraTreeNode>();

        internal SelectedNodesCollection(UltraTreeNode node)
        {
            if (node != null)
            {
                _nodes.Add(node);
            }
        }

        public int Count
        {
            get { return _nodes.Count; }
        }

        public UltraTreeNode this[int index]
        {
            get { return _nodes[index]; }
        }

        public IEnumerator<UltraTreeNode> GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection newSelections)
        {
            NewSelections = newSelections;
        }

        public SelectedNodesCollection NewSelections { get; private set; }
    }

    public class CancelableNodeEventArgs : System.ComponentModel.CancelEventArgs
    {
        public CancelableNodeEventArgs(UltraTreeNode node)
        {
            TreeNode = node;
        }

        public UltraTreeNode TreeNode { get; private set; }
    }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
    public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);

    public class UltraTree : TreeView, System.ComponentModel.ISupportInitialize
    {
        private TreeNodesCollection _nodes;
        private readonly Dictionary<object, string> _imageKeys = new Dictionary<object, string>();

        public UltraTree()
        {
            Override = new Override();
            ImageList = new ImageList();
        }

        public Override Override { get; private set; }

        /// <summary>
        /// Stored only: every value keeps the plain TreeView look, while the real tree draws each
        /// style differently.
        /// </summary>
        public UltraTreeDisplayStyle DisplayStyle { get; set; }

        public new TreeNodesCollection Nodes
        {
            get { return _nodes ?? (_nodes = new TreeNodesCollection(base.Nodes, this)); }
        }

        public SelectedNodesCollection SelectedNodes
        {
            get { return new SelectedNodesCollection(SelectedNode as UltraTreeNode); }
        }

        public UltraTreeNode ActiveNode
        {
            get { return SelectedNode as UltraTreeNode; }
            set { SelectedNode = value; }
        }

        /// <summary>
        /// Every style other than None is drawn as FixedSingle and read back as Solid, so any other
        /// value that is set is not kept, unlike the real property.
        /// </summary>
        public new UIElementBorderStyle BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.Solid; }
            set { base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public new event AfterNodeSelectEventHandler AfterSelect;
        public new event BeforeNodeChangedEventHandler BeforeExpand;
        public event EventHandler SelectionDragStart;

        /// <summary>The node with the key anywhere in the tree, or null.</summary>
        public UltraTreeNode GetNodeByKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            TreeNode[] found = base.Nodes.Find(key, true);
            foreach (TreeNode node in found)
            {
                if (node is UltraTreeNode)
                {
                    return (UltraTreeNode)node;
                }
            }
            return null;
        }

        public UltraTreeNode GetNodeFromPoint(Point point)
        {
            return GetNodeAt(point) as UltraTreeNode;
        }

        public UltraTreeNode GetNodeFromPoint(int x, int y)
        {
            return GetNodeFromPoint(new Point(x, y));
        }

        /// <summary>Sorts the nodes by the comparer set on the tree (or by text), their children too when
        /// recursive is true.</summary>
        public void RefreshSort(TreeNodesCollection nodes, bool recursive)
        {
            SortType sort = nodes.SortResolved;
            if (sort == SortType.None)
            {
                return;
            }
            List<UltraTreeNode> items = new List<UltraTreeNode>(nodes);
            // Only the tree's comparer is used; one set on the parent node's Override is ignored
            // here, although in the real tree a node's own Override setting takes precedence over
            // the tree's.
            IComparer comparer = Override.SortComparer;
            Comparison<UltraTreeNode> comparison = comparer != null
                ? ((x, y) => comparer.Compare(x, y))
                : (x, y) => string.Compare(x.Text, y.Text, StringComparison.CurrentCulture);
            MergeSort(items, sort == SortType.Descending ? (x, y) => comparison(y, x) : comparison);
            TreeNode selected = SelectedNode;
            BeginUpdate();
            try
            {
                for (int i = 0; i < items.Count; i++)
                {
                    if (nodes.Inner.IndexOf(items[i]) != i)
                    {
                        bool expanded = items[i].IsExpanded;
                        nodes.Inner.Remove(items[i]);
                        nodes.Inner.Insert(i, items[i]);
                        if (expanded)
                        {
                            items[i].Expand();
                        }
                    }
                }
            }
            finally
            {
                EndUpdate();
            }
            SelectedNode = selected;
            if (recursive)
            {
                foreach (UltraTreeNode node in items)
                {
                    RefreshSort(node.Nodes, true);
                }
            }
        }

        /// <summary>A stable sort, so nodes that compare equal keep their order.</summary>
        private static void MergeSort(List<UltraTreeNode> items, Comparison<UltraTreeNode> comparison)
        {
            for (int i = 1; i < items.Count; i++)
            {
                UltraTreeNode item = items[i];
                int j = i - 1;
                while (j >= 0 && comparison(items[j], item) > 0)
                {
                    items[j + 1] = items[j];
                    j--;
                }
                items[j + 1] = item;
            }
        }

        internal void ApplyImage(UltraTreeNode node)
        {
            object image = node.Override.NodeAppearance == null ? null : node.Override.NodeAppearance.Image;
            if (image == null)
            {
                return;
            }
            string key;
            if (!_imageKeys.TryGetValue(image, out key))
            {
                key = "image" + _imageKeys.Count;
                _imageKeys.Add(image, key);
                ImageList.Images.Add(key, node.Override.NodeAppearance.ImageAsImage);
            }
            node.ImageKey = key;
            node.SelectedImageKey = key;
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            UltraTreeNode node = e.Node as UltraTreeNode;
            if (node != null && BeforeExpand != null)
            {
                CancelableNodeEventArgs args = new CancelableNodeEventArgs(node);
                BeforeExpand(this, args);
                e.Cancel = args.Cancel;
            }
            if (node != null && !e.Cancel)
            {
                node.RemovePlaceholders();
            }
            base.OnBeforeExpand(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (AfterSelect != null)
            {
                AfterSelect(this, new SelectEventArgs(SelectedNodes));
            }
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            UltraTreeNode node = e.Item as UltraTreeNode;
            if (node != null)
            {
                SelectedNode = node;
            }
            if (SelectionDragStart != null)
            {
                SelectionDragStart(this, EventArgs.Empty);
            }
        }

        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
        }
    }
}
