using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using System;
using System.Windows;
using System.Windows.Threading;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.ViewModel
{
    /// <summary>
    /// Shared base for all cluster rename VM's (table, hardware etc)
    /// </summary>
    public class RenameClusterViewModelBase<COT> : ViewModelBase, System.ComponentModel.INotifyPropertyChanging, GalaSoft.MvvmLight.ICleanup where COT : ClusterObject
    {
        /// <summary>
        /// Raised before a property of the view model changes, as the earlier MVVM Light view model base did.
        /// </summary>
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        protected void RaisePropertyChanging(string propertyName)
        {
            var handler = PropertyChanging;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangingEventArgs(propertyName));
            }
        }

        private IClusterService _clusterService;

        /// <summary>
        /// InstanceID of the CCurrentContextCluster model that this VM is working; this will be compared against
        /// the ID of the context (assigned to ClusterService property) when tick of timer and if we have moved over to 
        /// a new context, then errors will be reset so that they are not wrongly shown when the context changes.
        /// </summary>
        public int VMClusterServiceInstanceID { get; set; }

        /// <summary>
        /// The current web service client interface - set as part of the CurrentContextChanged msg
        /// </summary>
        public IClusterService ClusterService
        {
            get => _clusterService;
            set
            {
                _clusterService = value;
                // A null service is still stored, but VMClusterServiceInstanceID then keeps the ID
                // of the previous context.
                if (null != _clusterService)
                {
                    // when first connecting a VM to the model, also grab the instance key of the cluster that they are 
                    // processing
                    VMClusterServiceInstanceID = _clusterService.ClusterServiceInstanceID;
                }
            }
        }

        public const string ClusterObjectTypePropertyName = "ClusterObjectType";
        private ClusterObjectTypes _clusterObjectTypes;

        /// <summary>
        /// Gets or sets the cluster object type
        /// </summary>
        /// <value>
        /// A type from the <see cref="ClusterObjectTypes"/> enum to indicate the type
        /// – e.g. table, hardware etc
        /// </value>
        public ClusterObjectTypes ClusterObjectType
        {
            get => _clusterObjectTypes;
            set
            {
                if (_clusterObjectTypes == value)
                {
                    return;
                }
                RaisePropertyChanging(ClusterObjectTypePropertyName);
                _clusterObjectTypes = value;
                RaisePropertyChanged(ClusterObjectTypePropertyName);
            }
        }

        /// <summary>
        ///  the common generic model connected to this ViewModel (e.g. host, dataHost, Table etc)
        /// </summary>
        public COT ClusterObject { get; set; }

        public const string ShowErrorPropertyName = "ShowError";
        Visibility _showError = Visibility.Hidden;

        /// <summary>
        /// Unlike the other setters, this one has no equality check, so every assignment raises the
        /// change notifications, including each timer tick that writes the same value.
        /// </summary>
        public virtual Visibility ShowError
        {
            get => _showError;
            set
            {
                RaisePropertyChanging(ShowErrorPropertyName);
                _showError = value;
                RaisePropertyChanged(ShowErrorPropertyName);
            }
        }

        public const string ErrorMessagePropertyName = "ErrorMessage";
        private string _errorMessage = string.Empty;

        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                if (_errorMessage == value)
                {
                    return;
                }
                RaisePropertyChanging(ErrorMessagePropertyName);
                _errorMessage = value;
                RaisePropertyChanged(ErrorMessagePropertyName);
            }
        }

        public const string ImagePathPropertyName = "ImagePath";
        private string _imagePath = string.Empty;

        public string ImagePath
        {
            get => _imagePath;
            set
            {
                if (_imagePath == value)
                {
                    return;
                }
                RaisePropertyChanging(ImagePathPropertyName);
                _imagePath = value;
                RaisePropertyChanged(ImagePathPropertyName);
            }
        }

        public const string IsReadOnlyPropertyName = "IsReadOnly";
        private bool _isReadOnly;

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                if (_isReadOnly == value)
                {
                    return;
                }
                RaisePropertyChanging(IsReadOnlyPropertyName);
                _isReadOnly = value;
                RaisePropertyChanged(IsReadOnlyPropertyName);
            }
        }
        private RelayCommand _mouseEnterCommand;
        public RelayCommand MouseEnterCommand
        {
            get
            {
                return _mouseEnterCommand ??
                       (_mouseEnterCommand = new RelayCommand(() =>
                       {
                           StopTimer();
                       }));
            }
        }

        private RelayCommand _mouseLeaveCommand;
        public RelayCommand MouseLeaveCommand
        {
            get
            {
                return _mouseLeaveCommand ??
                       (_mouseLeaveCommand = new RelayCommand(() =>
                       {
                           StartTimer();
                       }));
            }
        }

        [System.CLSCompliant(false)]
        protected DispatcherTimer _timer;

        /// <summary>
        /// ClusterObject is cleaned up and released before the base cleanup runs. Cleanup does not
        /// stop _timer.
        /// </summary>
        public override void Cleanup()
        {
            if (null != ClusterObject)
            {
                ClusterObject.Cleanup();
                ClusterObject = null;
            }

            base.Cleanup();
        }

        /// <summary>
        /// Each call stops any earlier timer and then replaces _timer with a new DispatcherTimer. A null f
        /// means the default flashing handler is used.
        /// </summary>
        public void StartTimer(Func<object, EventArgs, object> f)
        {
            _timer?.Stop();
            _timer = new DispatcherTimer();
            // One-second interval, so the error toggles between Visible and Hidden once a second,
            // making a full flash cycle two seconds long.
            _timer.Interval = new TimeSpan(0, 0, 1);
            if (f == null)
            {
                _timer.Tick += (s, e) =>
                {
                    // ticking the ErrorMessage between visible / hidden makes the error message start to flash
                    if (_showError == Visibility.Visible)
                    {
                        ShowError = Visibility.Hidden;
                    }
                    else
                    {
                        ShowError = Visibility.Visible;
                    }
                };
            }
            else
            {
                // A caller-supplied handler replaces the flashing entirely. Its return value is
                // discarded, and ShowError is left to that handler.
                _timer.Tick += (s, e) =>
                {
                    f(s, e);
                };
            }

            // The timer starts at once, and the first tick comes one interval later.
            _timer.Start();
        }

        /// <summary>
        /// Resumes the existing timer after the mouse leaves the error. It does nothing until
        /// StartTimer(f) has created a timer.
        /// </summary>
        private void StartTimer()
        {
            _timer?.Start();
        }

        /// <summary>
        /// Also runs from MouseEnterCommand, so hovering over the error pauses the flashing and
        /// leaves it hidden until the mouse leaves.
        /// </summary>
        public virtual void StopTimer()
        {
            // stop timer to prevent error message from flashing
            if (null != _timer)
            {
                // The timer is only stopped, not discarded, so MouseLeaveCommand can restart the
                // same one with the same handler.
                _timer.Stop();
                // ensure that error messages are hidden when the timer stops
                ShowError = Visibility.Hidden;
            }
        }
    }
}
