/*
 * Declares the controls and state of the R8 output board editor. There is a tab control with
 * General and Group pages, a ControlLibrary grid for outputs and one for status inputs, and tool
 * strips with all-outputs, create-status-inputs and delete-outputs buttons. There are labelled
 * text boxes for board, board index and controller, a groups box and edge tool strip panels. All
 * fields start null, components included despite its explicit initializer. The two using aliases
 * settle which IApcBoard and which DataGridView a bare name means in this file.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ApcShared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using IApcBoard = LanneDex.NextGen.Common.SecurityObjectDefinitions.IApcBoard;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

namespace LanneDex.NextGen.Client.ClientComponents.ApcR8OutputBoardComponent
{
    // the controls that ApcR8OutputBoardEditControl's InitializeComponent creates, declared as the designer declares them
    public partial class ApcR8OutputBoardEditControl
    {
        // the board edited and the parent form's name, enabled and maintenance mode boxes
        private LanneDex.NextGen.Common.SecurityObjectDefinitions.IApcBoard _boardObj;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.CheckBox enabledCheckBox;
        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;
        /// <summary>
        /// Windows Forms components for binding controls to data, error icons beside controls, help
        /// and hover text.
        /// </summary>
        private System.Windows.Forms.BindingSource ApcR8OutputBoardBindingSource;
        private System.Windows.Forms.ErrorProvider ApcR8OutputBoardErrorProvider;
        private System.Windows.Forms.HelpProvider ApcR8OutputBoardHelpProvider;
        private System.Windows.Forms.ToolTip ApcR8OutputBoardToolTip;
        private System.Windows.Forms.TabPage GeneralPage;
        private System.Windows.Forms.TabPage GroupPage;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
        /// <summary>
        /// Null until a container is assigned, so disposal through it must check for null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewOutputs;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewStatusInputs;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        private System.Windows.Forms.Label labelBoard;
        private System.Windows.Forms.Label labelBoardIndex;
        private System.Windows.Forms.Label labelController;
        private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
        private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
        /// <summary>
        /// Named for an ACM board while its label is labelBoard, as in the R48 editor.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxACMBoard;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxBoardIndex;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxController;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonAllOutputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonCreateStatusInputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteOutputs;
        private System.Windows.Forms.ToolStrip toolStripOutputs;
        private System.Windows.Forms.ToolStripPanel topToolStripPanel;
    }
}
