/*
 * Tree node view model whose controller children are rebuilt each time the cluster service raises
 * its data-change event. Each controller returned for the changed data object becomes a
 * TreeViewRenameControllerViewModel with this node as parent. The new collection replaces the old
 * one as a whole, raising changing and changed notifications under MapsPropertyName. Cleanup
 * detaches the event handler and cleans up the children.
 */
using System.Collections.ObjectModel;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.ComponentModel;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.ViewModel
{
    public class ControllersViewModel : TreeViewItemViewModel
    {
        /// <summary>
        /// The name that the Controllers setter passes to its change notifications.
        /// </summary>
        public const string MapsPropertyName = "Controllers";
        private ObservableCollection<TreeViewRenameControllerViewModel> _controllers;

        public ControllersViewModel(IClusterService clusterService)
        {
            // Kept so that Cleanup can unsubscribe from this same service later.
            ClusterService = clusterService;

            clusterService.OnClusterServiceDataChange += ClusterService_OnClusterServiceDataChange;
        }

        public void ClusterService_OnClusterServiceDataChange(object sender, OnDataObjectChangeEventArgs e)
        {
            var controllersViewModelList = new ObservableCollection<TreeViewRenameControllerViewModel>();
            // Unlike InputsViewModel, no null check is made here, so the service must return a
            // collection.
            var controllers = ClusterService.GetControllers(e.DataObject);

            foreach (var controller in controllers)
            {
                controllersViewModelList.Add(new TreeViewRenameControllerViewModel(ClusterService, controller, this, true));
            }

            // Swapping in a whole new collection makes the setter raise notifications, so bindings
            // pick up the rebuilt list.
            Controllers = controllersViewModelList;

        }

        public ObservableCollection<TreeViewRenameControllerViewModel> Controllers
        {
            get
            {
                return _controllers;
            }
            set
            {
                // Assigning the same instance raises no notification.
                if (_controllers == value)
                {
                    return;
                }

                RaisePropertyChanging(MapsPropertyName);
                _controllers = value;
                RaisePropertyChanged(MapsPropertyName);
            }
        }

        public override void Cleanup()
        {
            if (ClusterService != null)
            {
                ClusterService.OnClusterServiceDataChange -= ClusterService_OnClusterServiceDataChange;
            }

            if (_controllers != null)
            {
                foreach (var controller in _controllers)
                {
                    controller.Cleanup();
                }
                // Children are cleaned up first and then dropped from the collection.
                _controllers.Clear();
            }
            base.Cleanup();
        }
    }
}
