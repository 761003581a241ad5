// The controls (and the fields its code keeps) that LicenseEditControl's InitializeComponent creates, declared as the designer declares them
// (their declarations were not shipped).
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Object = LanneDex.NextGen.Client.ClientComponents.ObjectDataSource;
namespace LanneDex.NextGen.Client.ClientComponents.License
{
    partial class LicenseEditControl
    {
        private System.Windows.Forms.BindingSource LicenseBindingSource;
        private System.Windows.Forms.ErrorProvider LicenseErrorProvider;
        private System.Windows.Forms.HelpProvider LicenseHelpProvider;
        private System.Windows.Forms.ToolTip LicenseToolTip;
        private IDataServiceObject _dataObject;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage GeneralPage;
        private System.Windows.Forms.TabControl tabControl;
    }
}
