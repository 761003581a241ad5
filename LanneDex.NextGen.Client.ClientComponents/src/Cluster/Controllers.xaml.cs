/*
 * User control code-behind whose constructor only loads the layout declared in its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
    /// <summary>
    /// Interaction logic for Controllers.xaml
    /// </summary>
    public partial class Controllers : UserControl
    {
        public Controllers()
        {
            // Named elements in the markup stay null until this runs.
            InitializeComponent();
        }
    }
}
