namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesComponent
{
    partial class SystemVariablesControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
      
        private System.Windows.Forms.TabControl tabContro1;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.HelpProvider helpProvider1;
          
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemVariablesControl));
            this.tabContro1 = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabContro1.SuspendLayout();
            this.SuspendLayout();
            this.tabContro1.Controls.Add(this.tabGeneral);
            resources.ApplyResources(this.tabContro1, "tabContro1");
            this.helpProvider1.SetHelpKeyword(this.tabContro1, resources.GetString("tabContro1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tabContro1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabContro1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tabContro1, resources.GetString("tabContro1.HelpString"));
            this.tabContro1.Name = "tabContro1";
            this.tabContro1.SelectedIndex = 0;
            this.helpProvider1.SetShowHelp(this.tabContro1, ((bool)(resources.GetObject("tabContro1.ShowHelp"))));
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            this.helpProvider1.SetHelpKeyword(this.tabGeneral, resources.GetString("tabGeneral.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tabGeneral, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabGeneral.HelpNavigator"))));
            this.tabGeneral.Name = "tabGeneral";
            this.helpProvider1.SetShowHelp(this.tabGeneral, ((bool)(resources.GetObject("tabGeneral.ShowHelp"))));
            this.tabGeneral.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tabContro1);
            this.DoubleBuffered = true;
            this.Name = "SystemVariablesControl";
            this.TransparencyKey = System.Drawing.Color.SaddleBrown;
            this.tabContro1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
