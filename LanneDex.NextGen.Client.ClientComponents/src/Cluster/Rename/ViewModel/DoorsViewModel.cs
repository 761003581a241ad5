/*
 * Builds the door branch of the rename tree from cluster service data. Each data-change event from
 * the service produces a fresh collection of controller door container view models, one per
 * controller that the service returns for the changed data object. The collection is published
 * through Controllers so bindings refresh. Cleanup detaches from the service and cleans up each
 * child before the base class does.
 */
namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.ViewModel
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using GalaSoft.MvvmLight.Ioc;
    using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
    using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
    using LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel;

    /// <summary>
    /// DoorsViewModel
    /// </summary>
    public class DoorsViewModel : TreeViewItemViewModel
    {
        /// <summary>
        /// MapsPropertyName
        /// </summary>
        public const string MapsPropertyName = "Controllers";
        /// <summary>
        /// Backing field for Controllers; it stays null until the first data-change event that
        /// yields a non-null controller list.
        /// </summary>
        private ObservableCollection<TreeViewRenameControllerDoorContainerViewModel> _controllers;

        /// <summary>
        /// Initializes a new instance of the DoorsViewModel class.
        /// </summary>
        /// <param name="clusterService">clusterService</param>
        public DoorsViewModel(IClusterService clusterService)
        {
            // The service is stored before the handler is attached because the handler reads the
            // inherited ClusterService; clusterService must not be null here.
            ClusterService = clusterService;
            clusterService.OnClusterServiceDataChange += ClusterService_OnClusterServiceDataChange;
        }

        /// <summary>
        /// ClusterService_OnClusterServiceDataChange
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        public void ClusterService_OnClusterServiceDataChange(object sender, OnDataObjectChangeEventArgs e)
        {
            // A new collection is built on every event instead of editing the bound one, so the
            // setter sees a different instance and raises its notifications even when no
            // controllers are found.
            var treeViewModels = new ObservableCollection<TreeViewRenameControllerDoorContainerViewModel>();
            IList<ControllerClusterObject> visibleControllers = ClusterService.GetControllers(e.DataObject);
            // A null controller list keeps the current Controllers, while an empty list replaces
            // them with an empty collection.
            if (visibleControllers != null)
            {
                // Add controllers
                foreach (ControllerClusterObject item in visibleControllers)
                {
                    // Each child receives the service, its controller and this view model as its
                    // parent.
                    treeViewModels.Add(new TreeViewRenameControllerDoorContainerViewModel(ClusterService, item, this, true));
                }

                Controllers = treeViewModels;
            }
        }

        /// <summary>
        /// Sets and gets the Controllers.
        /// 
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public ObservableCollection<TreeViewRenameControllerDoorContainerViewModel> Controllers
        {
            get
            {
                return _controllers;
            }

            set
            {
                // The comparison is by reference, so assigning the same collection instance raises
                // no events.
                if (_controllers == value)
                {
                    return;
                }

                RaisePropertyChanging(MapsPropertyName);
                _controllers = value;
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
                // Detaching stops further rebuilds and lets the service release its reference to
                // this view model.
                ClusterService.OnClusterServiceDataChange -= ClusterService_OnClusterServiceDataChange;
            }

            if (_controllers != null)
            {
                foreach (var controller in _controllers)
                {
                    // Children are cleaned up before Clear drops the references this view model
                    // holds to them.
                    controller.Cleanup();
                }

                _controllers.Clear();
            }

            base.Cleanup();
        }
    }
}
