/*
 * Base view model for a node in the rename tree: it holds its parent, an observable list of
 * children and the expanded, selected and enabled flags. Lazy loading uses one shared static
 * placeholder node. A node created with lazyLoadChildren gets the placeholder as its only child so
 * it can show as expandable. The first expansion removes the placeholder and calls the OnExpanded
 * override to add the real children. A PreLoadDataMessage for the matching service instance forces
 * the same loading on nodes that are still collapsed. Expanding a node also expands each ancestor,
 * and Cleanup recurses through the children.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.ViewModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel
{
    public class TreeViewItemViewModel : RenameClusterViewModelBase<ClusterObject>
    {
        readonly ObservableCollection<TreeViewItemViewModel> _children;
        readonly TreeViewItemViewModel _parent;

        /// <summary>
        /// The <see cref="IsExpanded" /> property's name.
        /// </summary>
        public const string IsExpandedPropertyName = "IsExpanded";

        private bool _isExpanded;

        /// <summary>
        /// The <see cref="IsSelected" /> property's name.
        /// </summary>
        public const string IsSelectedPropertyName = "IsSelected";

        private bool _isSelected;

        /// <summary>
        /// The <see cref="IsEnabled" /> property's name.
        /// </summary>
        public const string IsEnabledPropertyName = "IsEnabled";

        private bool _isEnabled;

        /// <summary>
        /// True only for the parameterless constructor, which builds the shared placeholder.
        /// </summary>
        private bool IsDummy { get; set; }

        public TreeViewItemViewModel(IClusterService clusterService, ClusterObject clusterObject, TreeViewItemViewModel parent, bool lazyLoadChildren, ClusterObjectTypes clusterObjectType)
        {
            ClusterService = clusterService;
            ClusterObject = clusterObject;
            ClusterObjectType = clusterObjectType;
            _parent = parent;

            // The placeholder is the same static instance for every node, so the removal by
            // reference below finds it in any node's list.
            _children = new ObservableCollection<TreeViewItemViewModel>();
            if (lazyLoadChildren)
            {
                _children.Add(treeViewChildItem);
            }

            IsEnabled = true;
            // Only nodes built by this constructor register; the placeholder never receives
            // messages.
            Messenger.Default.Register<PreLoadDataMessage>(this, (action) => OnReceiveMessage(action));
        }

        public TreeViewItemViewModel()
        {
            IsDummy = true;
            IsEnabled = true;
        }

        /// <summary>
        /// Static, so it exists before any instance constructor adds it to a list.
        /// </summary>
        private static readonly TreeViewItemViewModel treeViewChildItem = new TreeViewItemViewModel();

        void OnReceiveMessage(object message)
        {
            var dataMessage = message as PreLoadDataMessage;
            if (dataMessage != null && dataMessage.MsgClusterServiceInstanceID == this.VMClusterServiceInstanceID)
            {
                // Loads a collapsed node that still holds the placeholder. OnExpanded runs once
                // the placeholder is removed, and the IsExpanded setter then finds nothing to
                // remove, so the children are loaded once rather than twice. Setting IsExpanded
                // also expands the ancestors.
                if (!this.IsExpanded && this.Children != null && this.Children.Count > 0)
                {
                    if (this.Children.Remove(treeViewChildItem))
                    {
                        OnExpanded();      
                        this.IsExpanded = true;
                    }
                }
            }
        }

        public ObservableCollection<TreeViewItemViewModel> Children
        {
            get
            {
                return _children;
            }
        }

        public bool HasPlaceHolder
        {
            get
            {
                // True while only the placeholder is present, meaning the node's children have not
                // been loaded yet.
                return this.Children.Count == 1 && this.Children[0].IsDummy;
            }
        }

        public bool IsExpanded
        {
            get 
            { 
                return _isExpanded; 
            }

            set
            {
                if (_isExpanded == value)
                {
                    return;
                }
                RaisePropertyChanging(IsExpandedPropertyName);
                _isExpanded = value;
                RaisePropertyChanged(IsExpandedPropertyName);

                // The 'is' test also serves as the null check for a root node. Each parent's
                // setter repeats this step, so the chain up to the root expands and loads.
                if (_isExpanded &&  (_parent is TreeViewItemViewModel))
                {
                    _parent.IsExpanded = true;
                }

                // Remove succeeds only while the placeholder is still present, so OnExpanded runs
                // at most once per node however often it is expanded and collapsed.
                if (this.Children != null && this.Children.Count > 0)
                {
                    if (this.Children.Remove(treeViewChildItem))
                    {
                        OnExpanded(); 
                    }
                }
            }
        }

        public bool IsSelected
        {
            get
            { 
                return _isSelected; 
            }

            set
            {
                if (_isSelected == value)
                {
                    return;
                }
                RaisePropertyChanging(IsSelectedPropertyName);
                _isSelected = value;

                // OnSelected runs only when the node becomes selected, and before the changed
                // notification goes out.
                if(_isSelected)
                {
                    OnSelected();
                }

                RaisePropertyChanged(IsSelectedPropertyName);
            }
        }

        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }

            set
            {
                if (_isEnabled == value)
                {
                    return;
                }
                RaisePropertyChanging(IsEnabledPropertyName);
                _isEnabled = value;
                RaisePropertyChanged(IsEnabledPropertyName);
            }
        }

        /// <summary>
        /// Derived nodes override this to add their real children; the base adds none.
        /// </summary>
        protected virtual void OnExpanded()
        {
        }

        protected virtual void OnSelected()
        {
        }

        public TreeViewItemViewModel Parent
        {
            get
            {
                return _parent;
            }
        }

        public override void Cleanup()
        {
            Messenger.Default.Unregister<PreLoadDataMessage>(this, (action) => OnReceiveMessage(action));
            // Children are cleaned up before the list is cleared, so the whole subtree releases
            // its resources before this node's base cleanup.
            if (_children != null && _children.Count > 0)
            {
                foreach (var child in _children)
                {
                    child.Cleanup();
                }
                _children.Clear();
            }

            base.Cleanup();
        }
    }
}
