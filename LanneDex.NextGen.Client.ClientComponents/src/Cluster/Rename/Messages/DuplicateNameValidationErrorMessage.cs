namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages
{
    using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;

    /// <summary>
    /// Duplicate Name Validation Error Message
    /// </summary>
    public class DuplicateNameValidationErrorMessage : MessageBase
    {
        /// <summary>
        /// Gets or sets the type of the cluster object.
        /// </summary>
        /// <value>
        /// The type of the cluster object.
        /// </value>
        public ClusterObjectTypes ClusterObjectType
        {
            get;
            set;
        }
    }
}
