// The fields that IStarOutputBoardEditControl's code keeps and the controls its InitializeComponent creates, declared as the
// designer declares them (their declarations were not shipped).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.VideoClientComponents;

namespace LanneDex.NextGen.Client.ClientComponents.IStarOutputBoardComponent
{
    partial class IStarOutputBoardEditControl
    {
        /// <summary>
        /// The BindingSource links the bound controls to the object set as its DataSource. The
        /// ErrorProvider, HelpProvider and ToolTip hold the per-control error marks, help links and
        /// hover texts.
        /// </summary>
        private System.Windows.Forms.BindingSource IStarOutputBoardBindingSource;
        private System.Windows.Forms.ErrorProvider IStarOutputBoardErrorProvider;
        private System.Windows.Forms.HelpProvider IStarOutputBoardHelpProvider;
        private System.Windows.Forms.ToolTip IStarOutputBoardToolTip;
        /// <summary>
        /// Both grids use the control library's DataGridView. One is named for outputs and the
        /// other for status inputs.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewOutputs;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewStatusInputs;
        /// <summary>
        /// There are two button pairs, a Delete and an All button for inputs and the same for
        /// outputs, next to the two ToolStrips named toolStripInputs and toolStripOutputs.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteInputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonAllInputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteOutputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonAllOutputs;
        /// <summary>
        /// groupBoxGroups is the control library's GroupBox, while groupBox1, groupBox2 and
        /// groupBox3 are plain Windows Forms group boxes.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        /// <summary>
        /// The controller, ACM board and board index boxes are the control library's TextBox. The
        /// three labels further down are plain Windows Forms labels.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxController;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxACMBoard;
        private System.Windows.Forms.TabPage GeneralPage;
        /// <summary>
        /// The TabControl is declared together with two pages, GeneralPage and GroupPage. A page
        /// shows only once it is in the control's TabPages collection.
        /// </summary>
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage GroupPage;
        /// <summary>
        /// The Container disposes the components added to it when it is disposed itself. It stays
        /// null until assigned.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// There are four ToolStripPanels, one named for each edge, and each hosts ToolStrips
        /// docked along that edge.
        /// </summary>
        private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
        private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel topToolStripPanel;
        private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
        private System.Windows.Forms.GroupBox groupBox3;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxBoardIndex;
        private System.Windows.Forms.Label labelBoardIndex;
        private System.Windows.Forms.Label labelBoard;
        private System.Windows.Forms.Label labelController;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ToolStrip toolStripInputs;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStrip toolStripOutputs;
        // the parent form's maintenance-mode box and name box, found by name once the form holds this control
        private CheckBox maintenanceModeCheckBox;
        private TextBox nameTextBox;
    }
}
