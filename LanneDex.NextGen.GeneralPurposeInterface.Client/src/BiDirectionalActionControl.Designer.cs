namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    partial class BiDirectionalActionControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BiDirectionalActionControl));
            this.labelDevice = new System.Windows.Forms.Label();
            this.DeviceSelectionControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelAction = new System.Windows.Forms.Label();
            this.ActionSelectionControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.actionerrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.actionhelpProvider = new System.Windows.Forms.HelpProvider();
            this.labelVariable2 = new System.Windows.Forms.Label();
            this.buttonVariable2 = new System.Windows.Forms.Button();
            this.buttonVariable1 = new System.Windows.Forms.Button();
            this.linkVariable2 = new System.Windows.Forms.LinkLabel();
            this.linkVariable1 = new System.Windows.Forms.LinkLabel();
            this.actiontoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.labelVariable1 = new System.Windows.Forms.Label();
            this.textVariable1 = new System.Windows.Forms.TextBox();
            this.textVariable2 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.actionerrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDevice
            // 
            resources.ApplyResources(this.labelDevice, "labelDevice");
            this.labelDevice.Name = "labelDevice";
            // 
            // DeviceSelectionControl
            // 
            this.DeviceSelectionControl.ClientComp = null;
            this.DeviceSelectionControl.DisableNewOption = false;
            this.DeviceSelectionControl.GlobalOnlyOverride = false;
            this.DeviceSelectionControl.GroupsShown = false;
            resources.ApplyResources(this.DeviceSelectionControl, "DeviceSelectionControl");
            this.DeviceSelectionControl.Name = "DeviceSelectionControl";
            this.DeviceSelectionControl.ObjectCountThreshold = 2500;
            this.DeviceSelectionControl.ReadOnly = false;
            this.DeviceSelectionControl.SelectionColumns = null;
            this.DeviceSelectionControl.ValidPropertyList = new string[0];
            this.DeviceSelectionControl.WhereClause = "";
            // 
            // labelAction
            // 
            resources.ApplyResources(this.labelAction, "labelAction");
            this.labelAction.Name = "labelAction";
            // 
            // ActionSelectionControl
            // 
            this.ActionSelectionControl.ClientComp = null;
            this.ActionSelectionControl.DisableNewOption = false;
            this.ActionSelectionControl.GlobalOnlyOverride = false;
            this.ActionSelectionControl.GroupsShown = false;
            this.ActionSelectionControl.GroupWhereClause = null;
            resources.ApplyResources(this.ActionSelectionControl, "ActionSelectionControl");
            this.ActionSelectionControl.Name = "ActionSelectionControl";
            this.ActionSelectionControl.ObjectCountThreshold = 2500;
            this.ActionSelectionControl.ReadOnly = false;
            this.ActionSelectionControl.SelectionColumns = null;
            this.ActionSelectionControl.ValidPropertyList = new string[0];
            this.ActionSelectionControl.WhereClause = "";
            // 
            // actionerrorProvider
            // 
            this.actionerrorProvider.ContainerControl = this;
            // 
            // labelVariable2
            // 
            resources.ApplyResources(this.labelVariable2, "labelVariable2");
            this.labelVariable2.Name = "labelVariable2";
            this.actionhelpProvider.SetShowHelp(this.labelVariable2, ((bool)(resources.GetObject("labelVariable2.ShowHelp"))));
            // 
            // buttonVariable2
            // 
            resources.ApplyResources(this.buttonVariable2, "buttonVariable2");
            this.buttonVariable2.Name = "buttonVariable2";
            this.actionhelpProvider.SetShowHelp(this.buttonVariable2, ((bool)(resources.GetObject("buttonVariable2.ShowHelp"))));
            this.actiontoolTip.SetToolTip(this.buttonVariable2, resources.GetString("buttonVariable2.ToolTip"));
            this.buttonVariable2.UseVisualStyleBackColor = true;
            this.buttonVariable2.Click += new System.EventHandler(this.buttonVariable2_Click);
            // 
            // buttonVariable1
            // 
            resources.ApplyResources(this.buttonVariable1, "buttonVariable1");
            this.buttonVariable1.Name = "buttonVariable1";
            this.actionhelpProvider.SetShowHelp(this.buttonVariable1, ((bool)(resources.GetObject("buttonVariable1.ShowHelp"))));
            this.actiontoolTip.SetToolTip(this.buttonVariable1, resources.GetString("buttonVariable1.ToolTip"));
            this.buttonVariable1.UseVisualStyleBackColor = true;
            this.buttonVariable1.Click += new System.EventHandler(this.buttonVariable1_Click);
            // 
            // linkVariable2
            // 
            this.linkVariable2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkVariable2.ForeColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.linkVariable2, "linkVariable2");
            this.linkVariable2.Name = "linkVariable2";
            this.actionhelpProvider.SetShowHelp(this.linkVariable2, ((bool)(resources.GetObject("linkVariable2.ShowHelp"))));
            this.actiontoolTip.SetToolTip(this.linkVariable2, resources.GetString("linkVariable2.ToolTip"));
            this.linkVariable2.Click += new System.EventHandler(this.linkVariable2_Click);
            // 
            // linkVariable1
            // 
            this.linkVariable1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkVariable1.ForeColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.linkVariable1, "linkVariable1");
            this.linkVariable1.Name = "linkVariable1";
            this.actionhelpProvider.SetShowHelp(this.linkVariable1, ((bool)(resources.GetObject("linkVariable1.ShowHelp"))));
            this.actiontoolTip.SetToolTip(this.linkVariable1, resources.GetString("linkVariable1.ToolTip"));
            this.linkVariable1.Click += new System.EventHandler(this.linkVariable1_Click);
            // 
            // labelVariable1
            // 
            resources.ApplyResources(this.labelVariable1, "labelVariable1");
            this.labelVariable1.Name = "labelVariable1";
            // 
            // textVariable1
            // 
            resources.ApplyResources(this.textVariable1, "textVariable1");
            this.textVariable1.Name = "textVariable1";
            this.textVariable1.ReadOnly = true;
            this.textVariable1.Click += new System.EventHandler(this.textVariable1_Click);
            this.textVariable1.MouseHover += new System.EventHandler(this.textVariable1_MouseHover);
            // 
            // textVariable2
            // 
            resources.ApplyResources(this.textVariable2, "textVariable2");
            this.textVariable2.Name = "textVariable2";
            this.textVariable2.ReadOnly = true;
            this.textVariable2.Click += new System.EventHandler(this.textVariable2_Click);
            this.textVariable2.MouseHover += new System.EventHandler(this.textVariable2_MouseHover);
            // 
            // BiDirectionalActionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonVariable2);
            this.Controls.Add(this.buttonVariable1);
            this.Controls.Add(this.linkVariable2);
            this.Controls.Add(this.linkVariable1);
            this.Controls.Add(this.labelVariable2);
            this.Controls.Add(this.textVariable2);
            this.Controls.Add(this.textVariable1);
            this.Controls.Add(this.labelVariable1);
            this.Controls.Add(this.ActionSelectionControl);
            this.Controls.Add(this.labelAction);
            this.Controls.Add(this.DeviceSelectionControl);
            this.Controls.Add(this.labelDevice);
            this.Name = "BiDirectionalActionControl";
            ((System.ComponentModel.ISupportInitialize)(this.actionerrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelDevice;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl DeviceSelectionControl;
        private System.Windows.Forms.Label labelAction;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl ActionSelectionControl;
        private System.Windows.Forms.ErrorProvider actionerrorProvider;
        private System.Windows.Forms.HelpProvider actionhelpProvider;
        private System.Windows.Forms.ToolTip actiontoolTip;
        private System.Windows.Forms.TextBox textVariable2;
        private System.Windows.Forms.TextBox textVariable1;
        private System.Windows.Forms.Label labelVariable1;
        private System.Windows.Forms.Label labelVariable2;
        private System.Windows.Forms.Button buttonVariable2;
        private System.Windows.Forms.Button buttonVariable1;
        private System.Windows.Forms.LinkLabel linkVariable2;
        private System.Windows.Forms.LinkLabel linkVariable1;
    }
}
