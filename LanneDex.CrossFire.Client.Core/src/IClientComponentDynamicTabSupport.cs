namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// Interface for client component that supports dynamically added tabs.
    /// </summary>
    public interface IClientComponentDynamicTabSupport : IClientComponentTabSupport
    {
        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>The data.</value>
        object Data
        {
            // Typed as object, so implementers must check and cast the runtime type themselves
            // before use.
            get;
            // Settable by callers, so the tab must cope with the value being replaced or set to
            // null.
            set;
        }

    }
}
