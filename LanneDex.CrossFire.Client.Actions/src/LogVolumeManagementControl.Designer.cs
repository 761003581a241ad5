namespace LanneDex.CrossFire.Client.Actions
{
	partial class LogVolumeManagementControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogVolumeManagementControl));
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lblSelectLogType = new System.Windows.Forms.Label();
            this.lblSelectAction = new System.Windows.Forms.Label();
            this.rbBackupAndDelete = new System.Windows.Forms.RadioButton();
            this.lblWarning = new System.Windows.Forms.Label();
            this.rbDeleteOnly = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // lblSelectLogType
            // 
            resources.ApplyResources(this.lblSelectLogType, "lblSelectLogType");
            this.lblSelectLogType.Name = "lblSelectLogType";
            // 
            // lblSelectAction
            // 
            resources.ApplyResources(this.lblSelectAction, "lblSelectAction");
            this.lblSelectAction.Name = "lblSelectAction";
            // 
            // rbBackupAndDelete
            // 
            resources.ApplyResources(this.rbBackupAndDelete, "rbBackupAndDelete");
            this.rbBackupAndDelete.Name = "rbBackupAndDelete";
            this.rbBackupAndDelete.TabStop = true;
            this.rbBackupAndDelete.UseVisualStyleBackColor = true;
            this.rbBackupAndDelete.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // lblWarning
            // 
            resources.ApplyResources(this.lblWarning, "lblWarning");
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Name = "lblWarning";
            // 
            // rbDeleteOnly
            // 
            resources.ApplyResources(this.rbDeleteOnly, "rbDeleteOnly");
            this.rbDeleteOnly.Name = "rbDeleteOnly";
            this.rbDeleteOnly.TabStop = true;
            this.rbDeleteOnly.UseVisualStyleBackColor = true;
            this.rbDeleteOnly.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // LogVolumeManagementControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.rbDeleteOnly);
            this.Controls.Add(this.rbBackupAndDelete);
            this.Controls.Add(this.lblSelectAction);
            this.Controls.Add(this.lblSelectLogType);
            this.Controls.Add(this.comboBox1);
            this.Name = "LogVolumeManagementControl";
            this.Load += new System.EventHandler(this.LogVolumeManagementControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label lblSelectLogType;
        private System.Windows.Forms.Label lblSelectAction;
        private System.Windows.Forms.RadioButton rbBackupAndDelete;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton rbDeleteOnly;
        private System.Windows.Forms.Label lblWarning;
    }
}
