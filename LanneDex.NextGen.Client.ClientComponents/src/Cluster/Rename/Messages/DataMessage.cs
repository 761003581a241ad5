namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages
{
    using System.Collections.Generic;

    /// <summary>
    /// Data Message
    /// </summary>
    /// <typeparam name="T">Default Data Type</typeparam>
    public class DataMessage<T> : MessageBase
    {
        /// <summary>
        /// Gets or sets the sender.
        /// </summary>
        /// <value>
        /// The sender.
        /// </value>
        public object Sender
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets the data list.
        /// </summary>
        /// <value>
        /// The data list.
        /// </value>
        public IList<T> DataList
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        public T Data
        {
            get; 
            set;
        }
    }
}
