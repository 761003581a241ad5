// The controls (and the fields its code keeps) that SwipeShowEditControl's InitializeComponent creates, declared as the designer declares them
// (their declarations were not shipped).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
namespace LanneDex.NextGen.Client.ClientComponents.SwipeShow
{
    partial class SwipeShowEditControl
    {
        /// <summary>
        /// Tool strip buttons: AddBtn and removeBtn form one pair, and the two buttons named for
        /// elevators form a second pair.
        /// </summary>
        private System.Windows.Forms.ToolStripButton AddBtn;
        private System.Windows.Forms.ToolStripButton AddElevatorButton;
        /// <summary>
        /// Check box columns: each cell holds one row's true or false, so every door row has its
        /// own Admitted and Rejected flags and every elevator row has its own AdmittedElevator and
        /// RejectedElevator flags.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Admitted;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AdmittedElevator;
        /// <summary>
        /// Selection columns from the control library, not the plain WinForms column types.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn Doors;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn Elevators;
        private System.Windows.Forms.Label NoImagesLabel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Rejected;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RejectedElevator;
        private System.Windows.Forms.ToolStripButton RemoveElevatorButton;
        /// <summary>
        /// WinForms helpers: the binding source handles data binding, the error provider shows an
        /// icon beside a control with an error, the help provider gives help text, and the tooltip
        /// shows hover text.
        /// </summary>
        private System.Windows.Forms.BindingSource SwipeShowBindingSource;
        private System.Windows.Forms.ErrorProvider SwipeShowErrorProvider;
        private System.Windows.Forms.HelpProvider SwipeShowHelpProvider;
        private System.Windows.Forms.ToolTip SwipeShowToolTip;
        /// <summary>
        /// Drop-down lists; the chosen entry can be read as text or as an index.
        /// </summary>
        private System.Windows.Forms.ComboBox _NumberOfImages;
        /// <summary>
        /// Independent on/off options, each kept as its own bool.
        /// </summary>
        private System.Windows.Forms.CheckBox _checkBoxChangeView;
        private System.Windows.Forms.CheckBox _checkBoxFlashing;
        private System.Windows.Forms.CheckBox _checkBoxLegacy;
        private System.Windows.Forms.CheckBox _checkBoxThumbnail;
        private System.Windows.Forms.ComboBox _viewsComboBox;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Both grids use the control library's DataGridView, not the WinForms one.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridView;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridView2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripButton removeBtn;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        /// <summary>
        /// The swipe-and-show object being edited, seen only through its ISwipeAndShow interface,
        /// the same type SwipeShowViewControl keeps in its own _dataObject.
        /// </summary>
        private ISwipeAndShow _dataObject;
    }
}
