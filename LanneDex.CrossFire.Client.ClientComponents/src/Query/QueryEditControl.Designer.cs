using System.Diagnostics;

namespace LanneDex.CrossFire.Client.ClientComponents.Query
{
    public partial class QueryEditControl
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
            XFTrace(TraceLevel.Verbose, "In QueryEditControl Dispose");
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryEditControl));
            this.QueryErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.QueryHelpProvider = new System.Windows.Forms.HelpProvider();
            this.Advanced = new System.Windows.Forms.TabPage();
            this.groupBox3 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButtonUseCustomTimeout = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonUseDefaultTimeout = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.textBoxQueryTimeout = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.QueryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.controlQueryCriteria = new QueryControl();
            this.panelType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Panel();
            this.checkBoxAllowEditAtRuntime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.comboBoxSubType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.labelSubType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.selectionQueryType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.QueryToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxApplyCriteriaToChildTables = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.QueryErrorProvider)).BeginInit();
            this.Advanced.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QueryBindingSource)).BeginInit();
            this.GeneralPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelType.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // QueryErrorProvider
            // 
            this.QueryErrorProvider.ContainerControl = this;
            // 
            // Advanced
            // 
            this.Advanced.Controls.Add(this.checkBoxApplyCriteriaToChildTables);
            this.Advanced.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.Advanced, "Advanced");
            this.Advanced.Name = "Advanced";
            this.QueryHelpProvider.SetShowHelp(this.Advanced, ((bool)(resources.GetObject("Advanced.ShowHelp"))));
            this.Advanced.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.radioButtonUseCustomTimeout);
            this.groupBox3.Controls.Add(this.radioButtonUseDefaultTimeout);
            this.groupBox3.Controls.Add(this.textBoxQueryTimeout);
            this.groupBox3.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.QueryHelpProvider.SetShowHelp(this.groupBox3, ((bool)(resources.GetObject("groupBox3.ShowHelp"))));
            this.groupBox3.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.QueryHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            this.QueryToolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // radioButtonUseCustomTimeout
            // 
            resources.ApplyResources(this.radioButtonUseCustomTimeout, "radioButtonUseCustomTimeout");
            this.radioButtonUseCustomTimeout.Name = "radioButtonUseCustomTimeout";
            this.QueryHelpProvider.SetShowHelp(this.radioButtonUseCustomTimeout, ((bool)(resources.GetObject("radioButtonUseCustomTimeout.ShowHelp"))));
            this.radioButtonUseCustomTimeout.TabStop = true;
            this.QueryToolTip.SetToolTip(this.radioButtonUseCustomTimeout, resources.GetString("radioButtonUseCustomTimeout.ToolTip"));
            this.radioButtonUseCustomTimeout.UseVisualStyleBackColor = true;
            this.radioButtonUseCustomTimeout.CheckedChanged += new System.EventHandler(this.radioButtonUseDefaultTimeout_CheckedChanged);
            // 
            // radioButtonUseDefaultTimeout
            // 
            resources.ApplyResources(this.radioButtonUseDefaultTimeout, "radioButtonUseDefaultTimeout");
            this.radioButtonUseDefaultTimeout.Name = "radioButtonUseDefaultTimeout";
            this.QueryHelpProvider.SetShowHelp(this.radioButtonUseDefaultTimeout, ((bool)(resources.GetObject("radioButtonUseDefaultTimeout.ShowHelp"))));
            this.radioButtonUseDefaultTimeout.TabStop = true;
            this.QueryToolTip.SetToolTip(this.radioButtonUseDefaultTimeout, resources.GetString("radioButtonUseDefaultTimeout.ToolTip"));
            this.radioButtonUseDefaultTimeout.UseVisualStyleBackColor = true;
            this.radioButtonUseDefaultTimeout.CheckedChanged += new System.EventHandler(this.radioButtonUseDefaultTimeout_CheckedChanged);
            // 
            // textBoxQueryTimeout
            // 
            this.textBoxQueryTimeout.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.QueryBindingSource, "QueryTimeout", true));
            resources.ApplyResources(this.textBoxQueryTimeout, "textBoxQueryTimeout");
            this.textBoxQueryTimeout.Name = "textBoxQueryTimeout";
            this.QueryHelpProvider.SetShowHelp(this.textBoxQueryTimeout, ((bool)(resources.GetObject("textBoxQueryTimeout.ShowHelp"))));
            this.textBoxQueryTimeout.TextChanged += new System.EventHandler(this.textBoxQueryTimeout_TextChanged);
            // 
            // QueryBindingSource
            // 
            this.QueryBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.Query);
            // 
            // GeneralPage
            // 
            this.GeneralPage.Controls.Add(this.groupBox1);
            this.GeneralPage.Controls.Add(this.panelType);
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Name = "GeneralPage";
            this.QueryHelpProvider.SetShowHelp(this.GeneralPage, ((bool)(resources.GetObject("GeneralPage.ShowHelp"))));
            this.GeneralPage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.controlQueryCriteria);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ExtValue = ((long)(0));
            this.groupBox1.Name = "groupBox1";
            this.QueryHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // controlQueryCriteria
            // 
            resources.ApplyResources(this.controlQueryCriteria, "controlQueryCriteria");
            this.controlQueryCriteria.BackColor = System.Drawing.Color.Transparent;
            this.controlQueryCriteria.Mode = QueryControl.EditingMode.PersistentQuery;
            this.controlQueryCriteria.Name = "controlQueryCriteria";
            this.QueryHelpProvider.SetShowHelp(this.controlQueryCriteria, ((bool)(resources.GetObject("controlQueryCriteria.ShowHelp"))));
            // 
            // panelType
            // 
            this.panelType.ControlChanged = false;
            this.panelType.Controls.Add(this.checkBoxAllowEditAtRuntime);
            this.panelType.Controls.Add(this.comboBoxSubType);
            this.panelType.Controls.Add(this.labelSubType);
            this.panelType.Controls.Add(this.label1);
            this.panelType.Controls.Add(this.selectionQueryType);
            this.panelType.DataObject = null;
            resources.ApplyResources(this.panelType, "panelType");
            this.panelType.EnableCancel = false;
            this.panelType.ExtValue = ((long)(0));
            this.panelType.FormErrorProvider = null;
            this.panelType.FormHelpProvider = null;
            this.panelType.FormToolTip = null;
            this.panelType.Name = "panelType";
            this.QueryHelpProvider.SetShowHelp(this.panelType, ((bool)(resources.GetObject("panelType.ShowHelp"))));
            // 
            // checkBoxAllowEditAtRuntime
            // 
            this.checkBoxAllowEditAtRuntime.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.QueryBindingSource, "AllowEditAtRuntime", true));
            resources.ApplyResources(this.checkBoxAllowEditAtRuntime, "checkBoxAllowEditAtRuntime");
            this.checkBoxAllowEditAtRuntime.Name = "checkBoxAllowEditAtRuntime";
            this.QueryHelpProvider.SetShowHelp(this.checkBoxAllowEditAtRuntime, ((bool)(resources.GetObject("checkBoxAllowEditAtRuntime.ShowHelp"))));
            this.checkBoxAllowEditAtRuntime.UseVisualStyleBackColor = true;
            // 
            // comboBoxSubType
            // 
            this.comboBoxSubType.AutoSetDropDownWidth = true;
            this.comboBoxSubType.DeferLoadofEnumeratedTypes = false;
            this.comboBoxSubType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxSubType, "comboBoxSubType");
            this.comboBoxSubType.FormattingEnabled = true;
            this.comboBoxSubType.Name = "comboBoxSubType";
            this.comboBoxSubType.ProgressiveType = false;
            this.QueryHelpProvider.SetShowHelp(this.comboBoxSubType, ((bool)(resources.GetObject("comboBoxSubType.ShowHelp"))));
            this.QueryToolTip.SetToolTip(this.comboBoxSubType, resources.GetString("comboBoxSubType.ToolTip"));
            this.comboBoxSubType.SelectedIndexChanged += new System.EventHandler(this.comboBoxSubType_SelectedIndexChanged);
            // 
            // labelSubType
            // 
            resources.ApplyResources(this.labelSubType, "labelSubType");
            this.labelSubType.Name = "labelSubType";
            this.QueryHelpProvider.SetShowHelp(this.labelSubType, ((bool)(resources.GetObject("labelSubType.ShowHelp"))));
            this.QueryToolTip.SetToolTip(this.labelSubType, resources.GetString("labelSubType.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.QueryHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            this.QueryToolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // selectionQueryType
            // 
            this.selectionQueryType.ClientComp = null;
            this.selectionQueryType.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.ObjectTypeSelection;
            this.selectionQueryType.DisableNewOption = false;
            this.selectionQueryType.EnableGroupToolbar = true;
            this.selectionQueryType.GlobalOnlyOverride = false;
            this.selectionQueryType.GroupsEnabled = false;
            this.selectionQueryType.GroupWhereClause = null;
            this.selectionQueryType.Info = null;
            resources.ApplyResources(this.selectionQueryType, "selectionQueryType");
            this.selectionQueryType.Name = "selectionQueryType";
            this.selectionQueryType.ObjectCountThreshold = 2500;
            this.selectionQueryType.ObjectsEnabled = true;
            this.selectionQueryType.ReadOnly = false;
            this.selectionQueryType.SelectionColumns = null;
            this.QueryHelpProvider.SetShowHelp(this.selectionQueryType, ((bool)(resources.GetObject("selectionQueryType.ShowHelp"))));
            this.selectionQueryType.StaticDisplayList = null;
            this.QueryToolTip.SetToolTip(this.selectionQueryType, resources.GetString("selectionQueryType.ToolTip"));
            this.selectionQueryType.ValidPropertyList = new string[0];
            this.selectionQueryType.AcceptHandler += new System.EventHandler(this.selectionQueryType_AcceptHandler);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.GeneralPage);
            this.tabControl.Controls.Add(this.Advanced);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.QueryHelpProvider.SetShowHelp(this.tabControl, ((bool)(resources.GetObject("tabControl.ShowHelp"))));
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // checkBoxApplyCriteriaToChildTables
            // 
            this.checkBoxApplyCriteriaToChildTables.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.QueryBindingSource, "ApplyCriteriaToChildTables", true));
            resources.ApplyResources(this.checkBoxApplyCriteriaToChildTables, "checkBoxApplyCriteriaToChildTables");
            this.checkBoxApplyCriteriaToChildTables.Name = "checkBoxApplyCriteriaToChildTables";
            this.QueryHelpProvider.SetShowHelp(this.checkBoxApplyCriteriaToChildTables, ((bool)(resources.GetObject("checkBoxApplyCriteriaToChildTables.ShowHelp"))));
            this.checkBoxApplyCriteriaToChildTables.UseVisualStyleBackColor = true;
            // 
            // QueryEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "QueryEditControl";
            this.QueryHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.QueryErrorProvider)).EndInit();
            this.Advanced.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QueryBindingSource)).EndInit();
            this.GeneralPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panelType.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider QueryErrorProvider;
        private System.Windows.Forms.HelpProvider QueryHelpProvider;
        private System.Windows.Forms.ToolTip QueryToolTip;
        private System.Windows.Forms.BindingSource QueryBindingSource;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage GeneralPage;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBox1;
        private QueryControl controlQueryCriteria;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Panel panelType;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxAllowEditAtRuntime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxSubType;
        private System.Windows.Forms.Label labelSubType;
        private System.Windows.Forms.Label label1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionQueryType;
        private System.Windows.Forms.TabPage Advanced;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBox3;
        private System.Windows.Forms.Label label2;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonUseCustomTimeout;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonUseDefaultTimeout;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxQueryTimeout;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxApplyCriteriaToChildTables;
    }
}
