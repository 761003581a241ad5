namespace LanneDex.CrossFire.Client.Actions
{
    partial class DatabaseBackupControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseBackupControl));
            this.cmbDatabase = new System.Windows.Forms.ComboBox();
            this.lblSelectDatabase = new System.Windows.Forms.Label();
            this.lblSelectVolume = new System.Windows.Forms.Label();
            this.cmbJournalVolumes = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cmbDatabase
            // 
            resources.ApplyResources(this.cmbDatabase, "cmbDatabase");
            this.cmbDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDatabase.FormattingEnabled = true;
            this.cmbDatabase.Name = "cmbDatabase";
            this.cmbDatabase.SelectedIndexChanged += new System.EventHandler(this.cmbDatabase_SelectedIndexChanged);
            // 
            // lblSelectDatabase
            // 
            resources.ApplyResources(this.lblSelectDatabase, "lblSelectDatabase");
            this.lblSelectDatabase.Name = "lblSelectDatabase";
            // 
            // lblSelectVolume
            // 
            resources.ApplyResources(this.lblSelectVolume, "lblSelectVolume");
            this.lblSelectVolume.Name = "lblSelectVolume";
            // 
            // cmbJournalVolumes
            // 
            resources.ApplyResources(this.cmbJournalVolumes, "cmbJournalVolumes");
            this.cmbJournalVolumes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJournalVolumes.FormattingEnabled = true;
            this.cmbJournalVolumes.Name = "cmbJournalVolumes";
            this.cmbJournalVolumes.SelectedIndexChanged += new System.EventHandler(this.cmbJournalVolumes_SelectedIndexChanged);
            // 
            // DatabaseBackupControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSelectVolume);
            this.Controls.Add(this.cmbJournalVolumes);
            this.Controls.Add(this.lblSelectDatabase);
            this.Controls.Add(this.cmbDatabase);
            this.Name = "DatabaseBackupControl";
            this.Load += new System.EventHandler(this.DatabaseBackupControl_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ComboBox cmbDatabase;
        private System.Windows.Forms.Label lblSelectDatabase;
        private System.Windows.Forms.Label lblSelectVolume;
        private System.Windows.Forms.ComboBox cmbJournalVolumes;
    }
}
