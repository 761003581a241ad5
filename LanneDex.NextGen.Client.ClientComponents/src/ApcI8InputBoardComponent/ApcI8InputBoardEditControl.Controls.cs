/*
 * Declares the controls and state of the I8 input board editor without initializing them. There is
 * a tab control with General and Group pages and two ControlLibrary grids, one named for inputs
 * and one for status inputs. Tool strips hold all-inputs, create-status-inputs and delete-inputs
 * buttons. There are labelled text boxes for board, board index and controller, a groups box and
 * edge tool strip panels. Every field stays null until assigned; components is the only one with
 * an initializer, and that initializer is null as well.
 */
using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ApcShared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.NextGen.Client.ClientComponents.ApcI8InputBoardComponent
{
    // the controls that ApcI8InputBoardEditControl's InitializeComponent creates, declared as the designer declares them
    public partial class ApcI8InputBoardEditControl
    {
        // the board edited and the parent form's name, enabled and maintenance mode boxes
        private LanneDex.NextGen.Common.SecurityObjectDefinitions.IApcBoard _boardObj;
        /// <summary>
        /// These three are plain System.Windows.Forms controls, while the board, index and
        /// controller text boxes further down are the ControlLibrary type; the full type names keep
        /// the two kinds apart.
        /// </summary>
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.CheckBox enabledCheckBox;
        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;
        /// <summary>
        /// Windows Forms components: the BindingSource ties controls to a data source, the
        /// ErrorProvider shows an icon beside a control given error text, the HelpProvider attaches
        /// help and the ToolTip hover text.
        /// </summary>
        private System.Windows.Forms.BindingSource ApcI8InputBoardBindingSource;
        private System.Windows.Forms.ErrorProvider ApcI8InputBoardErrorProvider;
        private System.Windows.Forms.HelpProvider ApcI8InputBoardHelpProvider;
        private System.Windows.Forms.ToolTip ApcI8InputBoardToolTip;
        private System.Windows.Forms.TabPage GeneralPage;
        private System.Windows.Forms.TabPage GroupPage;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
        /// <summary>
        /// Null until a container is assigned, so any disposal through it has to check for null
        /// first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewInputs;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewStatusInputs;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        private System.Windows.Forms.Label labelBoard;
        private System.Windows.Forms.Label labelBoardIndex;
        private System.Windows.Forms.Label labelController;
        /// <summary>
        /// One ToolStripPanel per edge; each hosts tool strips docked along its side of the
        /// control.
        /// </summary>
        private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
        private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxBoard;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxBoardIndex;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxController;
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// A ToolStripButton only raises Click, so what each of these three does rests on the
        /// handler attached to it.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonAllInputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonCreateStatusInputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteInputs;
        private System.Windows.Forms.ToolStrip toolStripInputs;
        private System.Windows.Forms.ToolStripPanel topToolStripPanel;
    }
}
