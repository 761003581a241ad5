using System.ComponentModel;

namespace LanneDex.CrossFire.Common.WorkflowActivities
{
    /// <summary>
    /// Describes a property name and direction used to order the results of a container query
    /// </summary>
    public class OrderByDefinition : INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults are an empty name, which the container query skips, and ascending order.
        /// </summary>
        string _propertyName = string.Empty;

        bool _ascending = true;

        /// <summary>
        /// Inits a new instance of the OrderByDefinition class
        /// </summary>
        public OrderByDefinition()
        {
        }

        /// <summary>
        /// Inits a new instance of the OrderByDefinition class.
        /// </summary>
        /// <param name="propertyName">The name of the property to order by</param>
        /// <param name="ascending">true to order ascending, false to order descending</param>
        public OrderByDefinition(string propertyName, bool ascending)
        {
            // No change notice is raised here, since nothing can have subscribed yet.
            _propertyName = propertyName;
            _ascending = ascending;
        }

        /// <summary>
        /// Gets or sets the name of the property to order by
        /// </summary>
        public string PropertyName
        {
            get
            {
                return _propertyName;
            }
            set
            {
                _propertyName = value;
                // Setters raise change notices so bound editors see edits made to an existing
                // definition in place.
                NotifyChanged("PropertyName");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if the ordering is ascending
        /// </summary>
        public bool Ascending
        {
            get
            {
                return _ascending;
            }
            set
            {
                _ascending = value;
                NotifyChanged("Ascending");
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event fired when a property changes
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies listeners when a property changes
        /// </summary>
        /// <param name="property">string representing the property name</param>
        internal void NotifyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
