using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Client.Actions;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename
{
    /// <summary>
    /// Window responsible for renaming the given ReaderController
    /// </summary>
    public partial class RenameControllerWindow : RenameClusterBaseWindow
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="RenameControllerWindow"/> class.
        /// </summary>
        #endregion
        public RenameControllerWindow()
            : base()
        {
            // Builds the controls named in the XAML; it has to run before anything reads them.
            InitializeComponent();

            this.Loaded += RenameControllerWindow_Loaded;
            // Only takes effect if set before the window is first shown, which is why it is set in
            // the constructor.
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        #region Private methods

        void RenameControllerWindow_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion

    }
}
