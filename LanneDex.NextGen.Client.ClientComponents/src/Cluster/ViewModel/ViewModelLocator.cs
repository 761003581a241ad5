/*
 * Registers lazy factories in the SimpleIoc container for a cluster service and a set of view
 * models. It hands each dialog its own set, resolved under the string form of the current
 * ClusterServiceID. All view models resolved under one key share the cluster service cached under
 * that same key. Cleanup counts closed dialogs, and once the count reaches ClusterServiceID it
 * cleans up every instance, removes all registrations and registers them again for later dialogs.
 */
namespace LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel
{
    using GalaSoft.MvvmLight.Ioc;
    using CommonServiceLocator;

    using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
    using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
    using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.ViewModel;

    public class ViewModelLocator
    {
        /// <summary>
        /// The lookup key, moved on for each dialog; it never goes back, so no two open dialogs
        /// share a key. It also counts the dialogs opened, against which Cleanup counts the closed.
        /// </summary>
        public static int ClusterServiceID { get; set; }

        /// <summary>
        /// Incremented by each Cleanup call and never reset. The comparison in Cleanup works
        /// because ClusterServiceID also keeps counting up: after a release at 2, the next dialog
        /// uses 3 and its close brings this to 3.
        /// </summary>
        private static int _closedCount;

        #region static constructor

        static ViewModelLocator()
        {
            // Points ServiceLocator.Current at SimpleIoc.Default, so resolving through either one
            // reaches the same registrations.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            ViewModelLocator.RegisterMVS();
        }
        #endregion

        #region MVS registration and deregistration

        private static void RegisterMVS()
        {
            // Factories run on the first resolve for a key, not here. ClusterServiceID is read at
            // that moment, so a service created while the ID is 4 holds 4.
            SimpleIoc.Default.Register<IClusterService>(() => new ClusterService(new UIServices(), ClusterServiceID));
            // The nested lookup reuses the service already cached under the current key. For
            // example, with ClusterServiceID 4, SearchAndReplace and Main both receive the one
            // service stored under "4".
            SimpleIoc.Default.Register(() => new SearchAndReplaceViewModel(ServiceLocator.Current.GetInstance<IClusterService>(ClusterServiceID.ToString())));
            SimpleIoc.Default.Register(() => new RenameControllerViewModel(ServiceLocator.Current.GetInstance<IClusterService>(ClusterServiceID.ToString())));
            SimpleIoc.Default.Register(() => new ControllersViewModel(ServiceLocator.Current.GetInstance<IClusterService>(ClusterServiceID.ToString())));
            SimpleIoc.Default.Register(() => new ElevatorsViewModel(ServiceLocator.Current.GetInstance<IClusterService>(ClusterServiceID.ToString())));
            SimpleIoc.Default.Register(() => new TriggersViewModel(ServiceLocator.Current.GetInstance<IClusterService>(ClusterServiceID.ToString())));
            SimpleIoc.Default.Register(() => new OutputsViewModel(ServiceLocator.Current.GetInstance<IClusterService>(ClusterServiceID.ToString())));
            SimpleIoc.Default.Register(() => new ReadersViewModel(ServiceLocator.Current.GetInstance<IClusterService>(ClusterServiceID.ToString())));
            SimpleIoc.Default.Register(() => new InputsViewModel(ServiceLocator.Current.GetInstance<IClusterService>(ClusterServiceID.ToString())));
            SimpleIoc.Default.Register(() => new DoorsViewModel(ServiceLocator.Current.GetInstance<IClusterService>(ClusterServiceID.ToString())));
            SimpleIoc.Default.Register(() => new MainViewModel(ServiceLocator.Current.GetInstance<IClusterService>(ClusterServiceID.ToString())));
            // The identifier service copies the ID current when it is created.
            SimpleIoc.Default.Register<IDialogWindowIdentifierService>(() => new DialogWindowIdentifierService { ClusterServiceID = ViewModelLocator.ClusterServiceID });
        }

