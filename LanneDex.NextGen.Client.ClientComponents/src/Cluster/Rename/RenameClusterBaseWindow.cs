/*
 * A window base that hides itself instead of closing and listens on the shared MVVM Light
 * messenger for dialog messages. The constructor registers the listener and the Unloaded handler
 * removes it. Incoming messages are filtered by instance ID.
 */
namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename
{
    using System.ComponentModel;
    using System.Windows;

    using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages;

    using GalaSoft.MvvmLight.Messaging;

    public class RenameClusterBaseWindow : Window
    {
        public ManageDialogWindowMessageCallBack CallBackData { get; set; }

        /// <summary>
        /// Messages act on this window only when their MsgClusterServiceInstanceID equals this
        /// value, so it must be set before any message is sent for this window.
        /// </summary>
        public int WndClusterServiceInstanceID { get; set; }

        public RenameClusterBaseWindow()
        {
            //
            // Register messenger
            //
            Messenger.Default.Register<ManageDialogWindowMessage>(this, 
            (ManageDialogWindowMessage action) =>
            {
                this.OnReceiveMessage(action);
            });  
            this.Unloaded += this.RenameClusterBaseWindow_Unloaded;
        }

        /// <summary>
        /// Visible windows become hidden and already hidden ones stay open, and both cases cancel
        /// the close. A Collapsed window matches neither branch, so its close proceeds.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (this.Visibility == Visibility.Hidden)
            {
                e.Cancel = true;
            }
            else if (this.Visibility == Visibility.Visible)
            {
                this.Visibility = Visibility.Hidden;
                e.Cancel = true;
            }
        }

        private void RenameClusterBaseWindow_Unloaded(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Unregister<ManageDialogWindowMessage>(this);
        }

        private object OnReceiveMessage(ManageDialogWindowMessage message)
        {
            if (message != null)
            {
                if (message.MsgClusterServiceInstanceID == this.WndClusterServiceInstanceID)
                {
                    // Close and Hide lead to the same result. The window is only hidden and stays
                    // alive for reuse.
                    if (message.State == ManageDialogWindowMessage.States.Close)
                    {
                        this.Visibility = Visibility.Hidden;
                    }
                    if (message.State == ManageDialogWindowMessage.States.Hide)
                    {
                        this.Visibility = Visibility.Hidden;
                    }
                }
            }

            return null;
        }
    }
}
