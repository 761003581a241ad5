using System.Collections.ObjectModel;
using System.ComponentModel;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.MaintenanceMode
{
    /// <summary>
    /// An object of the maintenance mode tree: its key and name, whether its maintenance mode is
    /// set (checked), whether it offers a check box at all, and the objects below it.
    /// </summary>
    public class MaintenanceModeItem : INotifyPropertyChanged
    {
        private bool _isChecked;

        public MaintenanceModeItem()
        {
            Children = new ObservableCollection<MaintenanceModeItem>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The key of the object whose maintenance mode the item sets.
        /// </summary>
        public ObjectKey ObjectKey { get; set; }

        /// <summary>
        /// The object's name, as the tree shows it.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Whether the item offers a check box; only such items are saved.
        /// </summary>
        public bool ShowCheckmark { get; set; }

        /// <summary>
        /// Whether the object's maintenance mode is set.
        /// </summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                if (_isChecked != value)
                {
                    _isChecked = value;
                    PropertyChangedEventHandler handler = PropertyChanged;
                    if (handler != null)
                    {
                        handler(this, new System.ComponentModel.PropertyChangedEventArgs("IsChecked"));
                    }
                }
            }
        }

        /// <summary>
        /// The objects below this one.
        /// </summary>
        public ObservableCollection<MaintenanceModeItem> Children { get; private set; }
    }
}