        /// <summary>
        /// Removing each registration also drops its cached keyed instances. That is why
        /// RegisterMVS can start from a clean container afterwards.
        /// </summary>
        private static void UnegisterMVS()
        {
            SimpleIoc.Default.Unregister<IClusterService>();
            SimpleIoc.Default.Unregister<IUIServices>();
            SimpleIoc.Default.Unregister<IDialogWindowIdentifierService>();
            SimpleIoc.Default.Unregister<MainViewModel>();
            SimpleIoc.Default.Unregister<ControllersViewModel>();
            SimpleIoc.Default.Unregister<InputsViewModel>();
            SimpleIoc.Default.Unregister<OutputsViewModel>();
            SimpleIoc.Default.Unregister<ReadersViewModel>();
            SimpleIoc.Default.Unregister<DoorsViewModel>();
            SimpleIoc.Default.Unregister<ElevatorsViewModel>();
            SimpleIoc.Default.Unregister<SearchAndReplaceViewModel>();
            SimpleIoc.Default.Unregister<TriggersViewModel>();
            SimpleIoc.Default.Unregister<RenameControllerViewModel>();
        }
        #endregion

        #region view model properties
        /// <summary>
        /// Each property resolves under the current key. Repeated reads return the cached instance
        /// for that key, and after the ID moves on, a new instance is built on first read.
        /// </summary>
        public MainViewModel Main
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MainViewModel>(ClusterServiceID.ToString());
            }
        }

        public ControllersViewModel Controllers
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ControllersViewModel>(ClusterServiceID.ToString());
            }
        }

        public InputsViewModel Inputs
        {
            get
            {
                return ServiceLocator.Current.GetInstance<InputsViewModel>(ClusterServiceID.ToString());
            }
        }

        public OutputsViewModel Outputs
        {
            get
            {
                return ServiceLocator.Current.GetInstance<OutputsViewModel>(ClusterServiceID.ToString());
            }
        }

        public ReadersViewModel Readers
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ReadersViewModel>(ClusterServiceID.ToString());
            }
        }
        public DoorsViewModel Doors
        {
            get
            {
                return ServiceLocator.Current.GetInstance<DoorsViewModel>(ClusterServiceID.ToString());
            }
        }

        public ElevatorsViewModel Elevators
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ElevatorsViewModel>(ClusterServiceID.ToString());
            }
        }

        public TriggersViewModel Triggers
        {
            get
            {
                return ServiceLocator.Current.GetInstance<TriggersViewModel>(ClusterServiceID.ToString());
            }
        }

        public SearchAndReplaceViewModel SearchAndReplace
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SearchAndReplaceViewModel>(ClusterServiceID.ToString());
            }
        }

        public RenameControllerViewModel RenameController
        {
            get
            {
                return ServiceLocator.Current.GetInstance<RenameControllerViewModel>(ClusterServiceID.ToString());
            }
        }
        #endregion

        #region cleanup methods
        /// <summary>
        /// A full release happens only when closes equal opens. For example, with ID 3, three
        /// dialogs must close before the twelfth line below runs.
        /// </summary>
        public static void Cleanup()
        {
            // Called once per closed dialog; with two dialogs open, closing one releases nothing.
            _closedCount++;
            if (_closedCount == ClusterServiceID)
            {
                // Instances are cleaned up before UnegisterMVS, because unregistering discards the
                // cached instances that Cleanup<T> enumerates. IClusterService can be passed here
                // only because it is an ICleanup.
                ViewModelLocator.Cleanup<IClusterService>();
                ViewModelLocator.Cleanup<MainViewModel>();
                ViewModelLocator.Cleanup<ControllersViewModel>();
                ViewModelLocator.Cleanup<InputsViewModel>();
                ViewModelLocator.Cleanup<OutputsViewModel>();
                ViewModelLocator.Cleanup<ReadersViewModel>();
                ViewModelLocator.Cleanup<DoorsViewModel>();
                ViewModelLocator.Cleanup<ElevatorsViewModel>();
                ViewModelLocator.Cleanup<TriggersViewModel>();
                ViewModelLocator.Cleanup<SearchAndReplaceViewModel>();
                ViewModelLocator.Cleanup<RenameControllerViewModel>();
                UnegisterMVS();
                // Registering again lets the next dialog resolve fresh instances through the same
                // properties.
                RegisterMVS();
            }
        }

        private static void Cleanup<T>() where T : GalaSoft.MvvmLight.ICleanup
        {
            // Every instance the container yields for T across keys is cleaned. Null entries are
            // skipped.
            var vms = ServiceLocator.Current.GetAllInstances<T>();
            foreach (var vm in vms)
            {
                if (vm != null)
                {
                    vm.Cleanup();
                }
            }
        }
        #endregion
    }
}
