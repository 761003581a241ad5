using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
namespace LanneDex.NextGen.Client.ClientComponents.FloorComponent
{
    partial class FloorEditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloorEditControl));
            this.FloorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.FloorErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.FloorHelpProvider = new System.Windows.Forms.HelpProvider();
            this.gbxElevators = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewFloor = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.FloorToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControlFloor = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.tabPageGroups = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.ColumnElevator = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            ((System.ComponentModel.ISupportInitialize)(this.FloorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FloorErrorProvider)).BeginInit();
            this.gbxElevators.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFloor)).BeginInit();
            this.tabControlFloor.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageGroups.SuspendLayout();
            this.SuspendLayout();
            // 
            // FloorBindingSource
            // 
            this.FloorBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.Floor);
            // 
            // FloorErrorProvider
            // 
            this.FloorErrorProvider.ContainerControl = this;
            // 
            // gbxElevators
            // 
            this.gbxElevators.Controls.Add(this.dataGridViewFloor);
            this.gbxElevators.ExtValue = 0L;
            resources.ApplyResources(this.gbxElevators, "gbxElevators");
            this.gbxElevators.Name = "gbxElevators";
            this.FloorHelpProvider.SetShowHelp(this.gbxElevators, ((bool)(resources.GetObject("gbxElevators.ShowHelp"))));
            this.gbxElevators.TabStop = false;
            // 
            // dataGridViewFloor
            // 
            this.dataGridViewFloor.AllowUserToAddRows = false;
            this.dataGridViewFloor.AllowUserToDeleteRows = false;
            this.dataGridViewFloor.AllowUserToResizeColumns = false;
            this.dataGridViewFloor.AllowUserToResizeRows = false;
            this.dataGridViewFloor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewFloor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnElevator});
            resources.ApplyResources(this.dataGridViewFloor, "dataGridViewFloor");
            this.dataGridViewFloor.Name = "dataGridViewFloor";
            this.dataGridViewFloor.ReadOnly = true;
            this.FloorHelpProvider.SetShowHelp(this.dataGridViewFloor, ((bool)(resources.GetObject("dataGridViewFloor.ShowHelp"))));
            this.FloorToolTip.SetToolTip(this.dataGridViewFloor, resources.GetString("dataGridViewFloor.ToolTip"));
            // 
            // tabControlFloor
            // 
            this.tabControlFloor.Controls.Add(this.tabPageGeneral);
            this.tabControlFloor.Controls.Add(this.tabPageGroups);
            resources.ApplyResources(this.tabControlFloor, "tabControlFloor");
            this.tabControlFloor.Name = "tabControlFloor";
            this.tabControlFloor.SelectedIndex = 0;
            this.FloorHelpProvider.SetShowHelp(this.tabControlFloor, ((bool)(resources.GetObject("tabControlFloor.ShowHelp"))));
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.gbxElevators);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // tabPageGroups
            // 
            this.tabPageGroups.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
            this.tabPageGroups.Name = "tabPageGroups";
            this.tabPageGroups.UseVisualStyleBackColor = true;
            this.tabPageGroups.Enter += new System.EventHandler(this.tabPageGroups_Enter);
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.FloorHelpProvider.SetShowHelp(this.groupBoxGroups, ((bool)(resources.GetObject("groupBoxGroups.ShowHelp"))));
            this.groupBoxGroups.TabStop = false;
            // 
            // ColumnElevator
            // 
            this.ColumnElevator.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnElevator.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.SelectionControl;
            this.ColumnElevator.EnableGroupButton = true;
            this.ColumnElevator.EnableNewButton = false;
            this.ColumnElevator.GlobalOnlyOverride = false;
            this.ColumnElevator.GroupWhereClause = "";
            resources.ApplyResources(this.ColumnElevator, "ColumnElevator");
            this.ColumnElevator.IsTemplate = false;
            this.ColumnElevator.LocalOnly = false;
            this.ColumnElevator.Name = "ColumnElevator";
            this.ColumnElevator.NoFilter = false;
            this.ColumnElevator.ObjectType = null;
            this.ColumnElevator.ReadOnly = true;
            this.ColumnElevator.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnElevator.SelectionColumns = null;
            this.ColumnElevator.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnElevator.WhereArgs = null;
            this.ColumnElevator.WhereClause = "";
            // 
            // FloorEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlFloor);
            this.Name = "FloorEditControl";
            ((System.ComponentModel.ISupportInitialize)(this.FloorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FloorErrorProvider)).EndInit();
            this.gbxElevators.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFloor)).EndInit();
            this.tabControlFloor.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGroups.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private LanneDex.NextGen.Common.SecurityObjects.Floor _floor;
        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;
        private System.Windows.Forms.ErrorProvider FloorErrorProvider;
        private System.Windows.Forms.BindingSource FloorBindingSource;
        private DataGridViewSelectionColumn ColumnElevator;
        private System.Windows.Forms.HelpProvider FloorHelpProvider;
        private GroupBox gbxElevators;
        private DataGridView dataGridViewFloor;
        private System.Windows.Forms.ToolTip FloorToolTip;
        private System.Windows.Forms.TabControl tabControlFloor;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageGroups;
        private GroupBox groupBoxGroups;
    }
}
