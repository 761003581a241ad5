using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : UserControl
    {
        private SearchAndReplaceWindow _searchAndReplaceWnd { get; set; }
        private RenameControllerWindow _renameControllerWnd { get; set; }
        private int ClusterServiceInstanceID { get; set; }

        public MainWindow()
        {
            InitializeComponent();
            // Read once at construction, so this view and its child windows stay tied to that
            // cluster even if ViewModelLocator.ClusterServiceID changes later.
            ClusterServiceInstanceID = ViewModelLocator.ClusterServiceID;

            // On unload both child windows are hidden and closed so they do not stay open after
            // this view is gone.
            this.Unloaded += (s, e) =>
            {
                ViewModelLocator.Cleanup();
                Messenger.Default.Unregister<ManageDialogWindowMessage>(this);

                if (_searchAndReplaceWnd != null)
                {
                    _searchAndReplaceWnd.Visibility = Visibility.Collapsed;
                    _searchAndReplaceWnd.Close();
                }

                if (_renameControllerWnd != null)
                {
                    _renameControllerWnd.Visibility = Visibility.Collapsed;
                    _renameControllerWnd.Close();
                }
            };

            // Initialize child window(s) and give it some decent values.
            // The value ClusterServiceInstanceID is there to differentiatate between multiple clusters.
            // ClusterServiceInstanceID is also added to the value that is send with message(s). This enables message receivment based on
            // the ClusterServiceInstanceID value. A message for one cluster does thenbe ignored by another cluster child window(s).
            _searchAndReplaceWnd = new SearchAndReplaceWindow() { WndClusterServiceInstanceID = ClusterServiceInstanceID };
            _renameControllerWnd = new RenameControllerWindow() { WndClusterServiceInstanceID = ClusterServiceInstanceID };

            // *****
			// Register for Controller rename component window to pop up (show) and a possiblity to send more data to it (based on state and button click)
            // ***
            Messenger.Default.Register<ManageDialogWindowMessage>
            (
                this,
                (msg) =>
                {
                    // Messages carrying another cluster's ID are ignored, so several open clusters
                    // do not react to each other's requests.
                    if(msg.MsgClusterServiceInstanceID == ClusterServiceInstanceID)
                    {
                        // The service is looked up per cluster, keyed by the ID as a string, e.g.
                        // ID 3 uses key "3".
                        IDialogWindowIdentifierService dlgService = ServiceLocator.Current.GetInstance<IDialogWindowIdentifierService>(ClusterServiceInstanceID.ToString());
                        // Starts empty, so the caller still gets a non-null callback value when
                        // search-and-replace was shown or no dialog matched.
                        ManageDialogWindowMessageCallBack cb = new ManageDialogWindowMessageCallBack();

                        if (msg.DialogWindowId == dlgService.GetSearchAndReplaceWindowId() && msg.State == ManageDialogWindowMessage.States.Show)
                        {
                            _searchAndReplaceWnd.ShowDialog();
                        }
                        else if (msg.DialogWindowId == dlgService.GetRenameControllerWindowId() && msg.State == ManageDialogWindowMessage.States.Show)
                        {
                            // Send object and available window menu options (if available, editor do not supply this value)
                            Messenger.Default.Send<DataMessage<IClusterObject>>(new DataMessage<IClusterObject>
                                { Sender = this, Data = msg.Data.GetCO<ControllerClusterObject>(), MsgClusterServiceInstanceID = ClusterServiceInstanceID });

                            // The controller data is sent before this call because ShowDialog
                            // blocks until the window closes; CallBackData is read only
                            // afterwards.
                            _renameControllerWnd.ShowDialog();

                            // Get window button click (if available, editor do not supply this value)
                            cb = _renameControllerWnd.CallBackData;
                        }
                        
                        if(msg.CallBack != null)
                            msg.CallBack(this, cb);
                    }
                }
            );
        }
    }
}
