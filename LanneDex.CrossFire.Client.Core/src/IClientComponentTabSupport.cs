namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// Interface for client component that supports tabs.
    /// </summary>
    public interface IClientComponentTabSupport
    {
        /// <summary>
        /// Called when the form has been activated. Gives the component time to 
        /// perform any needed changes such as reloading data or supressing events.
        /// </summary>
        /// <param name="activated"></param>
        /// <remarks></remarks>
        void OnControlActivatedChanged(bool activated);
    }
}
