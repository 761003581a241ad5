namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.ViewModel
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Windows.Controls;
	using GalaSoft.MvvmLight.Command;
	using GalaSoft.MvvmLight.Ioc;
	using GalaSoft.MvvmLight.Messaging;
	using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages;
	using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
	using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
	using LanneDex.NextGen.Client.ClientComponents.Properties;

	/// <summary>
	/// Triggers View Model which handles visible label and command bindings for Triggers column in datagrid
	/// </summary>
	public class TriggersViewModel : RenameClusterViewModelBase<TriggerClusterObject>
	{
		/// <summary>
		/// Public name of the Triggers property
		/// </summary>
		public const string TriggersPropertyName = "TriggerClusterObjects";

		/// <summary>
		/// Each element is itself a TriggersViewModel built around one trigger cluster object, so
		/// the same class serves as both the grid owner and a grid row.
		/// </summary>
		private ObservableCollection<TriggersViewModel> _triggerClusterObjects;

		/// <summary>
		/// Gets or Sets Triggers for triggers grid
		/// </summary>
		public ObservableCollection<TriggersViewModel> TriggerClusterObjects
		{
			get
			{
				return _triggerClusterObjects;
			}

			set
			{
				if (_triggerClusterObjects == value)
				{
					return;
				}

				RaisePropertyChanging(TriggersPropertyName);
				_triggerClusterObjects = value;
				RaisePropertyChanged(TriggersPropertyName);
			}
		}

		/// <summary>
		/// GridColumnSource Property Name
		/// </summary>
		public const string GridColumnSourcePropertyName = "GridColumnSource";

		private string _gridColumnSource = string.Empty;

		/// <summary>
		/// Gets or sets the the Grid Column Source based on localization / resource
		/// </summary>
		public string GridColumnSource
		{
			get
			{
				return _gridColumnSource;
			}

			set
			{
				if (_gridColumnSource == value)
				{
					return;
				}

				RaisePropertyChanging(GridColumnSourcePropertyName);
				_gridColumnSource = value;
				RaisePropertyChanged(GridColumnSourcePropertyName);
			}
		}

		/// <summary>
		/// GridColumnProperty Property name
		/// </summary>
		public const string GridColumnPropertyPropertyName = "GridColumnProperty";

		private string _gridColumnProperty = string.Empty;

		/// <summary>
		/// Gets or sets the Grid Column Property based on localization / resource
		/// </summary>
		public string GridColumnProperty
		{
			get
			{
				return _gridColumnProperty;
			}

			set
			{
				if (_gridColumnProperty == value)
				{
					return;
				}

				RaisePropertyChanging(GridColumnPropertyPropertyName);
				_gridColumnProperty = value;
				RaisePropertyChanged(GridColumnPropertyPropertyName);
			}
		}

		/// <summary>
		/// GridColumnValue Property Name
		/// </summary>
		public const string GridColumnValuePropertyName = "GridColumnValue";

		private string _gridColumnValue = string.Empty;

		/// <summary>
		/// Gets or sets Grid Column Value based on localization / resource
		/// </summary>
		public string GridColumnValue
		{
			get
			{
				return _gridColumnValue;
			}

			set
			{
				if (_gridColumnValue == value)
				{
					return;
				}

				RaisePropertyChanging(GridColumnValuePropertyName);
				_gridColumnValue = value;
				RaisePropertyChanged(GridColumnValuePropertyName);
			}
		}

		/// <summary>
		/// GridColumnAction Property Name
		/// </summary>
		public const string GridColumnActionPropertyName = "GridColumnAction";

		private string _gridColumnAction = string.Empty;

		/// <summary>
		/// Gets or sets Grid Column Action based on localization / resource
		/// </summary>
		public string GridColumnAction
		{
			get
			{
				return _gridColumnAction;
			}

			set
			{
				if (_gridColumnAction == value)
				{
					return;
				}

				RaisePropertyChanging(GridColumnActionPropertyName);
				_gridColumnAction = value;
				RaisePropertyChanged(GridColumnActionPropertyName);
			}
		}

		/// <summary>
		/// GridColumnDetail property name
		/// </summary>
		public const string GridColumnDetailPropertyName = "GridColumnDetail";

		private string _gridColumnDetail = string.Empty;

		/// <summary>
		/// Gets or sets Grid Column Detail based on localization / resource
		/// </summary>
		public string GridColumnDetail
		{
			get
			{
				return _gridColumnDetail;
			}

			set
			{
				if (_gridColumnDetail == value)
				{
					return;
				}

				RaisePropertyChanging(GridColumnDetailPropertyName);
				_gridColumnDetail = value;
				RaisePropertyChanged(GridColumnDetailPropertyName);
			}
		}

		/// <summary>
		/// Name Property Name
		/// </summary>
		public const string NamePropertyName = "Name";

		private string _name = string.Empty;

		/// <summary>
		/// Source property name
		/// </summary>
		public const string SourcePropertyName = "Source";

		private string _source = string.Empty;

		/// <summary>
		/// Instantiates a new instance of the Triggers ViewModel class
		/// Also register cluster trigger object when empty by default
		/// </summary>
		[PreferredConstructor]
		public TriggersViewModel(IClusterService clusterService)
		{
			// The service-only constructor makes the grid owner: it subscribes to data changes and
			// to messenger traffic, and leaves ClusterObject unset.
			ClusterService = clusterService;
			ClusterObjectType = ClusterObjectTypes.Trigger;

			ClusterService.OnClusterServiceDataChange += ClusterService_OnClusterServiceDataChange;

			GridColumnSource = Resources.RenameClusterGridColumn_Source;
			GridColumnProperty = Resources.RenameClusterGridColumn_Property;
			GridColumnValue = Resources.RenameClusterGridColumn_Value;
			GridColumnAction = Resources.RenameClusterGridColumn_Action;
			GridColumnDetail = Resources.RenameClusterGridColumn_Detail;

			// Data messages are processed only by this owner instance; row instances never
			// register, so Cleanup's Unregister is a no-op for them.
			Messenger.Default.Register<DataMessage<IClusterObject>>(
				this,
				(action) =>
				{
					OnReceiveMessage(action);
				});
		}

		/// <summary>
		/// Cluster Object being used in this view model
		/// </summary>
		/// <param name="clusterService">cluster service which is the cluster</param>
		/// <param name="triggerClusterObject">cluster object containg source and target objects</param>
		public TriggersViewModel(IClusterService clusterService, TriggerClusterObject triggerClusterObject)
		{
			// The row constructor does not subscribe to the service or messenger, so rows only
			// react to property changes of their own trigger and its source.
			ClusterService = clusterService;
			ClusterObject = triggerClusterObject;
			ClusterObjectType = ClusterObjectTypes.Trigger;

			GridColumnSource = Resources.RenameClusterGridColumn_Source;
			GridColumnProperty = Resources.RenameClusterGridColumn_Property;
			GridColumnValue = Resources.RenameClusterGridColumn_Value;
			GridColumnAction = Resources.RenameClusterGridColumn_Action;
			GridColumnDetail = Resources.RenameClusterGridColumn_Detail;

			// Both the trigger and its source object raise into the same handler, so edits on
			// either side refresh this row's bindings.
			triggerClusterObject.PropertyChanged += triggerCO_PropertyChanged;
			triggerClusterObject.SourceObject.PropertyChanged += triggerCO_PropertyChanged;
		}

		/// <summary>
		/// Validation failed event handler
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">arguments</param>
		public void ClusterObject_OnValidationFailed(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Handle cluster service data change event
		/// </summary>
		/// <param name="sender">sender of event</param>
		/// <param name="e">event arguments</param>
		public void ClusterService_OnClusterServiceDataChange(object sender, OnDataObjectChangeEventArgs e)
		{
			// The grid is rebuilt from scratch rather than patched, so the previous row view
			// models are dropped without Cleanup and stay subscribed to their triggers.
			var clusterObjects = new ObservableCollection<TriggersViewModel>();
			var visibleTriggers = ClusterService.FilterTriggers();
			foreach (TriggerClusterObject clusterObject in visibleTriggers)
			{
				clusterObjects.Add(new TriggersViewModel(ClusterService, clusterObject));
			}

			TriggerClusterObjects = clusterObjects;
		}

		/// <summary>
		/// Gets or sets the Name
		/// </summary>
		public string Name
		{
			get
			{
				// The grid owner has no ClusterObject, so Name reads as empty there instead of
				// throwing.
				if (ClusterObject != null)
				{
					return ClusterObject.Name;
				}
				else
				{
					return string.Empty;
				}
			}

			set
			{
				// Writes go to the target object only; without a target the edit is silently
				// ignored. ClusterObject itself is assumed non-null here.
				if (ClusterObject.TargetObject != null)
				{
					DataHelper.SetValue(ClusterObject.TargetObject, NamePropertyName, value);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Source
		/// </summary>
		public string Source
		{
			get
			{
				// Source always reflects the source object's name; the value passed to the setter
				// is stored but never read back.
				return ClusterObject.SourceObject.Name;
			}

			set
			{
				_source = value;
			}
		}

		private RelayCommand<TextChangedEventArgs> _textChangedCommand;

		/// <summary>
		/// Gets the Text Changed Command
		/// </summary>
		public RelayCommand<TextChangedEventArgs> TextChangedCommand
		{
			get
			{
				return _textChangedCommand
					?? (_textChangedCommand = new RelayCommand<TextChangedEventArgs>(
					e =>
					{
						// OriginalSource is cast directly, so this command only works when bound
						// to a TextBox's TextChanged event.
						TextBox textBox = (TextBox)e.OriginalSource;
						if (textBox != null)
						{
							// Validate allowed characters
							string validatedText = ClusterService.ValidateClusterObjectName(textBox.Text);
							// Assigning Text only when it differs prevents the assignment from
							// raising TextChanged again with the same text and looping.
							if (validatedText != textBox.Text)
							{
								textBox.Text = validatedText;
							}

							// Validate no duplicates of triggers (based on their target name being the same)
							IList<TriggersViewModel> duplicateTargetNameGroups = ClusterService.ValidateNoDuplicateTriggers();
							// The duplicate check spans every registered trigger, not just this
							// one, so renaming any row can start or clear the timer for all of
							// them.
							if (duplicateTargetNameGroups != null && duplicateTargetNameGroups.Count > 0)
							{
								// Duplicate target names found which is bad.
								StartTimer(null);
								// Returning here keeps the timer running while duplicates remain;
								// StopTimer is reached only when no duplicates are found.
								return;
							}
						}

						// No errors found, so stop the timer
						StopTimer();
					}));
			}
		}

		/// <summary>
		/// Clean up the ViewModel
		/// </summary>
		public override void Cleanup()
		{
			// Unsubscribing first stops the service from rebuilding TriggerClusterObjects while it
			// is being cleaned up below.
			ClusterService.OnClusterServiceDataChange -= ClusterService_OnClusterServiceDataChange;

			Messenger.Default.Unregister<DataMessage<IClusterObject>>(this);

			if (ClusterObject != null)
			{
				// Both handlers must be removed before ClusterObject is nulled, because afterwards
				// the references needed to detach them are gone.
				ClusterObject.PropertyChanged -= triggerCO_PropertyChanged;
				if (ClusterObject.SourceObject != null)
				{
					ClusterObject.SourceObject.PropertyChanged -= triggerCO_PropertyChanged;
				}

				ClusterObject.Cleanup();
				ClusterObject = null;
			}

			// Child rows are cleaned before the list is cleared so each row detaches from its own
			// trigger.
			if (TriggerClusterObjects != null && TriggerClusterObjects.Count > 0)
			{
				foreach (TriggersViewModel clusterObject in TriggerClusterObjects)
				{
					clusterObject.Cleanup();
				}

				TriggerClusterObjects.Clear();
			}

			base.Cleanup();
		}

		/// <summary>
		/// Receive Message - Refresh parent tree nodes as needed for business logic.
		/// </summary>
		/// <param name="message">received message</param>
		private void OnReceiveMessage(object message)
		{
			// Data message
			var dataMessage = message as DataMessage<IClusterObject>;
			if (dataMessage != null)
			{
				// Messages from another cluster service instance are ignored, so several open
				// dialogs do not update each other's grids.
				if (dataMessage.DataList != null && dataMessage.DataList.Count > 0 && dataMessage.MsgClusterServiceInstanceID == VMClusterServiceInstanceID)
				{
					// Only the first item's type is checked; RefreshData then casts every item to
					// TriggerClusterObject and throws if any other type is mixed in.
					var triggerCO = dataMessage.DataList[0].GetCO<TriggerClusterObject>();
					if (triggerCO != null)
					{
						RefreshData(dataMessage.DataList);
					}
				}

				return;
			}
		}

		/// <summary>
		/// Refreshes the data
		/// </summary>
		/// <param name="triggerClusterObjects">Refreshed Cluster Objects</param>
		private void RefreshData(IList<IClusterObject> triggerClusterObjects)
		{
			ObservableCollection<TriggersViewModel> observableColl = null;

			if (TriggerClusterObjects == null)
			{
				observableColl = new ObservableCollection<TriggersViewModel>();
			}
			else
			{
				// The existing rows are copied and the new ones appended, so a message adds
				// triggers rather than replacing the list.
				observableColl = new ObservableCollection<TriggersViewModel>(TriggerClusterObjects);
			}

			foreach (TriggerClusterObject clusterObject in triggerClusterObjects)
			{
				TriggersViewModel newClusterViewModel = new TriggersViewModel(ClusterService, clusterObject);
				observableColl.Add(newClusterViewModel);
			}

			// Clear current registry of viewmodels and update the grid.
			if (observableColl.Count > 0)
			{
				// The service registry is replaced with exactly the rows in the new list, which
				// keeps the duplicate check in step with the grid.
				ClusterService.UnregisterTriggersViewModels();

				foreach (TriggersViewModel trigger in observableColl)
				{
					ClusterService.RegisterViewModel(trigger);
				}

				TriggerClusterObjects = observableColl;
			}
		}

		private void triggerCO_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Forwarding the name lets a row's binding refresh when the same-named property
			// changes on the trigger; Source is raised every time because it is derived from the
			// source object.
			RaisePropertyChanged(e.PropertyName);
			RaisePropertyChanged(SourcePropertyName);
		}
	}
}
