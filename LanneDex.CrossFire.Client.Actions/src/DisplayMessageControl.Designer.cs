namespace LanneDex.CrossFire.Client.Actions
{
  using System.ComponentModel;
  using System.Windows.Forms;
  using LanneDex.CrossFire.Common.Objects;
  using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
  using LanneDex.CrossFire.Common.Actions;

    partial class DisplayMessageControl : UserControl
    {
      private Common.Actions.DisplayMessageAction _action;

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;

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
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayMessageControl));
          this.helpProvider = new System.Windows.Forms.HelpProvider();
          this.labelMessage = new System.Windows.Forms.Label();
          this.textBoxMessage = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
          this.checkBoxFeedback = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
          this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
          this.toolTip = new System.Windows.Forms.ToolTip(this.components);
          this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
          ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
          this.SuspendLayout();
          // 
          // labelMessage
          // 
          resources.ApplyResources(this.labelMessage, "labelMessage");
          this.labelMessage.Name = "labelMessage";
          this.helpProvider.SetShowHelp(this.labelMessage, ((bool)(resources.GetObject("labelMessage.ShowHelp"))));
          // 
          // textBoxMessage
          // 
          resources.ApplyResources(this.textBoxMessage, "textBoxMessage");
          this.textBoxMessage.Name = "textBoxMessage";
          this.helpProvider.SetShowHelp(this.textBoxMessage, ((bool)(resources.GetObject("textBoxMessage.ShowHelp"))));
          // 
          // checkBoxFeedback
          // 
          resources.ApplyResources(this.checkBoxFeedback, "checkBoxFeedback");
          this.checkBoxFeedback.Name = "checkBoxFeedback";
          this.checkBoxFeedback.ReadOnlyProperty = false;
          this.helpProvider.SetShowHelp(this.checkBoxFeedback, ((bool)(resources.GetObject("checkBoxFeedback.ShowHelp"))));
          this.checkBoxFeedback.UseVisualStyleBackColor = true;
          // 
          // errorProvider
          // 
          this.errorProvider.ContainerControl = this;
          // 
          // bindingSource
          // 
          this.bindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.Viewers);
          // 
          // DisplayMessageControl
          // 
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.labelMessage);
          this.Controls.Add(this.textBoxMessage);
          this.Controls.Add(this.checkBoxFeedback);
          this.Name = "DisplayMessageControl";
          this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
          ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();

      }

      #endregion

        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ToolTip toolTip;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxFeedback;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxMessage;
        private System.Windows.Forms.Label labelMessage;
    }
}
