using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages
{
    /// <summary>
    /// Dialog Window CallBack
    /// </summary>
    public class ManageDialogWindowMessageCallBack
    {
        /// <summary>
        /// OK Message
        /// </summary>
        public string OkMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Error Message
        /// </summary>
        public string ErrorMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Data
        /// </summary>
        public ClusterObject Data
        {
            get;
            set;
        }

        /// <summary>
        /// Callback States
        /// </summary>
        public enum CallbackStates
        {
            /// <summary>
            /// The ok
            /// </summary>
            OK,

            /// <summary>
            /// The error
            /// </summary>
            Error
        }
    }
}
