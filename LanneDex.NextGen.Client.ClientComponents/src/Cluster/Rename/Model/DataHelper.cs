namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model
{
    /// <summary>
    /// Reads and writes a cluster object's property by its name, so that a view model can name the
    /// model's member through its own property-name constants.
    /// </summary>
    public static class DataHelper
    {
        /// <summary>
        /// The property's value; the type's default while no object is loaded.
        /// </summary>
        public static T GetValue<T>(object clusterObject, string propertyName)
        {
            if (clusterObject == null)
            {
                return default(T);
            }
            object value = clusterObject.GetType().GetProperty(propertyName).GetValue(clusterObject, null);
            return value is T ? (T)value : default(T);
        }

        public static void SetValue<T>(object clusterObject, string propertyName, T value)
        {
            if (clusterObject == null)
            {
                return;
            }
            clusterObject.GetType().GetProperty(propertyName).SetValue(clusterObject, value, null);
        }
    }
}
