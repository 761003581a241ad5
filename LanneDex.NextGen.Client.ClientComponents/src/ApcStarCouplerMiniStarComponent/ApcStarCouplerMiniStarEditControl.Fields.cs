// The controls (and the fields its code keeps) that ApcStarCouplerMiniStarEditControl's InitializeComponent creates, declared as the designer declares them
// (their declarations were not shipped).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using INT=LanneDex.NextGen.Common;
using C2=LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.NextGen.Client.ClientComponents.ApcShared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
namespace LanneDex.NextGen.Client.ClientComponents.ApcStarCouplerMiniStarComponent
{
    partial class ApcStarCouplerMiniStarEditControl
    {
        /// <summary>
        /// Windows Forms components for data binding, error icons, help and tool tips, each named
        /// for the mini star editor.
        /// </summary>
        private System.Windows.Forms.BindingSource ApcStarCouplerMiniStarBindingSource;
        private System.Windows.Forms.ErrorProvider ApcStarCouplerMiniStarErrorProvider;
        private System.Windows.Forms.HelpProvider ApcStarCouplerMiniStarHelpProvider;
        private System.Windows.Forms.ToolTip ApcStarCouplerMiniStarToolTip;
        /// <summary>
        /// Only a General and a Reader page here; unlike the star editor there is no group page, no
        /// groups box and no input or output grid.
        /// </summary>
        private System.Windows.Forms.TabPage GeneralPage;
        private System.Windows.Forms.TabPage ReaderPage;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
        /// <summary>
        /// Typed as the concrete Container with no initializer; as a field it still defaults to
        /// null, so disposal through it must check for null.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// The single ControlLibrary grid, named for readers; toolStrip1 and the create and delete
        /// reader buttons are the only tool strip items declared.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewReaders;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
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
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonCreateReaders;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteReaders;
        private System.Windows.Forms.ToolStripPanel topToolStripPanel;
        /// <summary>
        /// The bare IApcBoard name resolves through the namespace imports above, not through an
        /// alias as in the R8 editor.
        /// </summary>
        private IApcBoard _boardObj;
        /// <summary>
        /// Plain Windows Forms controls, unlike the ControlLibrary text boxes for board, board
        /// index and controller.
        /// </summary>
        private System.Windows.Forms.CheckBox enabledCheckBox;
        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;
        private System.Windows.Forms.TextBox nameTextBox;
        /// <summary>
        /// Static: one switch for every instance, null until assigned.
        /// </summary>
        private static System.Diagnostics.TraceSwitch _traceSwitch;
    }
}
