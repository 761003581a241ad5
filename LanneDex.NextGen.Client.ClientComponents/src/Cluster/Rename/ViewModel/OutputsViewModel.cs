/*
 * Builds the output branch of the rename tree as a flat list of board view models. On each cluster
 * service data-change event, it asks the service for the controllers of the changed data object.
 * For each controller, it fetches that controller's boards and wraps every board except
 * iSTAR_Ultra_E and iSTAR_Ultra_SE types in a board output view model. The result replaces Boards
 * in one assignment. Cleanup unsubscribes and cleans up the children.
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
    /// OutputsViewModel
    /// </summary>
    public class OutputsViewModel : TreeViewItemViewModel
    {
        /// <summary>
        /// MapsPropertyName
        /// </summary>
        public const string MapsPropertyName = "Boards";
        /// <summary>
        /// Backing field for Boards; null until a data-change event returns a non-null controller
        /// list.
        /// </summary>
        private ObservableCollection<TreeViewRenameBoardOutputViewModel> _boards;

        /// <summary>
        /// Initializes a new instance of the OutputsViewModel class.
        /// </summary>
        /// <param name="clusterService">ClusterService</param>
        public OutputsViewModel(IClusterService clusterService)
        {
            ClusterService = clusterService;
            // The handler is attached through the property just set, so the service passed in must
            // not be null.
            ClusterService.OnClusterServiceDataChange += ClusterService_OnClusterServiceDataChange;
        }

        /// <summary>
        /// ClusterService_OnClusterServiceDataChange
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        public void ClusterService_OnClusterServiceDataChange(object sender, OnDataObjectChangeEventArgs e)
        {
            // One collection gathers boards from all controllers, so the tree shows them side by
            // side rather than grouped per controller.
            var treeViewModels = new ObservableCollection<TreeViewRenameBoardOutputViewModel>();
            IList<ControllerClusterObject> visibleControllers = ClusterService.GetControllers(e.DataObject);
            // When the controller list is null the earlier Boards stay; an empty list produces an
            // empty collection.
            if (visibleControllers != null)
            {
                // Add boards
                foreach (ControllerClusterObject controller in visibleControllers)
                {
                    IList<IClusterObject> visibleBoards = ClusterService.FilterBoardsByController(controller);
                    // The explicit ClusterObject loop type casts each board, which is needed to
                    // reach its dso property bag.
                    foreach (ClusterObject board in visibleBoards)
                    {
						// The BoardType value is unboxed to the enum; the cast throws if the
						// stored value cannot be unboxed that way.
						iSTARBoardTypes boardType = (iSTARBoardTypes)board.dso.Property["BoardType"];
						switch (boardType)
						{
							// Example: a controller with three boards, one of them iSTAR_Ultra_SE,
							// contributes two entries.
							case iSTARBoardTypes.iSTAR_Ultra_E:
							case iSTARBoardTypes.iSTAR_Ultra_SE:
								// Do not add here
								break;
							default:
								// Each entry keeps both its controller and its board, with this
								// view model as parent.
								treeViewModels.Add(new TreeViewRenameBoardOutputViewModel(ClusterService, controller, board, this, true));
								break;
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
        public ObservableCollection<TreeViewRenameBoardOutputViewModel> Boards
        {
            get
            {
                return _boards;
            }

            set
            {
                // Reference comparison, so assigning the current instance raises nothing.
                if (_boards == value)
                {
                    return;
                }

                // MapsPropertyName is "Boards", matching this property, so bindings on Boards
                // refresh.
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
                // Detaching stops later rebuilds from reaching a cleaned-up view model.
                ClusterService.OnClusterServiceDataChange -= ClusterService_OnClusterServiceDataChange;
            }

            if (_boards != null)
            {
                foreach (var item in _boards)
                {
                    item.Cleanup();
                }

                _boards.Clear();
            }

            base.Cleanup();
        }
    }
}
