namespace LanneDex.CrossFire.Client.Actions
{
    partial class RunImportControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanneDex.CrossFire.Client.Actions.RunImportControl));
            this.selectionImport = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelImport = new System.Windows.Forms.Label();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelOperator = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // selectionImport
            // 
            resources.ApplyResources(this.selectionImport, "selectionImport");
            this.selectionImport.EnableGroupButton = false;
            this.selectionImport.GroupWhereClause = null;
            this.selectionImport.Name = "selectionImport";
            this.selectionImport.ReadOnly = false;
            this.selectionImport.SelectionColumns = null;
            this.selectionImport.ValidPropertyList = new string[0];
            this.selectionImport.WhereClause = "AutomationMode=2 and Template!=1";
            // 
            // labelImport
            // 
            resources.ApplyResources(this.labelImport, "labelImport");
            this.labelImport.Name = "labelImport";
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
            // RunImportControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelOperator);
            this.Controls.Add(this.selectionImport);
            this.Controls.Add(this.labelImport);
            this.Name = "RunImportControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionImport;
        private System.Windows.Forms.Label labelImport;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.Label labelOperator;
    }
}
