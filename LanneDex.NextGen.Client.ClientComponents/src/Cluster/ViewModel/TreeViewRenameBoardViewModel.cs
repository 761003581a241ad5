/*
 * Builds the tree node for a board under a controller in the rename tree. Expanding it adds one
 * child for each board that FilterBoardsByBoard returns for the controller and this board. Each
 * child is a non-lazy TreeViewRenameViewModel carrying the object type passed into the
 * constructor, and is expanded at once. There is no parent-key check and no name prefix, and the
 * node does not set itself read-only. Cleanup releases the controller object first.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using GalaSoft.MvvmLight.Messaging;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using CommonServiceLocator;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel
{
    public class TreeViewRenameBoardViewModel : TreeViewRenameViewModel
    {
        /// <summary>
        /// Controller used to scope the board query. Cleanup releases it.
        /// </summary>
        private ClusterObject ControllerCO { get; set; }

        public TreeViewRenameBoardViewModel(IClusterService clusterService, ClusterObject controller, ClusterObject co,
            TreeViewItemViewModel parent, bool lazyLoadChildren = true,
            ClusterObjectTypes clusterObjectType = ClusterObjectTypes.Undefined)
            : base(clusterService, co, parent, lazyLoadChildren, clusterObjectType)
        {
            // The object type comes straight from the constructor argument instead of being fixed
            // here, unlike the read-only container nodes.
            ControllerCO = controller;
        }

        protected override void OnExpanded()
        {
            ClusterService.UIServices.SetBusyStateOn();

            IList<IClusterObject> boards = ClusterService.FilterBoardsByBoard(ControllerCO, ClusterObject);

            // A null result adds no children and leaves IsEnabled untouched.
            if (boards != null)
            {
                foreach (ClusterObject board in boards)
                {
                    // Every board returned is added without filtering by parent, so the service
                    // alone decides which boards appear.
                    var boardVM = new TreeViewRenameViewModel(ClusterService, board, this, false, ClusterObjectType);
                    Children.Add(boardVM);
                    boardVM.IsExpanded = true;
                }
            }

            ClusterService.UIServices.SetBusyStateOff();
        }

        public override void Cleanup()
        {
            if (ControllerCO != null)
            {
                // The controller is released and cleared before the base cleanup runs.
                ControllerCO.Cleanup();
                ControllerCO = null;
            }
            base.Cleanup();
        }
    }
}
