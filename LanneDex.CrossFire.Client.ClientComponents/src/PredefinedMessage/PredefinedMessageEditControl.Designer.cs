namespace LanneDex.CrossFire.Client.ClientComponents.PredefinedMessage
{
    public partial class PredefinedMessageEditControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider PredefinedMessageHelpProvider;
        private System.Windows.Forms.ErrorProvider PredefinedMessageErrorProvider;
        private System.Windows.Forms.ToolTip PredefinedMessageToolTip;
        private System.Windows.Forms.BindingSource PredefinedMessageBindingSource;
        private System.Windows.Forms.TabControl TabControl;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RichTextBox richTextBoxMessageText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource predefinedMessageBindingSource1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelCustLabel;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxCustomLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage tabPageGroup;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PredefinedMessageEditControl));
            this.PredefinedMessageHelpProvider = new System.Windows.Forms.HelpProvider();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelCustLabel = new System.Windows.Forms.Label();
            this.textBoxCustomLabel = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.PredefinedMessageErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.PredefinedMessageToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.PredefinedMessageBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.TabControl = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.richTextBoxMessageText = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPageGroup = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.predefinedMessageBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PredefinedMessageErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PredefinedMessageBindingSource)).BeginInit();
            this.TabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.predefinedMessageBindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxLanguage
            // 
            resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.PredefinedMessageHelpProvider.SetShowHelp(this.comboBoxLanguage, ((bool)(resources.GetObject("comboBoxLanguage.ShowHelp"))));
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // labelCustLabel
            // 
            resources.ApplyResources(this.labelCustLabel, "labelCustLabel");
            this.labelCustLabel.Name = "labelCustLabel";
            this.PredefinedMessageHelpProvider.SetShowHelp(this.labelCustLabel, ((bool)(resources.GetObject("labelCustLabel.ShowHelp"))));
            // 
            // textBoxCustomLabel
            // 
            resources.ApplyResources(this.textBoxCustomLabel, "textBoxCustomLabel");
            this.textBoxCustomLabel.Name = "textBoxCustomLabel";
            this.PredefinedMessageHelpProvider.SetShowHelp(this.textBoxCustomLabel, ((bool)(resources.GetObject("textBoxCustomLabel.ShowHelp"))));
            this.textBoxCustomLabel.Leave += new System.EventHandler(this.textBoxCustomLabel_Leave);
            // 
            // PredefinedMessageErrorProvider
            // 
            this.PredefinedMessageErrorProvider.ContainerControl = this;
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.tabPageGeneral);
            this.TabControl.Controls.Add(this.tabPageGroup);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.richTextBoxMessageText);
            this.tabPageGeneral.Controls.Add(this.label1);
            this.tabPageGeneral.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // richTextBoxMessageText
            // 
            resources.ApplyResources(this.richTextBoxMessageText, "richTextBoxMessageText");
            this.richTextBoxMessageText.Name = "richTextBoxMessageText";
            this.richTextBoxMessageText.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBoxMessageText_LinkClicked);
            this.richTextBoxMessageText.TextChanged += new System.EventHandler(this.richTextBoxMessageText_TextChanged);
            this.richTextBoxMessageText.Leave += new System.EventHandler(this.richTextBoxMessageText_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelCustLabel);
            this.groupBox1.Controls.Add(this.textBoxCustomLabel);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBoxLanguage);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tabPageGroup
            // 
            this.tabPageGroup.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.tabPageGroup, "tabPageGroup");
            this.tabPageGroup.Name = "tabPageGroup";
            this.tabPageGroup.UseVisualStyleBackColor = true;
            this.tabPageGroup.Enter += new System.EventHandler(this.tabPageGroup_Enter);
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.groupBoxGroups.TabStop = false;
            // 
            // predefinedMessageBindingSource1
            // 
            this.predefinedMessageBindingSource1.DataSource = typeof(LanneDex.CrossFire.Common.Objects.PredefinedMessage);
            // 
            // PredefinedMessageEditControl
            // 
            this.Controls.Add(this.TabControl);
            this.Name = "PredefinedMessageEditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.PredefinedMessageErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PredefinedMessageBindingSource)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.predefinedMessageBindingSource1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
