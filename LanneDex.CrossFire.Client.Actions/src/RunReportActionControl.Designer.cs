namespace LanneDex.CrossFire.Client.Actions
{
    partial class RunReportActionControl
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanneDex.CrossFire.Client.Actions.RunReportActionControl));
            this.labelReport = new System.Windows.Forms.Label();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkBoxAllowDeleteResults = new System.Windows.Forms.CheckBox();
            this.numericKeepResultTimeSpan = new System.Windows.Forms.NumericUpDown();
            this.buttonExportDetails = new System.Windows.Forms.Button();
            this.selectionReport = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelWarning = new System.Windows.Forms.Label();
            this.checkBoxExport = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.labelOperator = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericKeepResultTimeSpan)).BeginInit();
            this.SuspendLayout();
            // 
            // labelReport
            // 
            resources.ApplyResources(this.labelReport, "labelReport");
            this.labelReport.Name = "labelReport";
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Actions.RunReportCommand);
            // 
            // checkBoxAllowDeleteResults
            // 
            resources.ApplyResources(this.checkBoxAllowDeleteResults, "checkBoxAllowDeleteResults");
            this.checkBoxAllowDeleteResults.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "AllowAutoDeleteResults", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxAllowDeleteResults.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "ReportID", true, System.Windows.Forms.DataSourceUpdateMode.Never, "0"));
            this.checkBoxAllowDeleteResults.Name = "checkBoxAllowDeleteResults";
            // 
            // numericKeepResultTimeSpan
            // 
            this.numericKeepResultTimeSpan.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "AllowAutoDeleteResults", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.numericKeepResultTimeSpan.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "KeepResultTimeSpan", true));
            resources.ApplyResources(this.numericKeepResultTimeSpan, "numericKeepResultTimeSpan");
            this.numericKeepResultTimeSpan.Name = "numericKeepResultTimeSpan";
            this.numericKeepResultTimeSpan.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // buttonExportDetails
            // 
            this.buttonExportDetails.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "AllowExport", true));
            resources.ApplyResources(this.buttonExportDetails, "buttonExportDetails");
            this.buttonExportDetails.Name = "buttonExportDetails";
            this.buttonExportDetails.UseVisualStyleBackColor = true;
            this.buttonExportDetails.Click += new System.EventHandler(this.buttonExportDetails_Click);
            // 
            // selectionReport
            // 
            resources.ApplyResources(this.selectionReport, "selectionReport");
            this.selectionReport.ClientComp = null;
            this.selectionReport.DisableNewOption = false;
            this.selectionReport.EnableGroupToolbar = true;
            this.selectionReport.GlobalOnlyOverride = false;
            this.selectionReport.GroupsEnabled = false;
            this.selectionReport.GroupWhereClause = null;
            this.selectionReport.Info = null;
            this.selectionReport.Name = "selectionReport";
            this.selectionReport.ObjectCountThreshold = 2500;
            this.selectionReport.ObjectsEnabled = true;
            this.selectionReport.ReadOnly = false;
            this.selectionReport.SelectionColumns = null;
            this.selectionReport.StaticDisplayList = null;
            this.selectionReport.ValidPropertyList = new string[0];
            // 
            // labelWarning
            // 
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Name = "labelWarning";
            // 
            // checkBoxExport
            // 
            resources.ApplyResources(this.checkBoxExport, "checkBoxExport");
            this.checkBoxExport.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "AllowExport", true));
            this.checkBoxExport.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "ReportID", true));
            this.checkBoxExport.Name = "checkBoxExport";
            this.checkBoxExport.ReadOnlyProperty = false;
            this.checkBoxExport.UseVisualStyleBackColor = true;
            this.checkBoxExport.CheckedChanged += new System.EventHandler(this.checkBoxExport_CheckedChanged);
            // 
            // labelOperator
            //
            resources.ApplyResources(this.labelOperator, "labelOperator");
            this.labelOperator.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "OperatorName", true));
            this.labelOperator.Name = "labelOperator";
            // 
            // RunReportActionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelOperator);
            this.Controls.Add(this.checkBoxExport);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.buttonExportDetails);
            this.Controls.Add(this.checkBoxAllowDeleteResults);
            this.Controls.Add(this.numericKeepResultTimeSpan);
            this.Controls.Add(this.labelReport);
            this.Controls.Add(this.selectionReport);
            this.Name = "RunReportActionControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericKeepResultTimeSpan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelReport;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionReport;
        private System.Windows.Forms.CheckBox checkBoxAllowDeleteResults;
        private System.Windows.Forms.NumericUpDown numericKeepResultTimeSpan;
        private System.Windows.Forms.Button buttonExportDetails;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.Label labelWarning;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxExport;
        private System.Windows.Forms.Label labelOperator;
    }
}
