/*
 * Builds the elevator branch of the rename tree. On each cluster service data-change event, it
 * creates one controller elevator container view model per controller that the service returns for
 * the changed data object. It publishes them as a new Controllers collection. Cleanup unsubscribes
 * from the service and cleans up the children first.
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
    /// ElevatorsViewModel
    /// </summary>
	public class ElevatorsViewModel : TreeViewItemViewModel
	{
        /// <summary>
        /// MapsProperty
        /// </summary>
		public const string MapsPropertyName = "Controllers";
		/// <summary>
		/// Null until the first data-change event that returns a non-null controller list.
		/// </summary>
		private ObservableCollection<TreeViewRenameControllerElevatorContainerViewModel> _controllers;

		/// <summary>
		/// Initializes a new instance of the ElevatorsViewModel class.
		/// </summary>
		/// <param name="clusterService">clusterService referrence</param>
		public ElevatorsViewModel(IClusterService clusterService)
		{
			// ClusterService is set before subscribing because the handler calls through it.
			ClusterService = clusterService;
			clusterService.OnClusterServiceDataChange += ClusterService_OnClusterServiceDataChange;
		}

		/// <summary>
		/// ClusterService_OnClusterServiceDataChange
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">clustere event args</param>
		public void ClusterService_OnClusterServiceDataChange(object sender, OnDataObjectChangeEventArgs e)
		{
			// Building a separate collection and assigning it in one step gives bindings a single
			// Controllers change per event.
			var treeViewModels = new ObservableCollection<TreeViewRenameControllerElevatorContainerViewModel>();
			IList<ControllerClusterObject> visibleControllers = ClusterService.GetControllers(e.DataObject);
			// On a null list the previous Controllers stay in place; an empty list yields an empty
			// collection.
			if (visibleControllers != null)
			{
				// Add controllers
				foreach (ControllerClusterObject item in visibleControllers)
				{
					treeViewModels.Add(new TreeViewRenameControllerElevatorContainerViewModel(ClusterService, item, this, true));
				}

				Controllers = treeViewModels;
			}
		}

		/// <summary>
		/// Sets and gets the Controllers.
		/// 
		/// Changes to that property's value raise the PropertyChanged event. 
		/// </summary>
		public ObservableCollection<TreeViewRenameControllerElevatorContainerViewModel> Controllers
		{
			get
			{
				return _controllers;
			}

			set
			{
				// Reference check: reassigning the same instance is a no-op.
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
				// Unsubscribing keeps the service from calling into this view model after cleanup.
				ClusterService.OnClusterServiceDataChange -= ClusterService_OnClusterServiceDataChange;
			}

			if (_controllers != null)
			{
				foreach (var controller in _controllers)
				{
					// Each child runs its own Cleanup before the collection is cleared.
					controller.Cleanup();
				}

				_controllers.Clear();
			}

			base.Cleanup();
		}
	}
}
