namespace LanneDex.NextGen.Client.ClientComponents.Video {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class VideoServerMessageForm {
        /// <summary>
        /// Used for designer support.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label messageLabel;
        private AxINTELLEXAPILib.AxVELNERIORemoteAx VELNERIORemoteAx;
        private System.Windows.Forms.Button okButton;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoServerMessageForm));
            this.messageLabel = new System.Windows.Forms.Label();
            this.VELNERIORemoteAx = new AxINTELLEXAPILib.AxVELNERIORemoteAx();
            this.okButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.VELNERIORemoteAx)).BeginInit();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            resources.ApplyResources(this.messageLabel, "messageLabel");
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.UseCompatibleTextRendering = true;
            this.messageLabel.TextChanged += new System.EventHandler(this.messageLabel_TextChanged);
            // 
            // VELNERIORemoteAx
            // 
            resources.ApplyResources(this.VELNERIORemoteAx, "VELNERIORemoteAx");
            this.VELNERIORemoteAx.Name = "VELNERIORemoteAx";
            this.VELNERIORemoteAx.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("VELNERIORemoteAx.OcxState")));
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // VideoServerMessageForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.VELNERIORemoteAx);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "VideoServerMessageForm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.VideoServerMessageForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.VELNERIORemoteAx)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
