// The controls (and the fields its code keeps) that HostModemEditControl's InitializeComponent creates, declared as the designer declares them
// (their declarations were not shipped).
using System;
using System.Diagnostics;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
namespace LanneDex.NextGen.Client.ClientComponents.HostModemComponent
{
    partial class HostModemEditControl
    {
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPhoneNumber;
        private System.Windows.Forms.BindingSource HostModemBindingSource;
        private System.Windows.Forms.ErrorProvider HostModemErrorProvider;
        private System.Windows.Forms.HelpProvider HostModemHelpProvider;
        private System.Windows.Forms.ToolTip HostModemToolTip;
        /// <summary>
        /// The full name picks the control library's DataGridView. Without it, the name would clash
        /// with System.Windows.Forms.DataGridView, because the file imports both namespaces.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewPhoneNumbers;
        private System.Windows.Forms.TabControl formTabControl;
        /// <summary>
        /// The group boxes below are fully qualified to the library's GroupBox for the same reason
        /// as the grid.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxCommPort;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxDirection;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxPhoneNumbers;
        /// <summary>
        /// C# names are case-sensitive, so hostModemBindingSource1 to 5 and HostModemBindingSource
        /// above are six separate binding sources.
        /// </summary>
        private System.Windows.Forms.BindingSource hostModemBindingSource1;
        private System.Windows.Forms.BindingSource hostModemBindingSource2;
        private System.Windows.Forms.BindingSource hostModemBindingSource3;
        private System.Windows.Forms.BindingSource hostModemBindingSource4;
        private System.Windows.Forms.BindingSource hostModemBindingSource5;
        private System.Windows.Forms.Label labelPort;
        /// <summary>
        /// The three radio buttons are the library's RadioButton, qualified so they cannot clash
        /// with the System.Windows.Forms type of the same name.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonDialIn;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonDialInDialOut;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonDialOut;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlCommPort;
        private System.Windows.Forms.TabPage tabPageGeneral;
        /// <summary>
        /// These are stock ToolStripButtons; only the grid, group boxes, radio buttons and
        /// selection control here come from the control library.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonAddDialIn;
        private System.Windows.Forms.ToolStripButton toolStripButtonDown;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemovePhone;
        private System.Windows.Forms.ToolStripButton toolStripButtonUp;
        private System.Windows.Forms.ToolStrip toolStripIn;
        /// <summary>
        /// _dataObject is typed as the general IDataServiceObject and _hostModem as HostModem. Both
        /// start null until they are assigned.
        /// </summary>
        private IDataServiceObject _dataObject;
        /// <summary>
        /// Plain WinForms text and check boxes, declared after the typed state fields rather than
        /// with the designer's controls.
        /// </summary>
        private System.Windows.Forms.TextBox _descriptionTextBox;
        private System.Windows.Forms.CheckBox _enabledCheckBox;
        private HostModem _hostModem;
        private System.Windows.Forms.TextBox _nameTextBox;
        /// <summary>
        /// _portid starts at 0 by C# default until it is assigned.
        /// </summary>
        private int _portid;
        /// <summary>
        /// Private here, whereas iStarDoorEditControl declares a field of the same name as
        /// protected.
        /// </summary>
        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;
    }
}
