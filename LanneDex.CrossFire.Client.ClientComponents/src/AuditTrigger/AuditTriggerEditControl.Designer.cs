namespace LanneDex.CrossFire.Client.ClientComponents.AuditTrigger
{
    partial class AuditTriggerEditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditTriggerEditControl));
            this.formErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.formHelpProvider = new System.Windows.Forms.HelpProvider();
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.editorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabControl = new System.Windows.Forms.TabControl();
            this.formToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxAdvanced = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.panelType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dropDownMinActivationsInterval = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.selectionTimeZone = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selectionSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selectionTargetEvent = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dropDownEvaluationOrder = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.labelPriority = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.controlAuditQuery = new LanneDex.CrossFire.Client.ClientComponents.AuditTrigger.AuditTriggerQueryControl();
            this.controlQueryCriteria = new LanneDex.CrossFire.Client.ClientComponents.Query.QueryControl();
            ((System.ComponentModel.ISupportInitialize)(this.formErrorProvider)).BeginInit();
            this.GeneralPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editorBindingSource)).BeginInit();
            this.tabControl.SuspendLayout();
            this.groupBoxAdvanced.SuspendLayout();
            this.panelType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownMinActivationsInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownEvaluationOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // formErrorProvider
            // 
            this.formErrorProvider.ContainerControl = this;
            // 
            // GeneralPage
            // 
            this.GeneralPage.Controls.Add(this.groupBoxAdvanced);
            this.GeneralPage.Controls.Add(this.panelType);
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Name = "GeneralPage";
            this.formHelpProvider.SetShowHelp(this.GeneralPage, ((bool)(resources.GetObject("GeneralPage.ShowHelp"))));
            this.GeneralPage.UseVisualStyleBackColor = true;
            // 
            // editorBindingSource
            // 
            this.editorBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.AuditTrigger);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.GeneralPage);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.formHelpProvider.SetShowHelp(this.tabControl, ((bool)(resources.GetObject("tabControl.ShowHelp"))));
            this.tabControl.TabStop = false;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // groupBoxAdvanced
            // 
            this.groupBoxAdvanced.Controls.Add(this.controlAuditQuery);
            this.groupBoxAdvanced.Controls.Add(this.controlQueryCriteria);
            resources.ApplyResources(this.groupBoxAdvanced, "groupBoxAdvanced");
            this.groupBoxAdvanced.ExtValue = ((long)(0));
            this.groupBoxAdvanced.Name = "groupBoxAdvanced";
            this.formHelpProvider.SetShowHelp(this.groupBoxAdvanced, ((bool)(resources.GetObject("groupBoxAdvanced.ShowHelp"))));
            this.groupBoxAdvanced.TabStop = false;
            // 
            // panelType
            // 
            this.panelType.ControlChanged = false;
            this.panelType.Controls.Add(this.label11);
            this.panelType.Controls.Add(this.label10);
            this.panelType.Controls.Add(this.dropDownMinActivationsInterval);
            this.panelType.Controls.Add(this.selectionTimeZone);
            this.panelType.Controls.Add(this.selectionSchedule);
            this.panelType.Controls.Add(this.selectionTargetEvent);
            this.panelType.Controls.Add(this.label3);
            this.panelType.Controls.Add(this.label2);
            this.panelType.Controls.Add(this.dropDownEvaluationOrder);
            this.panelType.Controls.Add(this.labelPriority);
            this.panelType.Controls.Add(this.label1);
            this.panelType.DataObject = null;
            resources.ApplyResources(this.panelType, "panelType");
            this.panelType.EnableCancel = false;
            this.panelType.ExtValue = ((long)(0));
            this.panelType.FormErrorProvider = null;
            this.panelType.FormHelpProvider = null;
            this.panelType.FormToolTip = null;
            this.panelType.Name = "panelType";
            this.formHelpProvider.SetShowHelp(this.panelType, ((bool)(resources.GetObject("panelType.ShowHelp"))));
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.formHelpProvider.SetShowHelp(this.label11, ((bool)(resources.GetObject("label11.ShowHelp"))));
            this.label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.formHelpProvider.SetShowHelp(this.label10, ((bool)(resources.GetObject("label10.ShowHelp"))));
            // 
            // dropDownMinActivationsInterval
            // 
            this.dropDownMinActivationsInterval.ControlChanged = true;
            this.dropDownMinActivationsInterval.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.editorBindingSource, "MinActivationsInterval", true));
            resources.ApplyResources(this.dropDownMinActivationsInterval, "dropDownMinActivationsInterval");
            this.dropDownMinActivationsInterval.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.dropDownMinActivationsInterval.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dropDownMinActivationsInterval.Name = "dropDownMinActivationsInterval";
            this.formHelpProvider.SetShowHelp(this.dropDownMinActivationsInterval, ((bool)(resources.GetObject("dropDownMinActivationsInterval.ShowHelp"))));
            this.formToolTip.SetToolTip(this.dropDownMinActivationsInterval, resources.GetString("dropDownMinActivationsInterval.ToolTip"));
            // 
            // selectionTimeZone
            // 
            this.selectionTimeZone.ClientComp = null;
            this.selectionTimeZone.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.editorBindingSource, "TimeZoneKey", true));
            this.selectionTimeZone.GlobalOnlyOverride = false;
            resources.ApplyResources(this.selectionTimeZone, "selectionTimeZone");
            this.selectionTimeZone.Name = "selectionTimeZone";
            this.selectionTimeZone.ReadOnly = false;
            this.selectionTimeZone.SelectionColumns = null;
            this.selectionTimeZone.EnableGroupButton = false;
            this.formHelpProvider.SetShowHelp(this.selectionTimeZone, ((bool)(resources.GetObject("selectionTimeZone.ShowHelp"))));
            this.selectionTimeZone.ValidPropertyList = new string[0];
            // 
            // selectionSchedule
            // 
            this.selectionSchedule.ClientComp = null;
            this.selectionSchedule.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.editorBindingSource, "ScheduleKey", true));
            this.selectionSchedule.GlobalOnlyOverride = false;
            resources.ApplyResources(this.selectionSchedule, "selectionSchedule");
            this.selectionSchedule.Name = "selectionSchedule";
            this.selectionSchedule.ReadOnly = false;
            this.selectionSchedule.EnableGroupButton = false;
            this.selectionSchedule.SelectionColumns = null;
            this.formHelpProvider.SetShowHelp(this.selectionSchedule, ((bool)(resources.GetObject("selectionSchedule.ShowHelp"))));
            this.selectionSchedule.ValidPropertyList = new string[0];
            // 
            // selectionTargetEvent
            // 
            this.selectionTargetEvent.ClientComp = null;
            this.selectionTargetEvent.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.editorBindingSource, "EventKey", true));
            this.selectionTargetEvent.GlobalOnlyOverride = false;
            this.selectionTargetEvent.EnableGroupButton = false;
            resources.ApplyResources(this.selectionTargetEvent, "selectionTargetEvent");
            this.selectionTargetEvent.Name = "selectionTargetEvent";
            this.selectionTargetEvent.ReadOnly = false;
            this.selectionTargetEvent.SelectionColumns = null;
            this.formHelpProvider.SetShowHelp(this.selectionTargetEvent, ((bool)(resources.GetObject("selectionTargetEvent.ShowHelp"))));
            this.selectionTargetEvent.ValidPropertyList = new string[0];
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.formHelpProvider.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            this.formToolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.formHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            this.formToolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // dropDownEvaluationOrder
            // 
            this.dropDownEvaluationOrder.ControlChanged = true;
            this.dropDownEvaluationOrder.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.editorBindingSource, "EvaluationOrder", true));
            resources.ApplyResources(this.dropDownEvaluationOrder, "dropDownEvaluationOrder");
            this.dropDownEvaluationOrder.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.dropDownEvaluationOrder.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dropDownEvaluationOrder.Name = "dropDownEvaluationOrder";
            this.formHelpProvider.SetShowHelp(this.dropDownEvaluationOrder, ((bool)(resources.GetObject("dropDownEvaluationOrder.ShowHelp"))));
            this.formToolTip.SetToolTip(this.dropDownEvaluationOrder, resources.GetString("dropDownEvaluationOrder.ToolTip"));
            // 
            // labelPriority
            // 
            resources.ApplyResources(this.labelPriority, "labelPriority");
            this.labelPriority.Name = "labelPriority";
            this.formHelpProvider.SetShowHelp(this.labelPriority, ((bool)(resources.GetObject("labelPriority.ShowHelp"))));
            this.formToolTip.SetToolTip(this.labelPriority, resources.GetString("labelPriority.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.formHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            this.formToolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // controlAuditQuery
            // 
            resources.ApplyResources(this.controlAuditQuery, "controlAuditQuery");
            this.controlAuditQuery.Name = "controlAuditQuery";
            this.formHelpProvider.SetShowHelp(this.controlAuditQuery, ((bool)(resources.GetObject("controlAuditQuery.ShowHelp"))));
            // 
            // controlQueryCriteria
            // 
            resources.ApplyResources(this.controlQueryCriteria, "controlQueryCriteria");
            this.controlQueryCriteria.BackColor = System.Drawing.Color.Transparent;
            this.controlQueryCriteria.Mode = LanneDex.CrossFire.Client.ClientComponents.Query.QueryControl.EditingMode.InstantQuery;
            this.controlQueryCriteria.Name = "controlQueryCriteria";
            this.formHelpProvider.SetShowHelp(this.controlQueryCriteria, ((bool)(resources.GetObject("controlQueryCriteria.ShowHelp"))));
            // 
            // AuditTriggerEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "AuditTriggerEditControl";
            this.formHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.formErrorProvider)).EndInit();
            this.GeneralPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editorBindingSource)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.groupBoxAdvanced.ResumeLayout(false);
            this.panelType.ResumeLayout(false);
            this.panelType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownMinActivationsInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownEvaluationOrder)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider formErrorProvider;
        private System.Windows.Forms.HelpProvider formHelpProvider;
        private System.Windows.Forms.ToolTip formToolTip;
        private System.Windows.Forms.BindingSource editorBindingSource;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage GeneralPage;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxAdvanced;
        private LanneDex.CrossFire.Client.ClientComponents.Query.QueryControl controlQueryCriteria;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Panel panelType;
        private System.Windows.Forms.Label label1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown dropDownEvaluationOrder;
        private System.Windows.Forms.Label labelPriority;
        private LanneDex.CrossFire.Client.ClientComponents.AuditTrigger.AuditTriggerQueryControl controlAuditQuery;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionTargetEvent;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionTimeZone;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionSchedule;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown dropDownMinActivationsInterval;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
    }
}
