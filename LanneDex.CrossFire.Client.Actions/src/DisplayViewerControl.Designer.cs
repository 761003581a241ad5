namespace LanneDex.CrossFire.Client.Actions
{
  using System.ComponentModel;
  using System.Windows.Forms;
  using LanneDex.CrossFire.Common.Objects;
  using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
  using LanneDex.CrossFire.Common.Actions;

    partial class DisplayViewerControl : UserControl
    {
      private Common.Actions.DisplayViewer _action;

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
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayViewerControl));
          this.objectType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
          this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
          this.objectKey = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
          this.label2 = new System.Windows.Forms.Label();
          this.label1 = new System.Windows.Forms.Label();
          this.helpProvider = new System.Windows.Forms.HelpProvider();
          this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
          this.toolTip = new System.Windows.Forms.ToolTip(this.components);
          this.checkBoxFeedback = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
          ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
          this.SuspendLayout();
          // 
          // objectType
          // 
          resources.ApplyResources(this.objectType, "objectType");
          this.objectType.ClientComp = null;
          this.objectType.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.ObjectTypeSelection;
          this.objectType.DisableNewOption = false;
          this.objectType.EnableGroupToolbar = false;
          this.objectType.EnableToolbar = false;
          this.objectType.GlobalOnlyOverride = false;
          this.objectType.GroupsEnabled = false;
          this.objectType.GroupWhereClause = null;
          this.objectType.Info = null;
          this.objectType.Name = "objectType";
          this.objectType.ObjectCountThreshold = 2500;
          this.objectType.ObjectsEnabled = true;
          this.objectType.ReadOnly = false;
          this.objectType.SelectionColumns = null;
          this.objectType.StaticDisplayList = null;
          this.objectType.ValidPropertyList = new string[0];
          // 
          // bindingSource
          // 
          this.bindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.Viewers);
          // 
          // objectKey
          // 
          resources.ApplyResources(this.objectKey, "objectKey");
          this.objectKey.ClientComp = null;
          this.objectKey.DisableNewOption = false;
          this.objectKey.EnableGroupToolbar = false;
          this.objectKey.EnableToolbar = false;
          this.objectKey.GlobalOnlyOverride = false;
          this.objectKey.GroupsEnabled = false;
          this.objectKey.GroupWhereClause = null;
          this.objectKey.Info = null;
          this.objectKey.Name = "objectKey";
          this.objectKey.ObjectCountThreshold = 2500;
          this.objectKey.ObjectsEnabled = true;
          this.objectKey.ReadOnly = false;
          this.objectKey.SelectionColumns = null;
          this.objectKey.StaticDisplayList = null;
          this.objectKey.ValidPropertyList = new string[0];
          // 
          // label2
          // 
          resources.ApplyResources(this.label2, "label2");
          this.label2.Name = "label2";
          // 
          // label1
          // 
          resources.ApplyResources(this.label1, "label1");
          this.label1.Name = "label1";
          // 
          // errorProvider
          // 
          this.errorProvider.ContainerControl = this;
          // 
          // checkBoxFeedback
          // 
          resources.ApplyResources(this.checkBoxFeedback, "checkBoxFeedback");
          this.checkBoxFeedback.Name = "checkBoxFeedback";
          this.checkBoxFeedback.ReadOnlyProperty = false;
          this.checkBoxFeedback.UseVisualStyleBackColor = true;
          // 
          // DisplayViewerControl
          // 
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.checkBoxFeedback);
          this.Controls.Add(this.objectType);
          this.Controls.Add(this.objectKey);
          this.Controls.Add(this.label2);
          this.Controls.Add(this.label1);
          this.Name = "DisplayViewerControl";
          ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();

      }

      #endregion

        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl objectType;
        private System.Windows.Forms.BindingSource bindingSource;
        private SelectionControl objectKey;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ToolTip toolTip;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxFeedback;
    }
}
