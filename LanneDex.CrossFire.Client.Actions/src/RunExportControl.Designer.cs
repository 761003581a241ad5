namespace LanneDex.CrossFire.Client.Actions
{
    partial class RunExportControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanneDex.CrossFire.Client.Actions.RunExportControl));
            this.labelExport = new System.Windows.Forms.Label();
            this.selectionExport = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelOperator = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // labelExport
            // 
            resources.ApplyResources(this.labelExport, "labelExport");
            this.labelExport.Name = "labelExport";
            // 
            // selectionExport
            //
            resources.ApplyResources(this.selectionExport, "selectionExport");
            this.selectionExport.EnableGroupButton = false;
            this.selectionExport.GroupWhereClause = null;
            this.selectionExport.Name = "selectionExport";
            this.selectionExport.ReadOnly = false;
            this.selectionExport.SelectionColumns = null;
            this.selectionExport.ValidPropertyList = new string[0];
            // 
            // bindingSource
            //
            this.bindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Actions.RunExportCommand);
            // 
            // labelOperator
            //
            resources.ApplyResources(this.labelOperator, "labelOperator");
            this.labelOperator.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "OperatorName", true));
            this.labelOperator.Name = "labelOperator";
            // 
            // RunExportControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelOperator);
            this.Controls.Add(this.selectionExport);
            this.Controls.Add(this.labelExport);
            this.Name = "RunExportControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelExport;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionExport;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.Label labelOperator;
    }
}
