/*
 * User control code-behind whose constructor only loads its markup-declared layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
    /// <summary>
    /// Interaction logic for Elevators.xaml
    /// </summary>
    public partial class Elevators : UserControl
    {
        public Elevators()
        {
            // This must run before any named element is used.
            InitializeComponent();
        }
    }
}
