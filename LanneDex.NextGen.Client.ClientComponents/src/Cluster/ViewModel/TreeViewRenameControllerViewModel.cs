/*
 * Builds the tree node for a controller in the rename tree. A double-click command opens the
 * rename-controller dialog through the messenger, and the dialog's callback stops the node's
 * timer. Expanding the node adds a TreeViewRenameBoardViewModel for each board whose direct parent
 * is this controller. This node is not set read-only and keeps the base Name behaviour.
 */
using System.Collections.Generic;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel
{
    public class TreeViewRenameControllerViewModel : TreeViewRenameViewModel
    {
        /// <summary>
        /// Created on the first read of MouseDoubleClickCommand and reused afterwards.
        /// </summary>
        private RelayCommand<MouseButtonEventArgs> _mouseDoubleClick;

        public TreeViewRenameControllerViewModel(IClusterService clusterService, ClusterObject co, TreeViewItemViewModel parent, bool lazyLoadChildren = true)
            : base(clusterService, co, parent, lazyLoadChildren, ClusterObjectTypes.Undefined)
        {
            // The base receives Undefined and this line sets Controller. The type is later passed
            // on to each board child.
            ClusterObjectType = ClusterObjectTypes.Controller;
        }

        public RelayCommand<MouseButtonEventArgs> MouseDoubleClickCommand
        {
            get
            {
                return _mouseDoubleClick ?? (_mouseDoubleClick =
                    new RelayCommand<MouseButtonEventArgs>(e =>
                    {
                        // The dialog service is resolved by this view model's cluster-service
                        // instance id, so each service instance finds its own dialog identifiers.
                        var dialog = ServiceLocator.Current.GetInstance<IDialogWindowIdentifierService>(VMClusterServiceInstanceID.ToString());

                        // When no dialog service is registered for the id, the double-click does
                        // nothing.
                        if (dialog != null)
                        {
                            // The message asks for the rename-controller window to be shown,
                            // passes the controller object as data, and registers
                            // DialogMessageCallback for the reply.
                            Messenger.Default.Send(
                                new ManageDialogWindowMessage
                                {
                                    Sender = this,  //(can be this or whatever other type - but must not be null)
                                    DialogWindowId = dialog.GetRenameControllerWindowId(),
                                    Data = ClusterObject,
                                    State = ManageDialogWindowMessage.States.Show,  //ManageDialogWindowMessage.States.Hide or ManageDialogWindowMessage.States.Show
                                    CallBack = DialogMessageCallback,
                                    MsgClusterServiceInstanceID = VMClusterServiceInstanceID
                                });
                        }
                    })
                    );
            }

        }

        private void DialogMessageCallback(object sender, ManageDialogWindowMessageCallBack obj)
        {
            // Any reply from the dialog stops the timer.
            StopTimer();
        }

        protected override void OnExpanded()
        {
            // boards of controller
            IList<IClusterObject> boards = ClusterService.FilterBoardsByController(ClusterObject);

            foreach (ClusterObject board in boards)
            {
                // Only boards directly under this controller are added. Boards the filter returns
                // under other parents are skipped.
                if (board.Parent.dso.ObjectKey == ClusterObject.dso.ObjectKey)
                {
                    // The controller is passed both as the board's scope object and as its object
                    // type source, and the board node is created with lazy loading on.
                    var boardVM = new TreeViewRenameBoardViewModel(ClusterService, ClusterObject, board, this, true, ClusterObjectType);
                    Children.Add(boardVM);
                    boardVM.IsExpanded = true;
                }
            }
        }

    }
}
