// The controls (and the fields its code keeps) that IStarAperioHubBoardEditControl's InitializeComponent creates, declared as the designer declares them
// (their declarations were not shipped).
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
namespace LanneDex.NextGen.Client.ClientComponents.IStarAperioHubBoardComponent
{
    partial class IStarAperioHubBoardEditControl
    {
        /// <summary>
        /// A stock WinForms tab control; the pages declared below are stock TabPages as well.
        /// </summary>
        private System.Windows.Forms.TabControl TabControlGatewayRS485AperioHubBoard;
        /// <summary>
        /// bindingSource1, errorProvider1, helpProvider1 and toolTip1 keep the designer's default
        /// numbered names.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        /// <summary>
        /// The full name picks the library's ComboBox over System.Windows.Forms.ComboBox, because
        /// both namespaces are imported.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxHUBType;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewInputs;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewReaders;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        /// <summary>
        /// groupBoxHubInformation and groupBoxReaders are stock WinForms group boxes, while
        /// groupBoxInputs is the library's GroupBox, so the three are not all declared with one
        /// type.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxHubInformation;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxInputs;
        private System.Windows.Forms.GroupBox groupBoxReaders;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelCommunicationStatus;
        private System.Windows.Forms.Label labelController;
        private System.Windows.Forms.Label labelFirmwareVersion;
        private System.Windows.Forms.Label labelHUBAddress;
        private System.Windows.Forms.Label labelHUBType;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageInputs;
        private System.Windows.Forms.TabPage tabPageReader;
        /// <summary>
        /// All five text boxes are the library's TextBox, fully qualified like the grids and the
        /// combo box.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxCommunicationStatus;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxController;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxFirmwareVersion;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxHubAddress;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxProductVersion;
        /// <summary>
        /// The create and delete buttons for inputs and readers are stock ToolStripButtons on two
        /// separate tool strips.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonCreateAllInputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonCreateReaders;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteAllInputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteReaders;
        private System.Windows.Forms.ToolStrip toolStripInputs;
        private System.Windows.Forms.ToolStrip toolStripReaders;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// _boardObj is typed as iStarAperioHubBoard and _switch as iStarController. Both start
        /// null until they are assigned.
        /// </summary>
        private iStarAperioHubBoard _boardObj;
        /// <summary>
        /// _readersInitialized starts false by C# default.
        /// </summary>
        private bool _readersInitialized;
        private iStarController _switch;
        /// <summary>
        /// maintenanceModeCheckBox and nameTextBox are stock WinForms controls, declared after the
        /// typed state fields as in HostModemEditControl.
        /// </summary>
        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;
        private System.Windows.Forms.TextBox nameTextBox;
    }
}
