// The controls (and the fields its code keeps) that IStarBoardEditControl's InitializeComponent creates, declared as the designer declares them
// (their declarations were not shipped).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
namespace LanneDex.NextGen.Client.ClientComponents.IStarBoardComponent
{
    partial class IStarBoardEditControl
    {
        /// <summary>
        /// A TabPage appears only once it is in some TabControl's TabPages collection. This file
        /// declares five TabPage fields and one TabControl.
        /// </summary>
        private System.Windows.Forms.TabPage ACMExtPage;
        private System.Windows.Forms.TabPage GeneralPage;
        /// <summary>
        /// A BindingSource carries values between the controls bound to it and the object set as
        /// its DataSource. Until a DataSource is set, the bound controls have nothing to read or
        /// write.
        /// </summary>
        private System.Windows.Forms.BindingSource IStarBoardBindingSource;
        /// <summary>
        /// An ErrorProvider shows an icon and text beside a control after SetError is called for
        /// it. Calling SetError again with an empty string removes them, which is how the person
        /// editor clears its checks.
        /// </summary>
        private System.Windows.Forms.ErrorProvider IStarBoardErrorProvider;
        /// <summary>
        /// A HelpProvider links controls to help content through its HelpNamespace and per-control
        /// keywords.
        /// </summary>
        private System.Windows.Forms.HelpProvider IStarBoardHelpProvider;
        /// <summary>
        /// A ToolTip holds hover text for each control given one through SetToolTip.
        /// </summary>
        private System.Windows.Forms.ToolTip IStarBoardToolTip;
        /// <summary>
        /// The grids are the control library's DataGridView, not the Windows Forms one. Inside this
        /// file the DataGridView alias also names that library type.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView InputsDataGridView;
        private System.Windows.Forms.TabPage InputsPage;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView OutputsDataGridView;
        private System.Windows.Forms.TabPage OutputsPage;
        private System.Windows.Forms.TabPage ReaderPage;
        private System.Windows.Forms.TabControl TabControl;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView acmInputDataGridView;
        /// <summary>
        /// These two boxes are the control library's TextBox, while nameTextBox below is the plain
        /// Windows Forms TextBox.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox acmNumber;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView acmOutputDataGridView;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView acmReaderDataGridView;
        /// <summary>
        /// A ToolStripPanel hosts ToolStrips along one edge. There are four of them, named for the
        /// left, right, top and bottom edges.
        /// </summary>
        private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
        /// <summary>
        /// A Container disposes every component added to it when it is disposed itself. As a field
        /// it is null until assigned, so disposing it needs a null check.
        /// </summary>
        private System.ComponentModel.Container components;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox controllerObject;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxInputBoards;
        private System.Windows.Forms.GroupBox groupBoxInputs;
        private System.Windows.Forms.GroupBox groupBoxOutputBoards;
        private System.Windows.Forms.GroupBox groupBoxOutputs;
        private System.Windows.Forms.GroupBox groupBoxReaders;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
        private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
        /// <summary>
        /// The ten buttons pair up by name: an All and a Delete button each for in boards, inputs,
        /// out boards, outputs and readers. Five ToolStrips below carry the matching names.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonAllInBoards;
        private System.Windows.Forms.ToolStripButton toolStripButtonAllInputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonAllOutBoards;
        private System.Windows.Forms.ToolStripButton toolStripButtonAllOutputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonAllReaders;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteInBoards;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteInputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteOutBoards;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteOutputs;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteReaders;
        private System.Windows.Forms.ToolStrip toolStripInputBoards;
        private System.Windows.Forms.ToolStrip toolStripInputs;
        private System.Windows.Forms.ToolStrip toolStripOutputBoards;
        private System.Windows.Forms.ToolStrip toolStripOutputs;
        private System.Windows.Forms.ToolStrip toolStripReaders;
        private System.Windows.Forms.ToolStripPanel topToolStripPanel;
        /// <summary>
        /// This is the only field here that is typed as an interface rather than as a control or
        /// component. It stays null until assigned.
        /// </summary>
        private IiStarBoard _boardObj;
        /// <summary>
        /// These three are plain Windows Forms controls, unlike the control library text boxes used
        /// elsewhere in this class.
        /// </summary>
        private System.Windows.Forms.CheckBox enabledCheckBox;
        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;
        private System.Windows.Forms.TextBox nameTextBox;
    }
}
