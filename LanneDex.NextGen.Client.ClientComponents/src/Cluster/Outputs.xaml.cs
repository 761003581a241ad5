/*
 * User control code-behind whose constructor only loads its markup-declared layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
    /// <summary>
    /// Interaction logic for Outputs.xaml
    /// </summary>
    public partial class Outputs : UserControl
    {
        public Outputs()
        {
            // This must run before any named element is used.
            InitializeComponent();
        }
    }
}
