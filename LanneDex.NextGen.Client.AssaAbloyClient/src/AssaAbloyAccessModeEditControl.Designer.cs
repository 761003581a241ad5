using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.NextGen.Client.AssaAbloyClient.Properties;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
  partial class AssaAbloyAccessModeEditControl 
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components;

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssaAbloyAccessModeEditControl));
			this.tabControlAccessMode = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.groupBoxAccessMode = new System.Windows.Forms.GroupBox();
			this.lblSchedule = new System.Windows.Forms.Label();
			this.selectionControlSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
			this.AccessModeBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.selectionControlDoor = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
			this.lblAssaAbloyDoor = new System.Windows.Forms.Label();
			this.comboBoxAccessModeType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
			this.lblAccessModeType = new System.Windows.Forms.Label();
			this.AccessModeErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.AccessModeToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.AccessModeHelpProvider = new System.Windows.Forms.HelpProvider();
			this.tabControlAccessMode.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.groupBoxAccessMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AccessModeBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AccessModeErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControlAccessMode
			// 
			this.tabControlAccessMode.Controls.Add(this.tabPageGeneral);
			resources.ApplyResources(this.tabControlAccessMode, "tabControlAccessMode");
			this.tabControlAccessMode.Name = "tabControlAccessMode";
			this.tabControlAccessMode.SelectedIndex = 0;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.groupBoxAccessMode);
			resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// groupBoxAccessMode
			// 
			this.groupBoxAccessMode.Controls.Add(this.lblSchedule);
			this.groupBoxAccessMode.Controls.Add(this.selectionControlSchedule);
			this.groupBoxAccessMode.Controls.Add(this.selectionControlDoor);
			this.groupBoxAccessMode.Controls.Add(this.lblAssaAbloyDoor);
			this.groupBoxAccessMode.Controls.Add(this.comboBoxAccessModeType);
			this.groupBoxAccessMode.Controls.Add(this.lblAccessModeType);
			resources.ApplyResources(this.groupBoxAccessMode, "groupBoxAccessMode");
			this.groupBoxAccessMode.Name = "groupBoxAccessMode";
			this.AccessModeHelpProvider.SetShowHelp(this.groupBoxAccessMode, ((bool)(resources.GetObject("groupBoxAccessMode.ShowHelp"))));
			this.groupBoxAccessMode.TabStop = false;
			// 
			// lblSchedule
			// 
			resources.ApplyResources(this.lblSchedule, "lblSchedule");
			this.lblSchedule.Name = "lblSchedule";
			// 
			// selectionControlSchedule
			// 
			this.selectionControlSchedule.ClientComp = null;
			this.selectionControlSchedule.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.AccessModeBindingSource, "Schedule", true));
			this.selectionControlSchedule.DisableNewOption = false;
			this.selectionControlSchedule.EnableGroupToolbar = true;
			this.selectionControlSchedule.GlobalOnlyOverride = false;
			this.selectionControlSchedule.GroupsEnabled = false;
			this.selectionControlSchedule.GroupWhereClause = null;
			this.selectionControlSchedule.Info = null;
			resources.ApplyResources(this.selectionControlSchedule, "selectionControlSchedule");
			this.selectionControlSchedule.Name = "selectionControlSchedule";
			this.selectionControlSchedule.ObjectCountThreshold = 2500;
			this.selectionControlSchedule.ObjectsEnabled = true;
			this.selectionControlSchedule.ReadOnly = false;
			this.selectionControlSchedule.SelectionColumns = null;
			this.selectionControlSchedule.StaticDisplayList = null;
			this.selectionControlSchedule.ValidPropertyList = new string[0];
			this.selectionControlSchedule.WhereClause = "Template = 0";
			this.selectionControlSchedule.SelectionPressedHandler += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl.SelectionControlPressed(this.selectionControlSchedule_SelectionPressedHandler);
			// 
			// selectionControlDoor
			// 
			this.selectionControlDoor.ClientComp = null;
			this.selectionControlDoor.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.AccessModeBindingSource, "AssaAbloyDoor", true));
			this.selectionControlDoor.DisableNewOption = false;
			this.selectionControlDoor.EnableGroupToolbar = true;
			this.selectionControlDoor.GlobalOnlyOverride = false;
			this.selectionControlDoor.GroupsEnabled = false;
			this.selectionControlDoor.GroupWhereClause = null;
			this.selectionControlDoor.Info = null;
			resources.ApplyResources(this.selectionControlDoor, "selectionControlDoor");
			this.selectionControlDoor.Name = "selectionControlDoor";
			this.selectionControlDoor.ObjectCountThreshold = 2500;
			this.selectionControlDoor.ObjectsEnabled = true;
			this.selectionControlDoor.ReadOnly = false;
			this.selectionControlDoor.SelectionColumns = null;
			this.selectionControlDoor.StaticDisplayList = null;
			this.selectionControlDoor.ValidPropertyList = new string[0];
			this.selectionControlDoor.WhereClause = "Template = 0";
			this.selectionControlDoor.SelectionPressedHandler += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl.SelectionControlPressed(this.selectionControlDoor_SelectionPressedHandler);
			// 
			// lblAssaAbloyDoor
			// 
			resources.ApplyResources(this.lblAssaAbloyDoor, "lblAssaAbloyDoor");
			this.lblAssaAbloyDoor.Name = "lblAssaAbloyDoor";
			// 
			// comboBoxAccessModeType
			// 
			this.comboBoxAccessModeType.AutoSetDropDownWidth = true;
			this.comboBoxAccessModeType.DeferLoadofEnumeratedTypes = false;
			this.comboBoxAccessModeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAccessModeType.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxAccessModeType, "comboBoxAccessModeType");
			this.comboBoxAccessModeType.Name = "comboBoxAccessModeType";
			this.comboBoxAccessModeType.ProgressiveType = false;
			// 
			// lblAccessModeType
			// 
			resources.ApplyResources(this.lblAccessModeType, "lblAccessModeType");
			this.lblAccessModeType.Name = "lblAccessModeType";
			// 
			// AccessModeErrorProvider
			// 
			this.AccessModeErrorProvider.ContainerControl = this;
			// 
			// AssaAbloyAccessModeEditControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControlAccessMode);
			this.Name = "AssaAbloyAccessModeEditControl";
			this.tabControlAccessMode.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.groupBoxAccessMode.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.AccessModeBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AccessModeErrorProvider)).EndInit();
			this.ResumeLayout(false);

    }

    #endregion

    private TabControl tabControlAccessMode;
    private TabPage tabPageGeneral;
    private System.Windows.Forms.GroupBox groupBoxAccessMode;
    private Label lblAccessModeType;
    private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxAccessModeType;
    private Label lblSchedule;
    private SelectionControl selectionControlSchedule;
    private SelectionControl selectionControlDoor;
    private Label lblAssaAbloyDoor;
    private ErrorProvider AccessModeErrorProvider;
    private BindingSource AccessModeBindingSource;
    private ToolTip AccessModeToolTip;
    private HelpProvider AccessModeHelpProvider;
    
  }
}
