/*
 * Backs the main cluster editing view: it holds the current cluster object, exposes its name and
 * enabled flag for binding, tracks the selected tab and supplies localized captions. Data arrives
 * through the cluster service's data-change event, which rebuilds the cluster object and refreshes
 * the bound properties. Two messenger subscriptions handle controller state changes and
 * duplicate-name errors. Each handler acts only when the message carries the same cluster service
 * instance ID, so several open cluster views do not react to each other's messages. Selecting the
 * triggers tab broadcasts a preload message under a wait cursor, and Cleanup detaches from the
 * service and releases the cluster object.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using System.Windows.Input;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel
{
    /// <summary>
    /// This class contains properties that a View can data bind to.
    /// <para>
    /// Use the <strong>mvvminpc</strong> snippet to add bindable properties to this ViewModel.
    /// </para>
    /// <para>
    /// You can also use Blend to data bind with the tool's support.
    /// </para>
    /// <para>
    /// See http://www.galasoft.ch/mvvm/getstarted
    /// </para>
    /// </summary>
    public class MainViewModel : ViewModelBase, System.ComponentModel.INotifyPropertyChanging
    {
        /// <summary>
        /// Raised before a property of the view model changes, as the earlier MVVM Light view model base did.
        /// </summary>
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raises PropertyChanging with the given name; setters call it before changing state and
        /// pair it with RaisePropertyChanged afterwards. The handler is copied to a local first, so
        /// a subscriber removed between the null check and the call cannot cause a null invocation.
        /// </summary>
        protected void RaisePropertyChanging(string propertyName)
        {
            var handler = PropertyChanging;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangingEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Set by Init; its ClusterServiceInstanceID is the key that decides which broadcast
        /// messages belong to this view model.
        /// </summary>
        private IClusterService ClusterService { get; set; }

        /// <summary>
        /// Wraps the service's current data object. It is null until the first data-change event
        /// arrives and again after Cleanup, which is why the ClusterName and ClusterEnabled getters
        /// check it.
        /// </summary>
        public ClusterObject ClusterObject { get; set; }

        public MainViewModel(IClusterService clusterService)
        {
            // The service is stored before the registrations below because both message branches
            // dereference ClusterService to compare instance IDs.
            Init(clusterService);
            Messenger.Default.Register<ControllerStateChangedMessage>(this, (action) => OnReceiveMessage(action));
            Messenger.Default.Register<DuplicateNameValidationErrorMessage>(this, (action) => OnReceiveMessage(action));
        }

        /// <summary>
        /// Stores the service and subscribes to its data-change event, which is the only path that
        /// creates ClusterObject.
        /// </summary>
        public void Init(IClusterService clusterService)
        {
            ClusterService = clusterService;
            ClusterService.OnClusterServiceDataChange += ClusterService_OnClusterServiceDataChange;
        }

        /// <summary>
        /// Runs each time the service reports new data. Controllers are gathered from the data
        /// object before CanEnableCluster is queried. ClusterObject is replaced before the name and
        /// enabled flag are assigned, so those assignments act on the new object.
        /// </summary>
        public void ClusterService_OnClusterServiceDataChange(object sender, OnDataObjectChangeEventArgs e)
        {
            //Get all child controllers and store references in a list
            ClusterService.GetControllers(e.DataObject);

            ClusterObject = new ClusterObject { dso = e.DataObject };
            CanEnableCluster = ClusterService.CanEnableCluster();
            // The getter reads from ClusterObject, so this assignment stores the name the object
            // already has. Its effect is the changing and changed notifications that make bindings
            // pick up the new object; the next line does the same for the enabled flag.
            ClusterName = ClusterObject.Name;
            ClusterEnabled = ClusterObject.Enabled;
        }

        /// <summary>
        /// The <see cref="ClusterName" /> property's name.
        /// </summary>
        public const string ClusterNamePropertyName = "ClusterName";

        /// <summary>
        /// Reads through to ClusterObject.Name and returns null when no cluster object is loaded.
        /// The setter raises both notifications even when the value is unchanged, and it
        /// dereferences ClusterObject, so it expects one to be loaded.
        /// </summary>
        public string ClusterName
        {
            get
            {
                if (ClusterObject != null)
                    return ClusterObject.Name;
                else
                    return null;
            }

            set
            {
                RaisePropertyChanging(ClusterNamePropertyName);
                if (ClusterObject.Name != value)
                {
                    ClusterObject.Name = value;
                }

                RaisePropertyChanged(ClusterNamePropertyName);
            }
        }

        /// <summary>
        /// The <see cref="ClusterEnabled" /> property's name.
        /// </summary>
        public const string ClusterEnabledPropertyName = "ClusterEnabled";

        /// <summary>
        /// Reads through to ClusterObject.Enabled and gives false when nothing is loaded. Like
        /// ClusterName, the setter notifies on every assignment and needs a loaded ClusterObject.
        /// </summary>
        public bool ClusterEnabled
        {
            get
            {
                return (ClusterObject != null) ? ClusterObject.Enabled : false;
            }

            set
            {
                RaisePropertyChanging(ClusterEnabledPropertyName);
                if (ClusterObject.Enabled != value)
                {
                    ClusterObject.Enabled = value;
                }
                RaisePropertyChanged(ClusterEnabledPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="SelectedTabIndex" /> property's name.
        /// </summary>
        public const string SelectedTabIndexPropertyName = "SelectedTabIndex";
        private int _selectedTabIndex;
        /// <summary>
        /// The integer values are compared with and assigned to SelectedTabIndex, so each one
        /// stands for a tab position in that index; OnReceiveMessage maps object types onto them.
        /// </summary>
        public enum Tabs : int
        {
            ControllersTab = 0,
            InputsTab = 1,
            OutputsTab = 2,
            ReadersTab = 3,
            DoorsTab = 4,
            ElevatorsTab = 5,
            TriggersTab = 6
        }

        public int SelectedTabIndex
        {
            get
            {
                return _selectedTabIndex;
            }

            set
            {
                // Returning on an equal value means reselecting the triggers tab does not
                // broadcast the preload message again.
                if (_selectedTabIndex == value)
                {
                    return;
                }

                RaisePropertyChanging(SelectedTabIndexPropertyName);
                _selectedTabIndex = value;
                // Entering the triggers tab broadcasts PreLoadDataMessage for this service
                // instance. MVVM Light's Send delivers to recipients before it returns, so the
                // wait cursor covers their work, such as tree items that load their lazy children.
                // The finally block resets the cursor to Arrow even if a recipient throws.
                if (_selectedTabIndex == (int)Tabs.TriggersTab)
                {
                    try
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                        Messenger.Default.Send(new PreLoadDataMessage { MsgClusterServiceInstanceID = ClusterService.ClusterServiceInstanceID });
                    }
                    finally
                    {
                        Mouse.OverrideCursor = Cursors.Arrow;
                    }
                }
                RaisePropertyChanged(SelectedTabIndexPropertyName);
            }
        }

        /// <summary>
        /// The <see cref="CanEnableCluster" /> property's name.
        /// </summary>
        public const string CanEnableClusterPropertyName = "CanEnableCluster";
        /// <summary>
        /// Stays false until the first data-change event or a matching controller state message
        /// sets it from the service.
        /// </summary>
        private bool _canEnableCluster = false;

        public bool CanEnableCluster
        {
            get
            {
                return _canEnableCluster;
            }

            set
            {
                if (_canEnableCluster == value)
                {
                    return;
                }

                RaisePropertyChanging(CanEnableClusterPropertyName);
                _canEnableCluster = value;
                RaisePropertyChanged(CanEnableClusterPropertyName);
            }
        }
        /// <summary>
        /// Label Name
        /// </summary>
        public string LabelName
        {
            // Caption text is read from the resources on each access. These caption properties
            // have no backing field and raise no change notifications.
            get
            {
                return Resources.RC_Name;
            }
        }


        /// <summary>
        /// Checkbox Enabled
        /// </summary>
        public string CheckBoxEnabled
        {
            get { return Resources.RC_Enabled; }
        }

        /// <summary>
        /// The tab captions below follow the same pattern, one resource string for each tab listed
        /// in Tabs.
        /// </summary>
        public string TabItemInputs
        {
            get { return Resources.Inputs; }
        }

        public string TabItemElevators
        {
            get { return Resources.Elevators; }
        }
        public string TabItemControllers
        {
            get { return Resources.TabItemControllers; }
        }

        public string TabItemOutputs
        {
            get { return Resources.TabItemOutputs; }
        }
        public string TabItemReaders
        {
            get { return Resources.TabItemReaders; }
        }
        public string TabItemDoors
        {
            get { return Resources.TabItemDoors; }
        }

        public string TabItemTriggers
        {
            get { return Resources.TabItemTriggers; }
        }

        /// <summary>
        /// Releases the messenger registration, then the service event, then the cluster object.
        /// The cluster object is cleaned up and set to null, so afterwards ClusterName reads null
        /// and ClusterEnabled reads false.
        /// </summary>
        public override void Cleanup()
        {
            Messenger.Default.Unregister<ControllerStateChangedMessage>(this, (action) => OnReceiveMessage(action));
            if (ClusterService != null)
                ClusterService.OnClusterServiceDataChange -= ClusterService_OnClusterServiceDataChange;

            if(ClusterObject != null)
            {
                ClusterObject.Cleanup();
                ClusterObject = null;
            }

            base.Cleanup();
        }

        /// <summary>
        /// Handles both subscribed message types. Each branch acts only when the message's instance
        /// ID matches this view model's cluster service, so messages from other cluster sessions
        /// are ignored.
        /// </summary>
        private object OnReceiveMessage(object message)
        {
            if (message is ControllerStateChangedMessage)
            {
                if ((message as ControllerStateChangedMessage).MsgClusterServiceInstanceID == this.ClusterService.ClusterServiceInstanceID)
                {
                    // The enabled-ability flag is re-queried from the service; its setter notifies
                    // the view only if the answer changed.
                    this.CanEnableCluster = this.ClusterService.CanEnableCluster();
                }
            }

            if (message is DuplicateNameValidationErrorMessage)
            {
                if (((DuplicateNameValidationErrorMessage)message).MsgClusterServiceInstanceID == this.ClusterService.ClusterServiceInstanceID)
                {
                    // Brings the tab for the offending object type to the front. For example, a
                    // duplicate Trigger name sets index 6, which also sends the preload message
                    // through the SelectedTabIndex setter. Types without a case leave the
                    // selection unchanged.
                    switch (((DuplicateNameValidationErrorMessage)message).ClusterObjectType)
                    { 
                        case Rename.Model.ClusterObjectTypes.Controller:
                            this.SelectedTabIndex = (int)Tabs.ControllersTab;
                            break;
                        case Rename.Model.ClusterObjectTypes.Input:
                            this.SelectedTabIndex = (int)Tabs.InputsTab;
                            break;
                        case Rename.Model.ClusterObjectTypes.Output:
                            this.SelectedTabIndex = (int)Tabs.OutputsTab;
                            break;
                        case Rename.Model.ClusterObjectTypes.Reader:
                            this.SelectedTabIndex = (int)Tabs.ReadersTab;
                            break;
                        case Rename.Model.ClusterObjectTypes.Door:
                            this.SelectedTabIndex = (int)Tabs.DoorsTab;
                            break;
                        case Rename.Model.ClusterObjectTypes.Elevator:
                            this.SelectedTabIndex = (int)Tabs.ElevatorsTab;
                            break;
                        case Rename.Model.ClusterObjectTypes.Trigger:
                            this.SelectedTabIndex = (int)Tabs.TriggersTab;
                            break;
                    }
                }
            }

            return null;
        }
    }
}
