
/*
 * Declares the controls and state of the R48 output board editor. There is a tab control with
 * General, Group, Output17_32 and Output33_48 pages, and three ControlLibrary output grids
 * numbered 1 to 3. Each grid has a tool strip and create and delete buttons carrying the same
 * number. There are labelled text boxes for board, board index and controller, a groups box, edge
 * tool strip panels and a static trace switch. Every field starts null, and the matching suffix is
 * the only link the names give between a grid, its tool strip and its buttons.
 */
namespace LanneDex.NextGen.Client.ClientComponents.ApcR48OutputBoardComponent
{
    // the controls that ApcR48OutputBoardEditControl's InitializeComponent creates, declared as the designer declares them
    public partial class ApcR48OutputBoardEditControl
    {
        // the board edited and the parent form's name, enabled and maintenance mode boxes
        private LanneDex.NextGen.Common.SecurityObjectDefinitions.IApcBoard _boardObj;
        /// <summary>
        /// Plain Windows Forms controls, unlike the ControlLibrary text boxes further down.
        /// </summary>
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.CheckBox enabledCheckBox;
        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;
        private System.Windows.Forms.BindingSource ApcR48OutputBoardBindingSource;
        private System.Windows.Forms.ErrorProvider ApcR48OutputBoardErrorProvider;
        private System.Windows.Forms.HelpProvider ApcR48OutputBoardHelpProvider;
        private System.Windows.Forms.ToolTip ApcR48OutputBoardToolTip;
        private System.Windows.Forms.TabPage GeneralPage;
        private System.Windows.Forms.TabPage GroupPage;
        private System.Windows.Forms.TabPage Output17_32;
        private System.Windows.Forms.TabPage Output33_48;
        private System.Windows.Forms.TabControl TabControl;
        /// <summary>
        /// Static, so one TraceSwitch serves every instance of this editor; it is null until
        /// assigned, and reading its Level before then throws NullReferenceException.
        /// </summary>
        private static System.Diagnostics.TraceSwitch _traceSwitch;
        private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewOutputs1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewOutputs2;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewOutputs3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        private System.Windows.Forms.Label labelBoard;
        private System.Windows.Forms.Label labelBoardIndex;
        private System.Windows.Forms.Label labelController;
        private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
        private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
        /// <summary>
        /// The text box is textBoxACMBoard, not textBoxBoard as in the I8 and star editors, so code
        /// shared between the editors cannot assume one name.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxACMBoard;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxBoardIndex;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxController;
        /// <summary>
        /// Six buttons, one create and one delete per grid suffix; each does only what its Click
        /// handler does.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonCreateOutputs1;
        private System.Windows.Forms.ToolStripButton toolStripButtonCreateOutputs2;
        private System.Windows.Forms.ToolStripButton toolStripButtonCreateOutputs3;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteOutputs1;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteOutputs2;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteOutputs3;
        private System.Windows.Forms.ToolStrip toolStripOutputs1;
        private System.Windows.Forms.ToolStrip toolStripOutputs2;
        private System.Windows.Forms.ToolStrip toolStripOutputs3;
        private System.Windows.Forms.ToolStripPanel topToolStripPanel;
    }
}
