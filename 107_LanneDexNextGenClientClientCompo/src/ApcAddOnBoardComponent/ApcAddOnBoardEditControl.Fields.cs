// The controls that ApcAddOnBoardEditControl's InitializeComponent creates, declared as the designer declares them
// (their declarations were not shipped).
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Client.ClientComponents.ApcShared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
using GroupBox = System.Windows.Forms.GroupBox;
using TextBox = System.Windows.Forms.TextBox;
namespace LanneDex.NextGen.Client.ClientComponents.ApcAddOnBoardComponent
{
    partial class ApcAddOnBoardEditControl
    {
        private BindingSource ApcAddOnBoardBindingSource;
        private ErrorProvider ApcAddOnBoardErrorProvider;
        private HelpProvider ApcAddOnBoardHelpProvider;
        private ToolTip ApcAddOnBoardToolTip;
        private ToolStripPanel bottomToolStripPanel;
        private System.ComponentModel.Container components;
        private DataGridView dataGridView1;
        private DataGridView dataGridView2;
        private DataGridView dataGridViewInputI32Board;
        private DataGridView dataGridViewInputI8Boards;
        private DataGridView dataGridViewInputI8LBoards;
        private DataGridView dataGridViewOutputR48Boards;
        private DataGridView dataGridViewOutputR8Boards;
        private DataGridView dataGridViewOutputR8LBoards;
        private DataGridView dataGridViewStarCouplerMiniStar;
        private DataGridView dataGridViewStarCouplerStar;
        private DataGridView dataGridViewStarCouplerWPSC;
        private GroupBox gbxInputI32Board;
        private GroupBox gbxInputI8Boards;
        private GroupBox gbxInputI8LBoards;
        private GroupBox gbxOutputR48Board;
        private GroupBox gbxOutputR8Board;
        private GroupBox gbxOutputR8LBoard;
        private GroupBox gbxStarCoupler;
        private GroupBox groupBoxLocation;
        private Label label1;
        private ToolStripPanel leftToolStripPanel;
        private ToolStripPanel rightToolStripPanel;
        private TabControl tabControlApcAddOnBoard;
        private TabPage tabPageGeneral;
        private TabPage tabPageInputBoards;
        private TabPage tabPageInputBoardsL;
        private TabPage tabPageOutputBoards;
        private TabPage tabPageOutputBoardsL;
        private TabPage tabPageStarCoupler;
        private TextBox textBoxController;
        private ToolStrip toolStrip1;
        private ToolStrip toolStrip2;
        private ToolStrip toolStrip3;
        private ToolStripButton toolStripBtnI32Create;
        private ToolStripButton toolStripBtnI32Delete;
        private ToolStripButton toolStripBtnI8CreateAll;
        private ToolStripButton toolStripBtnI8DeleteAll;
        private ToolStripButton toolStripBtnI8LCreateAll;
        private ToolStripButton toolStripBtnI8LDeleteAll;
        private ToolStripButton toolStripBtnR48CreateAll;
        private ToolStripButton toolStripBtnR48DeleteAll;
        private ToolStripButton toolStripBtnR8CreateAll;
        private ToolStripButton toolStripBtnR8DeleteAll;
        private ToolStripButton toolStripBtnR8LCreateAll;
        private ToolStripButton toolStripBtnR8LDeleteAll;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStrip toolStripInputI32Board;
        private ToolStrip toolStripInputI8Board;
        private ToolStrip toolStripInputI8LBoard;
        private ToolStrip toolStripR48;
        private ToolStrip toolStripR8;
        private ToolStripPanel topToolStripPanel;
    }
}
