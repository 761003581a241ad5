/*
 * Builds the reader branch of the rename tree. When the cluster service signals a data change, it
 * collects the controllers for the changed data object and then each controller's boards. Every
 * board except those of type iSTAR_Ultra_E or iSTAR_Ultra_F is wrapped in a board reader view
 * model. All of these go into one new collection assigned to Boards. Cleanup removes the event
 * subscription and cleans up each board view model before the base class.
 */
namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.ViewModel
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using GalaSoft.MvvmLight.Ioc;
	using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
	using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
	using LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel;
	using LanneDex.NextGen.Common.SecurityObjectDefinitions;

    /// <summary>
    /// ReadersViewModel
    /// </summary>
    public class ReadersViewModel : TreeViewItemViewModel
    {
        /// <summary>
        /// MapsPropertyName
        /// </summary>
        public const string MapsPropertyName = "Boards";
        /// <summary>
        /// Null until the first data-change event with a non-null controller list.
        /// </summary>
        private ObservableCollection<TreeViewRenameBoardReaderViewModel> _boards;

        /// <summary>
        /// Initializes a new instance of the ReadersViewModel class.
        /// </summary>
        /// <param name="clusterService">clusterService</param>
        public ReadersViewModel(IClusterService clusterService)
        {
            ClusterService = clusterService;
            // Subscribing through ClusterService requires a non-null service argument, and the
            // assignment must come first.
            ClusterService.OnClusterServiceDataChange += ClusterService_OnClusterServiceDataChange;
        }

        /// <summary>
        /// ClusterService_OnClusterServiceDataChange
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        public void ClusterService_OnClusterServiceDataChange(object sender, OnDataObjectChangeEventArgs e)
        {
            // A fresh collection per event means Boards is replaced, never mutated in place.
            var treeViewModels = new ObservableCollection<TreeViewRenameBoardReaderViewModel>();
            IList<ControllerClusterObject> visibleControllers = ClusterService.GetControllers(e.DataObject);
            // A null controller list leaves Boards as it was; an empty list sets an empty
            // collection.
            if (visibleControllers != null)
            {
                // Add boards
                foreach (ControllerClusterObject controller in visibleControllers)
                {
                    // Boards are fetched per controller, so each board stays paired with the
                    // controller it belongs to.
                    IList<IClusterObject> visibleBoards = ClusterService.FilterBoardsByController(controller);
                    foreach (ClusterObject board in visibleBoards)
                    {
						// Unboxing BoardType throws if the stored value cannot be unboxed to the
						// enum.
						iSTARBoardTypes boardType = (iSTARBoardTypes)board.dso.Property["BoardType"];
                        // Example: boards of types iSTAR_Ultra_E, iSTAR_Ultra_SE and iSTAR_Ultra_F
                        // give one entry, for the SE board.
                        if (boardType != iSTARBoardTypes.iSTAR_Ultra_E && boardType != iSTARBoardTypes.iSTAR_Ultra_F)
                        {
                            treeViewModels.Add(new TreeViewRenameBoardReaderViewModel(ClusterService, controller, board, this, true));
                        }
                    }
                }

                Boards = treeViewModels;
            }
        }

        /// <summary>
        /// Sets and gets the Boards.
        /// 
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public ObservableCollection<TreeViewRenameBoardReaderViewModel> Boards
        {
            get
            {
                return _boards;
            }

            set
            {
                // Reference check; the same instance is not reassigned or announced.
                if (_boards == value)
                {
                    return;
                }

                // Bindings on Boards are notified before and after the field changes.
                RaisePropertyChanging(MapsPropertyName);
                _boards = value;
                RaisePropertyChanged(MapsPropertyName);
            }
        }

        /// <summary>
        /// Cleanup
        /// </summary>
        public override void Cleanup()
        {
            if (ClusterService != null)
            {
                // Removing the handler stops the service from rebuilding boards on a cleaned-up
                // view model.
                ClusterService.OnClusterServiceDataChange -= ClusterService_OnClusterServiceDataChange;
            }

            if (_boards != null)
            {
                foreach (var item in _boards)
                {
                    // Children are cleaned up first because Clear drops the only references held
                    // here.
                    item.Cleanup();
                }

                _boards.Clear();
            }

            base.Cleanup();
        }
    }
}
