/*
 * Tree node view model that lists, for every controller of the changed data object, that
 * controller's boards as TreeViewRenameBoardInputViewModel children. Boards whose BoardType is
 * iSTAR_EP_BOARD are left out. The list is rebuilt on each cluster service data-change event and
 * swapped in whole through Boards, which raises changing and changed notifications under
 * MapsPropertyName. Cleanup detaches the event handler and cleans up each child.
 */
using System.Collections.ObjectModel;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.ComponentModel;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.ViewModel
{
    public class InputsViewModel : TreeViewItemViewModel
    {
        /// <summary>
        /// The name that the Boards setter passes to its change notifications.
        /// </summary>
        public const string MapsPropertyName = "Boards";
        private ObservableCollection<TreeViewRenameBoardInputViewModel> _boards;

        public InputsViewModel(IClusterService clusterService)
        {
            ClusterService = clusterService;

            ClusterService.OnClusterServiceDataChange += ClusterService_OnClusterServiceDataChange;
        }


        public void ClusterService_OnClusterServiceDataChange(object sender, OnDataObjectChangeEventArgs e)
        {
            var inputsViewModelList = new ObservableCollection<TreeViewRenameBoardInputViewModel>();
            var controllers = ClusterService.GetControllers(e.DataObject);
            // When the service returns null, Boards keeps its previous list instead of being
            // emptied.
            if (controllers != null)
            {
                foreach (var controller in controllers)
                {
                    var boards = ClusterService.FilterBoardsByController(controller);
                    // The foreach casts each returned item to ClusterObject.
                    foreach (ClusterObject board in boards)
                    {
                        // Unboxing needs the property to hold an iSTARBoardTypes value; a null or
                        // another type makes this line throw.
                        var boardType = (iSTARBoardTypes)board.dso.Property["BoardType"];
                        if (boardType != iSTARBoardTypes.iSTAR_EP_BOARD)
                        {
                            // Each board node is given its owning controller and this node as
                            // parent.
                            inputsViewModelList.Add(new TreeViewRenameBoardInputViewModel(ClusterService, controller, board, this, true));
                        }
                    }

                }

                // Set even when no board qualifies, so an empty collection replaces the old list.
                Boards = inputsViewModelList;
            }
        }

        public ObservableCollection<TreeViewRenameBoardInputViewModel> Boards
        {
            get
            {
                return _boards;
            }
            set
            {
                if (_boards == value)
                {
                    return;
                }

                RaisePropertyChanging(MapsPropertyName);
                _boards = value;
                RaisePropertyChanged(MapsPropertyName);
            }
        }

        public override void Cleanup()
        {
            if (ClusterService != null)
            {
                ClusterService.OnClusterServiceDataChange -= ClusterService_OnClusterServiceDataChange;
            }

            if (_boards != null)
            {
                // Boards returns the same collection as _boards, so each existing child is cleaned
                // up before the list is cleared.
                foreach (var board in Boards)
                {
                    board.Cleanup();
                }
                _boards.Clear();
            }
            base.Cleanup();
        }
    }
}
