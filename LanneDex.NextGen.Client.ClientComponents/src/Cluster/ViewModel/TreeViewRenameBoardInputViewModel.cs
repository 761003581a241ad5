/*
 * Builds the read-only tree node that lists the inputs belonging to one board, under a controller,
 * in the rename tree. On expansion it asks the cluster service for the board's own inputs, then
 * for the board's readers and each reader's inputs. It adds every match as a flat child of this
 * node, as a non-lazy TreeViewRenameViewModel of type Input that is expanded at once. The
 * displayed name always carries the Resources.Inputson prefix, while the stored name never does.
 * Cleanup releases the controller object before the base cleanup runs.
 */
using System.Collections.Generic;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel
{
    public class TreeViewRenameBoardInputViewModel : TreeViewRenameViewModel
    {
        /// <summary>
        /// Controller that every filter query is scoped to. Cleanup releases it and sets it to
        /// null.
        /// </summary>
        private ClusterObject ControllerCO { get; set; }

        public TreeViewRenameBoardInputViewModel(IClusterService clusterService, ClusterObject controllerCO, ClusterObject co, TreeViewItemViewModel parent, bool lazyLoadChildren = true)
            : base(clusterService, co, parent, lazyLoadChildren, ClusterObjectTypes.Undefined)
        {
            ControllerCO = controllerCO;
            // The base constructor receives Undefined and the type is set to Input here.
            // OnExpanded passes ClusterObjectType on, so every child is typed Input too.
            ClusterObjectType = ClusterObjectTypes.Input;
            IsReadOnly = true;
        }

        public override string Name
        {
            get
            {
                // IndexOf finds the prefix anywhere in the name, not only at the start. A base
                // name of "A1" is shown as the prefix followed by "A1", while a name that already
                // contains the prefix is returned as it is.
                if (base.Name.IndexOf(Resources.Inputson) != -1)
                    return base.Name;
                else
                    return Resources.Inputson + base.Name;
            }
            set
            {
                if (value == null) return;
                // Replace removes every occurrence of the prefix, not just the leading one. A null
                // value returns early, so the base name keeps its previous value.
                if (value.StartsWith(Resources.Inputson)) value = value.Replace(Resources.Inputson, "");
                base.Name = value;
            }
        }

        protected override void OnExpanded()
        {
            ClusterService.UIServices.SetBusyStateOn();

            // inputs of board
            IList<IClusterObject> inputs = ClusterService.FilterInputsByBoard(ControllerCO, ClusterObject);

            // A null result disables the node, but the reader query below still runs.
            if (inputs == null)
                IsEnabled = false;
            else
            {
                foreach (ClusterObject input in inputs)
                {
                    // Only inputs whose direct parent key equals this board's key are kept. Inputs
                    // the filter returns for other parents are skipped.
                    if (input.Parent.dso.ObjectKey == ClusterObject.dso.ObjectKey)
                    {
                        var inputVM = new TreeViewRenameViewModel(ClusterService, input, this, false, ClusterObjectType);
                        Children.Add(inputVM);
                        inputVM.IsExpanded = true;
                    }
                }
            }

            // readers of board
            IList<IClusterObject> readers = ClusterService.FilterReadersByBoard(ControllerCO, ClusterObject);

            if (readers == null)
            {
                // A null reader list disables the node as well. The guard means the property is
                // only written when the node is still enabled.
                if (IsEnabled) IsEnabled = false;
            }
            else
            {
                foreach (ClusterObject reader in readers)
                {
                    if (reader.Parent.dso.ObjectKey == ClusterObject.dso.ObjectKey)
                    {
                        // The inputs variable is reused for the per-reader query. The board's own
                        // input list is no longer needed at this point.
                        inputs = ClusterService.FilterInputsByReader(ControllerCO, reader);

                        // inputs of reader
                        foreach (ClusterObject input in inputs)
                        {
                            // Only inputs directly under this reader are kept. They are added to
                            // the board node itself, not nested under the reader, so board inputs
                            // come first and reader inputs follow in reader order.
                            if (input.Parent.dso.ObjectKey == reader.dso.ObjectKey)
                            {
                                var inputReaderVM = new TreeViewRenameViewModel(ClusterService, input, this, false, ClusterObjectType);
                                Children.Add(inputReaderVM);
                                inputReaderVM.IsExpanded = true;
                            }
                        }
                    }
                }
            }

            // Pairs with SetBusyStateOn at the start of the method.
            ClusterService.UIServices.SetBusyStateOff();
        }

        public override void Cleanup()
        {
            if (ControllerCO != null)
            {
                // The controller is cleaned up and set to null, so a second Cleanup call skips it.
                // Then the base cleanup runs.
                ControllerCO.Cleanup();
                ControllerCO = null;
            }
            base.Cleanup();
        }
    }
}
