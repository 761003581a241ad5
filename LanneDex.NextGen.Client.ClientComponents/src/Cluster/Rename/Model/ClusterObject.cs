using GalaSoft.MvvmLight;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model
{
    /// <summary>
    /// One object of a cluster (controller, board, input, output, reader, door, elevator, trigger)
    /// as the rename views edit it: it wraps the data service object, reads and writes the
    /// object's properties by name, and raises PropertyChanged for each change.
    /// </summary>
    public class ClusterObject : ObservableObject, IClusterObject, ICleanup
    {
        public const string NamePropertyName = "Name";
        public const string EnabledPropertyName = "Enabled";

        /// <summary>
        /// The data service object that this cluster object edits.
        /// </summary>
        public IDataServiceObject dso { get; set; }

        /// <summary>
        /// The cluster object that holds this one (the controller or board it sits on), or null.
        /// </summary>
        public ClusterObject Parent { get; set; }

        public virtual string Name
        {
            get { return GetProperty<string>(NamePropertyName); }
            set { SetProperty(NamePropertyName, value); }
        }

        public virtual bool Enabled
        {
            get { return GetProperty<bool>(EnabledPropertyName); }
            set { SetProperty(EnabledPropertyName, value); }
        }

        public T GetCO<T>() where T : ClusterObject
        {
            return this as T;
        }

        /// <summary>
        /// Reads a property of the wrapped object; the type's default while no object is wrapped
        /// or the property holds no value.
        /// </summary>
        protected T GetProperty<T>(string propertyName)
        {
            if (dso == null)
            {
                return default(T);
            }
            object value = dso.Property[propertyName];
            return value is T ? (T)value : default(T);
        }

        /// <summary>
        /// Writes a property of the wrapped object and tells the views, when the value changes.
        /// </summary>
        protected void SetProperty<T>(string propertyName, T value)
        {
            if (dso == null || Equals(dso.Property[propertyName], value))
            {
                return;
            }
            dso.Property[propertyName] = value;
            RaisePropertyChanged(propertyName);
        }

        public virtual void Cleanup()
        {
            Parent = null;
            dso = null;
        }
    }
}
