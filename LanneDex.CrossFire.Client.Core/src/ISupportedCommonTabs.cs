using System.Windows.Forms;


namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// Interface for defining clients that are supporting common tabs that must be added to each CrossFire object control.
    /// </summary>
    public interface ISupportedCommonTabs
    {
        /// <summary>
        /// A reference to the Crossfire control tab during tabs creation process.
        /// </summary>
        TabControl CrossfireControlTabControl { get; }
        /// <summary>
        /// Returns an array that contains all client's common tabs.
        /// </summary>
        ICommonTab[] CommonTabs { get; }
    }
}
