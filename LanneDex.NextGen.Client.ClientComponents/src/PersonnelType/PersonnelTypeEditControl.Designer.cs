using System.Diagnostics;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using TypeManager = LanneDex.CrossFire.Common.Core.TypeManager;

namespace LanneDex.NextGen.Client.ClientComponents.PersonnelType
{
    public partial class PersonnelTypeEditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            XFTrace( TraceLevel.Verbose, "In PersonnelTypeEditControl Dispose" );
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelTypeEditControl));
            PersonnelTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            PersonnelTypeErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            PersonnelTypeHelpProvider = new System.Windows.Forms.HelpProvider();
            this.label1 = new System.Windows.Forms.Label();
            this.dropDownInactivityPeriod = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
			this.timespanOfExpiration = new LanneDex.NextGen.Client.ClientComponents.TimespanOfExpiration();
            PersonnelTypeToolTip = new System.Windows.Forms.ToolTip(components);
            this.cbEnableExpirationOverride = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.cbCanBeVisitor = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.PersonnelTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonnelTypeErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownInactivityPeriod)).BeginInit();
            this.SuspendLayout();
            // 
            // PersonnelTypeBindingSource
            // 
            this.PersonnelTypeBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.PersonnelType);
            // 
            // PersonnelTypeErrorProvider
            // 
            this.PersonnelTypeErrorProvider.ContainerControl = this;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			PersonnelTypeHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
			// 
			// dropDownInactivityPeriod
			// 
			this.dropDownInactivityPeriod.ControlChanged = true;
			this.dropDownInactivityPeriod.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.PersonnelTypeBindingSource, "InactivityPeriod", true));
			resources.ApplyResources(this.dropDownInactivityPeriod, "dropDownInactivityPeriod");
			this.dropDownInactivityPeriod.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.dropDownInactivityPeriod.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
			this.dropDownInactivityPeriod.Name = "dropDownInactivityPeriod";
			PersonnelTypeHelpProvider.SetShowHelp(this.dropDownInactivityPeriod, ((bool)(resources.GetObject("dropDownInactivityPeriod.ShowHelp"))));
			// 
			// timespanOfExpiration
			// 
			resources.ApplyResources(this.timespanOfExpiration, "timespanOfExpiration");
			this.timespanOfExpiration.ExpirationAmount = 5;
			this.timespanOfExpiration.ExpirationBasedOnProperty = null;
			this.timespanOfExpiration.ExpirationIgnoreYear = false;
			this.timespanOfExpiration.ExpirationPropertyClassType = null;
			this.timespanOfExpiration.ExpirationTime = null;
			this.timespanOfExpiration.Name = "timespanOfExpiration";
			PersonnelTypeHelpProvider.SetShowHelp(this.timespanOfExpiration, ((bool)(resources.GetObject("timespanOfExpiration.ShowHelp"))));
			this.timespanOfExpiration.TimespanExpirationType = LanneDex.NextGen.Common.SecurityObjectDefinitions.ExpirationType.RelativeAbsolute;
			// 
			// cbEnableExpirationOverride
			// 
			resources.ApplyResources(this.cbEnableExpirationOverride, "cbEnableExpirationOverride");
			this.cbEnableExpirationOverride.Name = "cbEnableExpirationOverride";
			this.cbEnableExpirationOverride.UseVisualStyleBackColor = true;
			this.cbEnableExpirationOverride.CheckedChanged += new System.EventHandler(this.cbEnableExpirationOverride_CheckedChanged);
			// 
			// cbCanBeVisitor
			// 
			resources.ApplyResources(this.cbCanBeVisitor, "cbCanBeVisitor");
			this.cbCanBeVisitor.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelTypeBindingSource, "CanBeVisitor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbCanBeVisitor.Name = "cbCanBeVisitor";
			this.cbCanBeVisitor.UseVisualStyleBackColor = true;
			// 
			// PersonnelTypeEditControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cbCanBeVisitor);
			this.Controls.Add(this.cbEnableExpirationOverride);
            this.Controls.Add(this.timespanOfExpiration);
            this.Controls.Add(this.dropDownInactivityPeriod);
            this.Controls.Add(this.label1);
            this.Name = "PersonnelTypeEditControl";
            PersonnelTypeHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.PersonnelTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PersonnelTypeErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownInactivityPeriod)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ErrorProvider PersonnelTypeErrorProvider;
        private System.Windows.Forms.BindingSource PersonnelTypeBindingSource;
        private System.Windows.Forms.HelpProvider PersonnelTypeHelpProvider;
        private System.Windows.Forms.ToolTip PersonnelTypeToolTip;
        private System.Windows.Forms.Label label1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown dropDownInactivityPeriod;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox cbEnableExpirationOverride;
		private TimespanOfExpiration timespanOfExpiration;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox cbCanBeVisitor;
	}
}
