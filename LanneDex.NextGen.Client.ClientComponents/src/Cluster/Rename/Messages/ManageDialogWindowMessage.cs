namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages
{
    using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
    
    /// <summary>
    /// Open Dialog Window Message
    /// </summary>
    public class ManageDialogWindowMessage : MessageBase
    {
        /// <summary>
        /// Display States
        /// </summary>
        public enum States
        {
            /// <summary>
            /// The show
            /// </summary>
            Show,

            /// <summary>
            /// The hide
            /// </summary>
            Hide,

            /// <summary>
            /// The close
            /// </summary>
            Close,
            
            /// <summary>
            /// The data
            /// </summary>
            Data
        }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        public States State
        {
            get; 
            set;
        }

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
        /// Gets or sets the data.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        public ClusterObject Data
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the dialog window id.
        /// </summary>
        /// <value>
        /// The dialog window id.
        /// </value>
        public int DialogWindowId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the call back.
        /// </summary>
        /// <value>
        /// The call back.
        /// </value>
        public DialogWindowMessageCallBack CallBack
        {
            get;
            set;
        }
    }
}
