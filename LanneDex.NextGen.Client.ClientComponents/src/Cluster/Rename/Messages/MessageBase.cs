namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages
{
    /// <summary>
    /// Message Base
    /// </summary>
    public class MessageBase
    {
        /// <summary>
        /// Gets or sets the Cluster service instance identifier.
        /// </summary>
        /// <value>
        /// The Cluster service instance identifier.
        /// </value>
        public int MsgClusterServiceInstanceID
        {
            get;
            set;
        }
    }
}
