/*
 * A blank Windows Forms user control with only designer setup and disposal.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.License
{
    public partial class LicenseViewControl : UserControl
    {
        public LicenseViewControl()
        {
            // Creates the container that Dispose releases when disposing is true.
            InitializeComponent();
        }
    }
}
