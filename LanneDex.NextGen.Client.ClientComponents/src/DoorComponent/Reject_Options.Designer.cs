namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    partial class Reject_Options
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Reject_Options));
            this.radioButtonShowALL = new System.Windows.Forms.RadioButton();
            this.radioButtonDoorOnly = new System.Windows.Forms.RadioButton();
            this.textBoxShowAll = new System.Windows.Forms.TextBox();
            this.textBoxDoorOnly = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonOK = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonShowALL
            // 
            resources.ApplyResources(this.radioButtonShowALL, "radioButtonShowALL");
            this.radioButtonShowALL.Name = "radioButtonShowALL";
            this.radioButtonShowALL.TabStop = true;
            this.radioButtonShowALL.UseVisualStyleBackColor = true;
            // 
            // radioButtonDoorOnly
            // 
            resources.ApplyResources(this.radioButtonDoorOnly, "radioButtonDoorOnly");
            this.radioButtonDoorOnly.Name = "radioButtonDoorOnly";
            this.radioButtonDoorOnly.TabStop = true;
            this.radioButtonDoorOnly.UseVisualStyleBackColor = true;
            // 
            // textBoxShowAll
            // 
            this.textBoxShowAll.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textBoxShowAll, "textBoxShowAll");
            this.textBoxShowAll.Name = "textBoxShowAll";
            // 
            // textBoxDoorOnly
            // 
            this.textBoxDoorOnly.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textBoxDoorOnly, "textBoxDoorOnly");
            this.textBoxDoorOnly.Name = "textBoxDoorOnly";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOK});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonOK
            // 
            this.toolStripButtonOK.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Save;
            resources.ApplyResources(this.toolStripButtonOK, "toolStripButtonOK");
            this.toolStripButtonOK.Name = "toolStripButtonOK";
            this.toolStripButtonOK.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // Reject_Options
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.textBoxDoorOnly);
            this.Controls.Add(this.textBoxShowAll);
            this.Controls.Add(this.radioButtonDoorOnly);
            this.Controls.Add(this.radioButtonShowALL);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Reject_Options";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonShowALL;
        private System.Windows.Forms.RadioButton radioButtonDoorOnly;
        private System.Windows.Forms.TextBox textBoxShowAll;
        private System.Windows.Forms.TextBox textBoxDoorOnly;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonOK;
    }
}
