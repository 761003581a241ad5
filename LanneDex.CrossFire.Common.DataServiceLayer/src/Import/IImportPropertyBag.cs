namespace LanneDex.CrossFire.Common.DataServiceLayer.Import
{
    /// <summary>
    /// For object types that are not DataServiceObjects they need to implement this interface in order be imported
    /// within the enterprise framework
    /// </summary>
    public interface IImportPropertyBag
    {
        /// <summary>
        /// Returns the value for the property name; types that are not DataServiceObjects expose
        /// their values through this.
        /// </summary>
        object GetValue(string propertyName);
    }
}
