/*
 * Search-and-replace dialog built on RenameClusterBaseWindow: the constructor loads the XAML
 * layout and centres the window on screen, and once the window has loaded its title is replaced
 * with a localized resource string.
 */
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Client.Actions;
using Resources = LanneDex.NextGen.Client.ClientComponents.Properties.Resources;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename
{
    /// <summary>
    /// Window responsible for replacing multiple strings totally
    /// </summary>
    public partial class SearchAndReplaceWindow : RenameClusterBaseWindow
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="SearchAndReplaceWindow"/> class.
        /// </summary>
        #endregion
        public SearchAndReplaceWindow()
            : base()
        {
            InitializeComponent();

            // The handler runs after construction, so the title it sets replaces any title given
            // by the XAML or the base constructor.
            this.Loaded += SearchAndReplaceWindow_Loaded;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        #region Private methods

        void SearchAndReplaceWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Title = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.RenameCluster_SearchAndReplace;
        }
        #endregion
    }
}
