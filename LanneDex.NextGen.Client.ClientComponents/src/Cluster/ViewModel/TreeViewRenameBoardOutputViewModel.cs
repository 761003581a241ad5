/*
 * Builds the read-only tree node that lists the outputs belonging to one board in the rename tree.
 * It mirrors the input node but calls the output filters. Expanding the node adds the board's
 * direct outputs, then the outputs of each reader that sits directly on the board. All of these
 * become flat, non-lazy children of type Output, each expanded at once. The visible name is
 * prefixed with Resources.Outputson, and the prefix is stripped before the name is stored. Cleanup
 * releases the controller object first.
 */
using System.Collections.Generic;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel
{
    public class TreeViewRenameBoardOutputViewModel : TreeViewRenameViewModel
    {
        /// <summary>
        /// Controller used to scope the output and reader queries. It is released in Cleanup.
        /// </summary>
        private ClusterObject ControllerCO { get; set; }

        public TreeViewRenameBoardOutputViewModel(IClusterService clusterService, ClusterObject controllerCO, ClusterObject co, TreeViewItemViewModel parent, bool lazyLoadChildren = true)
            : base(clusterService, co, parent, lazyLoadChildren, ClusterObjectTypes.Undefined)
        {
            // The base constructor receives Undefined and this line overrides it. Children inherit
            // Output through ClusterObjectType.
            ClusterObjectType = ClusterObjectTypes.Output;
            ControllerCO = controllerCO;
            IsReadOnly = true;
        }

        public override string Name
        {
            get
            {
                // The prefix is added unless it already appears somewhere in the base name. This
                // keeps the getter from doubling the prefix.
                if (base.Name.IndexOf(Resources.Outputson) != -1)
                    return base.Name;
                else
                    return Resources.Outputson + base.Name;
            }
            set
            {
                if (value == null) return;
                // A value such as the prefix followed by "B2" is stored as "B2". Every occurrence
                // of the prefix is removed, and null is ignored.
                if (value.StartsWith(Resources.Outputson)) value = value.Replace(Resources.Outputson, "");
                base.Name = value;
            }
        }

        protected override void OnExpanded()
        {
            ClusterService.UIServices.SetBusyStateOn();

            // outputs of board
            IList<IClusterObject> outputs = ClusterService.FilterOutputsByBoard(ControllerCO, ClusterObject);

            // When the output query returns null, the node is disabled and the method goes on to
            // the readers.
            if (outputs == null)
                IsEnabled = false;
            else
            {
                foreach (ClusterObject output in outputs)
                {
                    // The parent-key check keeps only outputs attached directly to this board.
                    if (output.Parent.dso.ObjectKey == ClusterObject.dso.ObjectKey)
                    {
                        var outputVM = new TreeViewRenameViewModel(ClusterService, output, this, false, ClusterObjectType);
                        Children.Add(outputVM);
                        outputVM.IsExpanded = true;
                    }
                }
            }

            // readers of board
            IList<IClusterObject> readers = ClusterService.FilterReadersByBoard(ControllerCO, ClusterObject);

            if (readers == null)
            {
                // A null reader list disables the node unless it has already been disabled above.
                if (IsEnabled) IsEnabled = false;
            }
            else
            {
                foreach (ClusterObject reader in readers)
                {
                    if (reader.Parent.dso.ObjectKey == ClusterObject.dso.ObjectKey)
                    {
                        // Reuses the outputs variable for the outputs of the current reader.
                        outputs = ClusterService.FilterOutputsByReader(ControllerCO, reader);

                        // outputs of reader
                        foreach (ClusterObject output in outputs)
                        {
                            // Reader outputs whose parent is this reader are added directly under
                            // the board node, after the board's own outputs.
                            if (output.Parent.dso.ObjectKey == reader.dso.ObjectKey)
                            {
                                var outputReaderVM = new TreeViewRenameViewModel(ClusterService, output, this, false, ClusterObjectType);
                                Children.Add(outputReaderVM);
                                outputReaderVM.IsExpanded = true;
                            }
                        }
                    }
                }
            }

            // Ends the busy state that began at the top of OnExpanded.
            ClusterService.UIServices.SetBusyStateOff();
        }

        public override void Cleanup()
        {
            if (ControllerCO != null)
            {
                // Releases and clears the controller before base.Cleanup, so repeat calls do
                // nothing here.
                ControllerCO.Cleanup();
                ControllerCO = null;
            }
            base.Cleanup();
        }

    }
}
