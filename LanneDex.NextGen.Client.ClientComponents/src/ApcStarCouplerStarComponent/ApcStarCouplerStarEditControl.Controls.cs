/*
 * Declares the controls and state of the star coupler editor. There is a tab control with General,
 * Group, Inputs, Outputs and Readers pages. Each of inputs, outputs and readers has a
 * ControlLibrary grid, a tool strip, and create and delete buttons. There are labelled text boxes
 * for board, board index and controller, a groups box and edge tool strip panels. Among the
 * editors here it alone carries all three kinds of grid. Every field starts null, components
 * through its explicit initializer.
 */
using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ApcShared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.ApcStarCouplerStarComponent
{
    // the controls that ApcStarCouplerStarEditControl's InitializeComponent creates, declared as the designer declares them
    public partial class ApcStarCouplerStarEditControl
    {
        // the board edited and the parent form's name, enabled and maintenance mode boxes
        private LanneDex.NextGen.Common.SecurityObjectDefinitions.IApcBoard _boardObj;
        /// <summary>
        /// Plain Windows Forms controls, unlike the ControlLibrary text boxes further down; the
        /// full type names keep the two kinds apart.
        /// </summary>
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.CheckBox enabledCheckBox;
        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;
        /// <summary>
        /// Windows Forms components: the BindingSource ties controls to data, the ErrorProvider
        /// shows an icon beside a control given error text, the HelpProvider attaches help and the
        /// ToolTip hover text.
        /// </summary>
        private System.Windows.Forms.BindingSource ApcStarCouplerStarBindingSource;
        private System.Windows.Forms.ErrorProvider ApcStarCouplerStarErrorProvider;
        private System.Windows.Forms.HelpProvider ApcStarCouplerStarHelpProvider;
        private System.Windows.Forms.ToolTip ApcStarCouplerStarToolTip;
        private System.Windows.Forms.TabPage GeneralPage;
        private System.Windows.Forms.TabPage GroupPage;
        private System.Windows.Forms.TabPage Inputs;
        private System.Windows.Forms.TabPage Outputs;
        private System.Windows.Forms.TabPage Readers;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
        /// <summary>
        /// Null until a container is assigned, so disposal through it must check for null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// One grid per kind of point, tied to the tool strip and buttons of the same suffix below
        /// by name only.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewInputs;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewOutputs;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewReaders;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        private System.Windows.Forms.Label labelBoard;
        private System.Windows.Forms.Label labelBoardIndex;
        private System.Windows.Forms.Label labelController;
        /// <summary>
        /// One ToolStripPanel per edge, each hosting tool strips docked along its side.
        /// </summary>
        private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
        private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxBoard;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxBoardIndex;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxController;
        /// <summary>
        /// Create and delete buttons per kind; a ToolStripButton only raises Click, so what each
        /// does rests on its handler.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonCreateInputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonCreateOutputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonCreateReaders;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteInputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteOutputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteReaders;
        private System.Windows.Forms.ToolStrip toolStripInputs;
        private System.Windows.Forms.ToolStrip toolStripOutputs;
        private System.Windows.Forms.ToolStrip toolStripReaders;
        private System.Windows.Forms.ToolStripPanel topToolStripPanel;
    }
}
