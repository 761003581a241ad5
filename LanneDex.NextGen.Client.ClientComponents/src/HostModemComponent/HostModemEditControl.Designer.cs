namespace LanneDex.NextGen.Client.ClientComponents.HostModemComponent
{
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

    partial class HostModemEditControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // Unsubscribe from events.
            this.Load -= this.HostModemEditControl_Load;
            this.selectionControlCommPort.AcceptHandler -= new System.EventHandler(this.selectionControlCommPort_AcceptHandler);
            this.radioButtonDialIn.CheckedChanged -= new System.EventHandler(this.radioButtonDialIn_CheckedChanged);
            this.radioButtonDialInDialOut.CheckedChanged -= new System.EventHandler(this.radioButtonDialInDialOut_CheckedChanged);
            this.radioButtonDialOut.CheckedChanged -= new System.EventHandler(this.radioButtonDialOut_CheckedChanged);
            this.toolStripButtonAddDialIn.Click -= new System.EventHandler(this.toolStripButtonAddDialIn_Click);
            this.toolStripButtonRemovePhone.Click -= new System.EventHandler(this.toolStripButtonRemoveIn_Click);
            this.dataGridViewPhoneNumbers.CellEndEdit -= new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPhoneNumbers_CellEndEdit);
            this.dataGridViewPhoneNumbers.SelectionChanged -= new System.EventHandler(dataGridViewPhoneNumbers_SelectionChanged);

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostModemEditControl));
            this.HostModemErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.HostModemHelpProvider = new System.Windows.Forms.HelpProvider();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxPhoneNumbers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.dataGridViewPhoneNumbers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ColumnPhoneNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripIn = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddDialIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemovePhone = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDown = new System.Windows.Forms.ToolStripButton();
            this.groupBoxDirection = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.radioButtonDialInDialOut = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonDialIn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonDialOut = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.groupBoxCommPort = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.selectionControlCommPort = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.HostModemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.formTabControl = new System.Windows.Forms.TabControl();
            this.hostModemBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.hostModemBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.HostModemToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.hostModemBindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.hostModemBindingSource4 = new System.Windows.Forms.BindingSource(this.components);
            this.hostModemBindingSource5 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.HostModemErrorProvider)).BeginInit();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxPhoneNumbers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPhoneNumbers)).BeginInit();
            this.toolStripIn.SuspendLayout();
            this.groupBoxDirection.SuspendLayout();
            this.groupBoxCommPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HostModemBindingSource)).BeginInit();
            this.formTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hostModemBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hostModemBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hostModemBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hostModemBindingSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hostModemBindingSource5)).BeginInit();
            this.SuspendLayout();
            // 
            // HostModemErrorProvider
            // 
            this.HostModemErrorProvider.ContainerControl = this;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxPhoneNumbers);
            this.tabPageGeneral.Controls.Add(this.groupBoxDirection);
            this.tabPageGeneral.Controls.Add(this.groupBoxCommPort);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.HostModemHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxPhoneNumbers
            // 
            this.groupBoxPhoneNumbers.Controls.Add(this.dataGridViewPhoneNumbers);
            this.groupBoxPhoneNumbers.Controls.Add(this.toolStripIn);
            this.groupBoxPhoneNumbers.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxPhoneNumbers, "groupBoxPhoneNumbers");
            this.groupBoxPhoneNumbers.Name = "groupBoxPhoneNumbers";
            this.groupBoxPhoneNumbers.TabStop = false;
            // 
            // dataGridViewPhoneNumbers
            // 
            this.dataGridViewPhoneNumbers.AllowUserToAddRows = false;
            this.dataGridViewPhoneNumbers.AllowUserToDeleteRows = false;
            this.dataGridViewPhoneNumbers.AllowUserToResizeColumns = false;
            this.dataGridViewPhoneNumbers.AllowUserToResizeRows = false;
            this.dataGridViewPhoneNumbers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPhoneNumbers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnPhoneNumber});
            this.dataGridViewPhoneNumbers.ControlChanged = true;
            resources.ApplyResources(this.dataGridViewPhoneNumbers, "dataGridViewPhoneNumbers");
            this.dataGridViewPhoneNumbers.MultiSelect = false;
            this.dataGridViewPhoneNumbers.Name = "dataGridViewPhoneNumbers";
            this.dataGridViewPhoneNumbers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // ColumnPhoneNumber
            // 
            this.ColumnPhoneNumber.FillWeight = 800F;
            resources.ApplyResources(this.ColumnPhoneNumber, "ColumnPhoneNumber");
            this.ColumnPhoneNumber.MaxInputLength = 40;
            this.ColumnPhoneNumber.Name = "ColumnPhoneNumber";
            // 
            // toolStripIn
            // 
            this.toolStripIn.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripIn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddDialIn,
            this.toolStripButtonRemovePhone,
            this.toolStripButtonUp,
            this.toolStripButtonDown});
            resources.ApplyResources(this.toolStripIn, "toolStripIn");
            this.toolStripIn.Name = "toolStripIn";
            this.HostModemHelpProvider.SetShowHelp(this.toolStripIn, ((bool)(resources.GetObject("toolStripIn.ShowHelp"))));
            // 
            // toolStripButtonAddDialIn
            // 
            resources.ApplyResources(this.toolStripButtonAddDialIn, "toolStripButtonAddDialIn");
            this.toolStripButtonAddDialIn.Name = "toolStripButtonAddDialIn";
            // 
            // toolStripButtonRemovePhone
            // 
            resources.ApplyResources(this.toolStripButtonRemovePhone, "toolStripButtonRemovePhone");
            this.toolStripButtonRemovePhone.Name = "toolStripButtonRemovePhone";
            // 
            // toolStripButtonUp
            // 
            resources.ApplyResources(this.toolStripButtonUp, "toolStripButtonUp");
            this.toolStripButtonUp.Name = "toolStripButtonUp";
            this.toolStripButtonUp.Click += new System.EventHandler(this.toolStripButtonUp_Click);
            // 
            // toolStripButtonDown
            // 
            resources.ApplyResources(this.toolStripButtonDown, "toolStripButtonDown");
            this.toolStripButtonDown.Name = "toolStripButtonDown";
            this.toolStripButtonDown.Click += new System.EventHandler(this.toolStripButtonDown_Click);
            // 
            // groupBoxDirection
            // 
            this.groupBoxDirection.Controls.Add(this.radioButtonDialInDialOut);
            this.groupBoxDirection.Controls.Add(this.radioButtonDialIn);
            this.groupBoxDirection.Controls.Add(this.radioButtonDialOut);
            this.groupBoxDirection.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxDirection, "groupBoxDirection");
            this.groupBoxDirection.Name = "groupBoxDirection";
            this.groupBoxDirection.TabStop = false;
            // 
            // radioButtonDialInDialOut
            // 
            resources.ApplyResources(this.radioButtonDialInDialOut, "radioButtonDialInDialOut");
            this.radioButtonDialInDialOut.Name = "radioButtonDialInDialOut";
            this.radioButtonDialInDialOut.TabStop = true;
            this.HostModemToolTip.SetToolTip(this.radioButtonDialInDialOut, resources.GetString("radioButtonDialInDialOut.ToolTip"));
            this.radioButtonDialInDialOut.UseVisualStyleBackColor = true;
            // 
            // radioButtonDialIn
            // 
            resources.ApplyResources(this.radioButtonDialIn, "radioButtonDialIn");
            this.radioButtonDialIn.Name = "radioButtonDialIn";
            this.radioButtonDialIn.TabStop = true;
            this.HostModemToolTip.SetToolTip(this.radioButtonDialIn, resources.GetString("radioButtonDialIn.ToolTip"));
            this.radioButtonDialIn.UseVisualStyleBackColor = true;
            // 
            // radioButtonDialOut
            // 
            resources.ApplyResources(this.radioButtonDialOut, "radioButtonDialOut");
            this.radioButtonDialOut.Name = "radioButtonDialOut";
            this.radioButtonDialOut.TabStop = true;
            this.HostModemToolTip.SetToolTip(this.radioButtonDialOut, resources.GetString("radioButtonDialOut.ToolTip"));
            this.radioButtonDialOut.UseVisualStyleBackColor = true;
            // 
            // groupBoxCommPort
            // 
            this.groupBoxCommPort.Controls.Add(this.labelPort);
            this.groupBoxCommPort.Controls.Add(this.selectionControlCommPort);
            this.groupBoxCommPort.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxCommPort, "groupBoxCommPort");
            this.groupBoxCommPort.Name = "groupBoxCommPort";
            this.groupBoxCommPort.TabStop = false;
            // 
            // labelPort
            // 
            resources.ApplyResources(this.labelPort, "labelPort");
            this.labelPort.Name = "labelPort";
            // 
            // selectionControlCommPort
            // 
            this.selectionControlCommPort.ClientComp = null;
            this.selectionControlCommPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.HostModemBindingSource, "PortKey", true));
            this.selectionControlCommPort.DisableNewOption = false;
            this.selectionControlCommPort.EnableGroupToolbar = true;
            this.selectionControlCommPort.GlobalOnlyOverride = false;
            this.selectionControlCommPort.GroupsEnabled = false;
            resources.ApplyResources(this.selectionControlCommPort, "selectionControlCommPort");
            this.selectionControlCommPort.Name = "selectionControlCommPort";
            this.selectionControlCommPort.ObjectCountThreshold = 2500;
            this.selectionControlCommPort.ObjectsEnabled = true;
            this.selectionControlCommPort.ReadOnly = false;
            this.selectionControlCommPort.SelectionColumns = null;
            this.selectionControlCommPort.ValidPropertyList = new string[0];
            // 
            // formTabControl
            // 
            this.formTabControl.Controls.Add(this.tabPageGeneral);
            resources.ApplyResources(this.formTabControl, "formTabControl");
            this.formTabControl.Name = "formTabControl";
            this.formTabControl.SelectedIndex = 0;
            this.HostModemHelpProvider.SetShowHelp(this.formTabControl, ((bool)(resources.GetObject("formTabControl.ShowHelp"))));
            // 
            // hostModemBindingSource2
            // 
            this.hostModemBindingSource2.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.HostModem);
            // 
            // hostModemBindingSource1
            // 
            this.hostModemBindingSource1.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.HostModem);
            // 
            // hostModemBindingSource3
            // 
            this.hostModemBindingSource3.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.HostModem);
            // 
            // hostModemBindingSource4
            // 
            this.hostModemBindingSource4.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.HostModem);
            // 
            // hostModemBindingSource5
            // 
            this.hostModemBindingSource5.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.HostModem);
            // 
            // HostModemEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.formTabControl);
            this.Name = "HostModemEditControl";
            ((System.ComponentModel.ISupportInitialize)(this.HostModemErrorProvider)).EndInit();
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxPhoneNumbers.ResumeLayout(false);
            this.groupBoxPhoneNumbers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPhoneNumbers)).EndInit();
            this.toolStripIn.ResumeLayout(false);
            this.toolStripIn.PerformLayout();
            this.groupBoxDirection.ResumeLayout(false);
            this.groupBoxCommPort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.HostModemBindingSource)).EndInit();
            this.formTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hostModemBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hostModemBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hostModemBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hostModemBindingSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hostModemBindingSource5)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
