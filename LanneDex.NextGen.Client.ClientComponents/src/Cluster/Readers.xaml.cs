/*
 * User control code-behind whose constructor only loads its markup-declared layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
    /// <summary>
    /// Interaction logic for Readers.xaml
    /// </summary>
    public partial class Readers : UserControl
    {
        public Readers()
        {
            // This must run before any named element is used.
            InitializeComponent();
        }
    }
}
