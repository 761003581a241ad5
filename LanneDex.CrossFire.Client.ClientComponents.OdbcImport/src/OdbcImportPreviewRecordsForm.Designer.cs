namespace LanneDex.CrossFire.Client.ClientComponents.OdbcImport
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using GroupBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox;
    using TextBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;

    partial class OdbcImportPreviewRecordsForm
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OdbcImportPreviewRecordsForm));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.groupBox2 = new GroupBox();
            this.gridviewSampleRecords = new DataGridView();
            this.textBoxSampleRecords = new TextBox();
            this.toolTipPreviewRecords = new ToolTip(this.components);
            this.helpProviderPreviewRecords = new HelpProvider();
            this.groupBox1 = new GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxOdbcSearchFilter = new TextBox();
            this.textBoxDSN = new TextBox();
            this.bindingSourcePreviewRecords = new BindingSource(this.components);
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridviewSampleRecords)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePreviewRecords)).BeginInit();
            this.SuspendLayout();
            //
            // groupBox2
            //
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.gridviewSampleRecords);
            this.groupBox2.Controls.Add(this.textBoxSampleRecords);
            this.groupBox2.ExtValue = 0L;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            //
            // gridviewSampleRecords
            //
            this.gridviewSampleRecords.AllowUserToAddRows = false;
            this.gridviewSampleRecords.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.gridviewSampleRecords, "gridviewSampleRecords");
            this.gridviewSampleRecords.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridviewSampleRecords.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gridviewSampleRecords.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridviewSampleRecords.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.gridviewSampleRecords.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridviewSampleRecords.Name = "gridviewSampleRecords";
            this.gridviewSampleRecords.DataError += new DataGridViewDataErrorEventHandler(this.gridviewSampleRecords_DataError);
            //
            // textBoxSampleRecords
            //
            resources.ApplyResources(this.textBoxSampleRecords, "textBoxSampleRecords");
            this.textBoxSampleRecords.Name = "textBoxSampleRecords";
            this.textBoxSampleRecords.ReadOnly = true;
            //
            // groupBox1
            //
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxOdbcSearchFilter);
            this.groupBox1.Controls.Add(this.textBoxDSN);
            this.groupBox1.ExtValue = 0L;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            //
            // label3
            //
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.helpProviderPreviewRecords.SetShowHelp(this.label3, (bool)(resources.GetObject("label3.ShowHelp")));
            //
            // label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            //
            // textBoxOdbcSearchFilter
            //
            resources.ApplyResources(this.textBoxOdbcSearchFilter, "textBoxOdbcSearchFilter");
            this.textBoxOdbcSearchFilter.Name = "textBoxOdbcSearchFilter";
            this.textBoxOdbcSearchFilter.ReadOnly = true;
            //
            // textBoxDSN
            //
            resources.ApplyResources(this.textBoxDSN, "textBoxDSN");
            this.textBoxDSN.DataBindings.Add(new Binding("Text", this.bindingSourcePreviewRecords, "DSNName", true));
            this.textBoxDSN.Name = "textBoxDSN";
            this.textBoxDSN.ReadOnly = true;
            //
            // bindingSourcePreviewRecords
            //
            this.bindingSourcePreviewRecords.DataSource = typeof(LanneDex.CrossFire.Common.Objects.OdbcImportConfig.ConnectionConfiguration);
            //
            // OdbcImportPreviewRecordsForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "OdbcImportPreviewRecordsForm";
            this.Load += new System.EventHandler(this.OdbcImportPreviewRecordsForm_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridviewSampleRecords)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePreviewRecords)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private GroupBox groupBox2;
        private TextBox textBoxSampleRecords;
        private ToolTip toolTipPreviewRecords;
        private HelpProvider helpProviderPreviewRecords;
        private BindingSource bindingSourcePreviewRecords;
        private GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private TextBox textBoxOdbcSearchFilter;
        private TextBox textBoxDSN;
        private DataGridView gridviewSampleRecords;
    }
}
