namespace LanneDex.NextGen.Client.ClientComponents.Credentials
{
    partial class DisableExistingCredentialForm
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisableExistingCredentialForm));
            this.groupBoxExistingCredentials = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labelExplanation = new System.Windows.Forms.Label();
            this.dataGridViewExistingCredentials = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ColumnDisable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCardNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTemporary = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeselectAll = new System.Windows.Forms.ToolStripButton();
            this.credentialBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBoxExistingCredentials.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExistingCredentials)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.credentialBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxExistingCredentials
            // 
            this.groupBoxExistingCredentials.Controls.Add(this.btnOK);
            this.groupBoxExistingCredentials.Controls.Add(this.btnCancel);
            this.groupBoxExistingCredentials.Controls.Add(this.labelExplanation);
            this.groupBoxExistingCredentials.Controls.Add(this.dataGridViewExistingCredentials);
            this.groupBoxExistingCredentials.Controls.Add(this.toolStrip1);
            this.groupBoxExistingCredentials.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxExistingCredentials, "groupBoxExistingCredentials");
            this.groupBoxExistingCredentials.Name = "groupBoxExistingCredentials";
            this.groupBoxExistingCredentials.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelExplanation
            // 
            resources.ApplyResources(this.labelExplanation, "labelExplanation");
            this.labelExplanation.Name = "labelExplanation";
            // 
            // dataGridViewExistingCredentials
            // 
            this.dataGridViewExistingCredentials.AllowUserToAddRows = false;
            this.dataGridViewExistingCredentials.AllowUserToDeleteRows = false;
            this.dataGridViewExistingCredentials.AllowUserToResizeColumns = false;
            this.dataGridViewExistingCredentials.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewExistingCredentials.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnDisable,
            this.ColumnName,
            this.ColumnCardNumber,
            this.ColumnTemporary});
            this.dataGridViewExistingCredentials.ControlChanged = true;
            resources.ApplyResources(this.dataGridViewExistingCredentials, "dataGridViewExistingCredentials");
            this.dataGridViewExistingCredentials.Name = "dataGridViewExistingCredentials";
            // 
            // ColumnDisable
            // 
            resources.ApplyResources(this.ColumnDisable, "ColumnDisable");
            this.ColumnDisable.Name = "ColumnDisable";
            // 
            // ColumnName
            // 
            resources.ApplyResources(this.ColumnName, "ColumnName");
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            // 
            // ColumnCardNumber
            // 
            resources.ApplyResources(this.ColumnCardNumber, "ColumnCardNumber");
            this.ColumnCardNumber.Name = "ColumnCardNumber";
            this.ColumnCardNumber.ReadOnly = true;
            // 
            // ColumnTemporary
            // 
            resources.ApplyResources(this.ColumnTemporary, "ColumnTemporary");
            this.ColumnTemporary.Name = "ColumnTemporary";
            this.ColumnTemporary.ReadOnly = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSelectAll,
            this.toolStripButtonDeselectAll});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonSelectAll
            // 
            this.toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonSelectAll, "toolStripButtonSelectAll");
            this.toolStripButtonSelectAll.Name = "toolStripButtonSelectAll";
            this.toolStripButtonSelectAll.Click += new System.EventHandler(this.toolStripButtonSelectAll_Click);
            // 
            // toolStripButtonDeselectAll
            // 
            this.toolStripButtonDeselectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonDeselectAll, "toolStripButtonDeselectAll");
            this.toolStripButtonDeselectAll.Name = "toolStripButtonDeselectAll";
            this.toolStripButtonDeselectAll.Click += new System.EventHandler(this.toolStripButtonDeselectAll_Click);
            // 
            // credentialBindingSource
            // 
            this.credentialBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.Credential);
            // 
            // DisableExistingCredentialForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxExistingCredentials);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisableExistingCredentialForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBoxExistingCredentials.ResumeLayout(false);
            this.groupBoxExistingCredentials.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExistingCredentials)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.credentialBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxExistingCredentials;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeselectAll;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewExistingCredentials;
        private System.Windows.Forms.BindingSource credentialBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnDisable;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCardNumber;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnTemporary;
        private System.Windows.Forms.Label labelExplanation;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
