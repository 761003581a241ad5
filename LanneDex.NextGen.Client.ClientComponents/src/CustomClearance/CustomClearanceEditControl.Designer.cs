namespace LanneDex.NextGen.Client.ClientComponents.CustomClearance
{
    partial class CustomClearanceEditControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomClearanceEditControl));
            this.CustomClearanceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CustomClearanceErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.CustomClearanceHelpProvider = new System.Windows.Forms.HelpProvider();
            this.CustomClearanceToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.CustomClearanceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomClearanceErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // CustomClearanceBindingSource
            // 
            this.CustomClearanceBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.PersonnelCustomClearance);
            // 
            // CustomClearanceErrorProvider
            // 
            this.CustomClearanceErrorProvider.ContainerControl = this;
            // 
            // CustomClearanceEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CustomClearanceEditControl";
            ((System.ComponentModel.ISupportInitialize)(this.CustomClearanceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomClearanceErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.BindingSource CustomClearanceBindingSource;
        private System.Windows.Forms.ErrorProvider CustomClearanceErrorProvider;
        private System.Windows.Forms.HelpProvider CustomClearanceHelpProvider;
        private System.Windows.Forms.ToolTip CustomClearanceToolTip;
    }
}
