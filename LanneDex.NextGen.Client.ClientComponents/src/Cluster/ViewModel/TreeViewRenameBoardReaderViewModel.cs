/*
 * Builds the read-only tree node that lists the readers mounted on one board. On expansion it
 * queries readers by controller and board and keeps those whose parent is this board. Each kept
 * reader is added as a non-lazy TreeViewRenameViewModel of type Reader and expanded at once. The
 * name is shown with the Resources.Readerson prefix, which is stripped on assignment. The
 * controller object is cleaned up with the node.
 */
using System.Collections.Generic;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel
{
    public class TreeViewRenameBoardReaderViewModel : TreeViewRenameViewModel
    {
        /// <summary>
        /// Controller passed to FilterReadersByBoard. It is released in Cleanup.
        /// </summary>
        private ClusterObject ControllerCO { get; set; }

        public TreeViewRenameBoardReaderViewModel(IClusterService clusterService, ClusterObject controllerCO, ClusterObject co, TreeViewItemViewModel parent, bool lazyLoadChildren = true)
            : base(clusterService, co, parent, lazyLoadChildren, ClusterObjectTypes.Undefined)
        {
            // Replaces the Undefined type given to the base constructor. Each reader child
            // receives Reader through ClusterObjectType.
            ClusterObjectType = ClusterObjectTypes.Reader;
            ControllerCO = controllerCO;
            IsReadOnly = true;
        }

        public override string Name
        {
            get
            {
                // The prefix is only prepended when it does not already occur in the base name.
                if (base.Name.IndexOf(Resources.Readerson) != -1)
                    return base.Name;
                else
                    return Resources.Readerson + base.Name;
            }
            set
            {
                if (value == null) return;
                // The prefix is removed wherever it occurs, and null leaves the name unchanged.
                if (value.StartsWith(Resources.Readerson)) value = value.Replace(Resources.Readerson, "");
                base.Name = value;
            }
        }

        protected override void OnExpanded()
        {
            ClusterService.UIServices.SetBusyStateOn();

            IList<IClusterObject> readers = ClusterService.FilterReadersByBoard(ControllerCO, ClusterObject);

            // Unlike the input and output nodes, a null reader list leaves the node enabled and
            // simply adds no children.
            if (readers != null)
            {
                foreach (ClusterObject reader in readers)
                {
                    // Readers under a different parent are skipped. Only direct children of this
                    // board are shown.
                    if (reader.Parent.dso.ObjectKey == ClusterObject.dso.ObjectKey)
                    {
                        var readerVM = new TreeViewRenameViewModel(ClusterService, reader, this, false, ClusterObjectType);
                        Children.Add(readerVM);
                        readerVM.IsExpanded = true;
                    }
                }
            }

            // Closes the busy state opened at the start of OnExpanded.
            ClusterService.UIServices.SetBusyStateOff();
        }

        public override void Cleanup()
        {
            if (ControllerCO != null)
            {
                // The controller is cleaned up and set to null before the base cleanup, so a
                // repeat call skips it.
                ControllerCO.Cleanup();
                ControllerCO = null;
            }
            base.Cleanup();
        }
    }
}
