/*
 * User control code-behind that loads its markup layout and holds an empty key-down handler named
 * treeViewMaps_KeyDown.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
    /// <summary>
    /// Interaction logic for Inputs.xaml
    /// </summary>
    public partial class Inputs : UserControl
    {
        public Inputs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The handler leaves e.Handled unset, so the key press keeps routing to other handlers.
        /// </summary>
        private void treeViewMaps_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
