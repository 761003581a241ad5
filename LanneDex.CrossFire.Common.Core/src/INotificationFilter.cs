namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// Provides a filter for notification
    /// </summary>
    public interface INotificationFilter
    {
        /// <summary>
        /// Gets the array of properties changed
        /// </summary>
        PropertyChangedEventArgs[] ChangedProperties { get; }
    }
}
