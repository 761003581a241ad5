/*
 * Lays out the partition picker: a label, a selection control and a blinking error provider. The
 * selection control's Accept event writes the chosen partition ID to the control user, and its
 * Validating event blocks focus leaving while that ID is null.
 */
namespace LanneDex.CrossFire.Client.Actions
{
  using System.Windows.Forms;

  public partial class PartitionControl
    {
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
          // components owns the error provider, so disposing it releases that too.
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
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartitionControl));
          this.label1 = new System.Windows.Forms.Label();
          this._selectionControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
          this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
          ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
          this.SuspendLayout();
          // 
          // label1
          // 
          resources.ApplyResources(this.label1, "label1");
          this.label1.Name = "label1";
          // 
          // _selectionControl
          // 
          resources.ApplyResources(this._selectionControl, "_selectionControl");
          this._selectionControl.ClientComp = null;
          this._selectionControl.DisableNewOption = false;
          this._selectionControl.EnableGroupToolbar = true;
          this._selectionControl.GlobalOnlyOverride = false;
          this._selectionControl.GroupsEnabled = false;
          this._selectionControl.Info = null;
          this._selectionControl.Name = "_selectionControl";
          this._selectionControl.ObjectCountThreshold = 2500;
          this._selectionControl.ObjectsEnabled = true;
          this._selectionControl.ReadOnly = false;
          this._selectionControl.SelectionColumns = null;
          this._selectionControl.StaticDisplayList = null;
          this._selectionControl.ValidPropertyList = new string[0];
          this._selectionControl.AcceptHandler += new System.EventHandler(this.selectionControl_AcceptHandler);
          this._selectionControl.Validating += new System.ComponentModel.CancelEventHandler(this._selectionControl_Validating);
          // 
          // errorProvider1
          // 
          this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
          this.errorProvider1.ContainerControl = this;
          // 
          // PartitionControl
          // 
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.label1);
          this.Controls.Add(this._selectionControl);
          this.Name = "PartitionControl";
          ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
          this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.Label label1;
      private ClientComponentsFramework.ControlLibrary.SelectionControl _selectionControl;
      private ErrorProvider errorProvider1;
    }
}
