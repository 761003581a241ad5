namespace LanneDex.NextGen.Client.Actions
{
    partial class GuardTourActionControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuardTourActionControl));
            this.labelGuardTour = new System.Windows.Forms.Label();
            this.selectionGuardTour = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelAssignedGuard = new System.Windows.Forms.Label();
            this.selectionAssignedGuard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // labelGuardTour
            // 
            resources.ApplyResources(this.labelGuardTour, "labelGuardTour");
            this.labelGuardTour.Name = "labelGuardTour";
            // 
            // selectionGuardTour
            // 
            resources.ApplyResources(this.selectionGuardTour, "selectionGuardTour");
            this.selectionGuardTour.ClientComp = null;
            this.selectionGuardTour.DisableNewOption = false;
            this.selectionGuardTour.GlobalOnlyOverride = false;
            this.selectionGuardTour.GroupWhereClause = null;
            this.selectionGuardTour.Name = "selectionGuardTour";
            this.selectionGuardTour.ObjectCountThreshold = 2500;
            this.selectionGuardTour.ReadOnly = false;
            this.selectionGuardTour.SelectionColumns = null;
            this.selectionGuardTour.ValidPropertyList = new string[0];
            // 
            // labelAssignedGuard
            // 
            resources.ApplyResources(this.labelAssignedGuard, "labelAssignedGuard");
            this.labelAssignedGuard.Name = "labelAssignedGuard";
            // 
            // selectionAssignedGuard
            // 
            resources.ApplyResources(this.selectionAssignedGuard, "selectionAssignedGuard");
            this.selectionAssignedGuard.ClientComp = null;
            this.selectionAssignedGuard.DisableNewOption = false;
            this.selectionAssignedGuard.GlobalOnlyOverride = false;
            this.selectionAssignedGuard.Name = "selectionAssignedGuard";
            this.selectionAssignedGuard.ObjectCountThreshold = 2500;
            this.selectionAssignedGuard.ReadOnly = false;
            this.selectionAssignedGuard.SelectionColumns = null;
            this.selectionAssignedGuard.ValidPropertyList = new string[0];
            // 
            // GuardTourActionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelAssignedGuard);
            this.Controls.Add(this.selectionAssignedGuard);
            this.Controls.Add(this.selectionGuardTour);
            this.Controls.Add(this.labelGuardTour);
            this.Name = "GuardTourActionControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelGuardTour;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionGuardTour;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.Label labelAssignedGuard;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionAssignedGuard;
    }
}
