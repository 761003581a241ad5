#pragma warning disable 1591

namespace LanneDex.NextGen.Client.ClientComponents.CheckInSite
{
	partial class CheckInSiteEditControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckInSiteEditControl));
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tabControlCheckInSite = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.groupBoxGeneral = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.groupBoxDataCollectionOptions = new System.Windows.Forms.GroupBox();
			this.checkBoxAcceptUnregisteredVisitors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.checkInSiteBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.objectSelectionControlDocument = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectSelectionControl();
			this.labelDocument = new System.Windows.Forms.Label();
			this.checkBoxTakePortrait = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.checkBoxAllowSelfCheckInAtKiosk = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.groupBoxLoginOptions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.checkBoxIdentifyByEmail = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.checkBoxIdentifyByName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.groupBoxVisitSites = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.dataGridViewVisitSites = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
			this.VisitSiteName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.VisitSiteDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
			this.tabPageMessages = new System.Windows.Forms.TabPage();
			this.groupBoxMessages = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.checkBoxUseLanguage = new System.Windows.Forms.CheckBox();
			this.cboLanguage = new System.Windows.Forms.ComboBox();
			this.labelLanguage = new System.Windows.Forms.Label();
			this.labelRegistrationCompletedMessage = new System.Windows.Forms.Label();
			this.labelSelfCheckInCompletedMesssage = new System.Windows.Forms.Label();
			this.labelVisitNotFoundMessage = new System.Windows.Forms.Label();
			this.labelWelcomeMessage = new System.Windows.Forms.Label();
			this.textBoxRegistrationCompletedMessage = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.textBoxSelfCheckInCompletedMessage = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.textBoxVisitNotFoundMessage = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.textBoxWelcomeMessage = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tabControlCheckInSite.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.groupBoxGeneral.SuspendLayout();
			this.groupBoxDataCollectionOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkInSiteBindingSource1)).BeginInit();
			this.groupBoxLoginOptions.SuspendLayout();
			this.groupBoxVisitSites.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewVisitSites)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.tabPageMessages.SuspendLayout();
			this.groupBoxMessages.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControlCheckInSite
			// 
			this.tabControlCheckInSite.Controls.Add(this.tabPageGeneral);
			this.tabControlCheckInSite.Controls.Add(this.tabPageMessages);
			resources.ApplyResources(this.tabControlCheckInSite, "tabControlCheckInSite");
			this.tabControlCheckInSite.Name = "tabControlCheckInSite";
			this.tabControlCheckInSite.SelectedIndex = 0;
			this.helpProvider1.SetShowHelp(this.tabControlCheckInSite, ((bool)(resources.GetObject("tabControlCheckInSite.ShowHelp"))));
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.groupBoxGeneral);
			resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.helpProvider1.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// groupBoxGeneral
			// 
			this.groupBoxGeneral.Controls.Add(this.groupBoxDataCollectionOptions);
			this.groupBoxGeneral.Controls.Add(this.groupBoxLoginOptions);
			this.groupBoxGeneral.Controls.Add(this.groupBoxVisitSites);
			this.groupBoxGeneral.ExtValue = 0L;
			resources.ApplyResources(this.groupBoxGeneral, "groupBoxGeneral");
			this.groupBoxGeneral.Name = "groupBoxGeneral";
			this.helpProvider1.SetShowHelp(this.groupBoxGeneral, ((bool)(resources.GetObject("groupBoxGeneral.ShowHelp"))));
			this.groupBoxGeneral.TabStop = false;
			// 
			// groupBoxDataCollectionOptions
			// 
			this.groupBoxDataCollectionOptions.Controls.Add(this.checkBoxAcceptUnregisteredVisitors);
			this.groupBoxDataCollectionOptions.Controls.Add(this.objectSelectionControlDocument);
			this.groupBoxDataCollectionOptions.Controls.Add(this.labelDocument);
			this.groupBoxDataCollectionOptions.Controls.Add(this.checkBoxTakePortrait);
			this.groupBoxDataCollectionOptions.Controls.Add(this.checkBoxAllowSelfCheckInAtKiosk);
			resources.ApplyResources(this.groupBoxDataCollectionOptions, "groupBoxDataCollectionOptions");
			this.groupBoxDataCollectionOptions.Name = "groupBoxDataCollectionOptions";
			this.helpProvider1.SetShowHelp(this.groupBoxDataCollectionOptions, ((bool)(resources.GetObject("groupBoxDataCollectionOptions.ShowHelp"))));
			this.groupBoxDataCollectionOptions.TabStop = false;
			// 
			// checkBoxAcceptUnregisteredVisitors
			// 
			resources.ApplyResources(this.checkBoxAcceptUnregisteredVisitors, "checkBoxAcceptUnregisteredVisitors");
			this.checkBoxAcceptUnregisteredVisitors.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.checkInSiteBindingSource1, "AcceptUnregisteredVisitors", true));
			this.checkBoxAcceptUnregisteredVisitors.Name = "checkBoxAcceptUnregisteredVisitors";
			this.checkBoxAcceptUnregisteredVisitors.ReadOnlyProperty = false;
			this.helpProvider1.SetShowHelp(this.checkBoxAcceptUnregisteredVisitors, ((bool)(resources.GetObject("checkBoxAcceptUnregisteredVisitors.ShowHelp"))));
			this.toolTip1.SetToolTip(this.checkBoxAcceptUnregisteredVisitors, resources.GetString("checkBoxAcceptUnregisteredVisitors.ToolTip"));
			this.checkBoxAcceptUnregisteredVisitors.UseVisualStyleBackColor = true;
			// 
			// checkInSiteBindingSource1
			// 
			this.checkInSiteBindingSource1.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.CheckInSite);
			// 
			// objectSelectionControlDocument
			// 
			this.objectSelectionControlDocument.AllowDeselection = false;
			this.objectSelectionControlDocument.EditModeOnColumnName = null;
			this.objectSelectionControlDocument.EnableNameEditing = true;
			this.objectSelectionControlDocument.EnableNewButton = false;
			this.objectSelectionControlDocument.GroupWhereClause = null;
			this.objectSelectionControlDocument.Info = null;
			resources.ApplyResources(this.objectSelectionControlDocument, "objectSelectionControlDocument");
			this.objectSelectionControlDocument.Name = "objectSelectionControlDocument";
			this.objectSelectionControlDocument.ObjectCountThreshold = 2500;
			this.objectSelectionControlDocument.SelectedName = "";
			this.objectSelectionControlDocument.SelectedTypeName = null;
			this.helpProvider1.SetShowHelp(this.objectSelectionControlDocument, ((bool)(resources.GetObject("objectSelectionControlDocument.ShowHelp"))));
			this.toolTip1.SetToolTip(this.objectSelectionControlDocument, resources.GetString("objectSelectionControlDocument.ToolTip"));
			this.objectSelectionControlDocument.Value = "";
			this.objectSelectionControlDocument.WhereClause = null;
			// 
			// labelDocument
			// 
			resources.ApplyResources(this.labelDocument, "labelDocument");
			this.labelDocument.Name = "labelDocument";
			this.helpProvider1.SetShowHelp(this.labelDocument, ((bool)(resources.GetObject("labelDocument.ShowHelp"))));
			// 
			// checkBoxTakePortrait
			// 
			resources.ApplyResources(this.checkBoxTakePortrait, "checkBoxTakePortrait");
			this.checkBoxTakePortrait.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.checkInSiteBindingSource1, "TakePortrait", true));
			this.checkBoxTakePortrait.Name = "checkBoxTakePortrait";
			this.checkBoxTakePortrait.ReadOnlyProperty = false;
			this.helpProvider1.SetShowHelp(this.checkBoxTakePortrait, ((bool)(resources.GetObject("checkBoxTakePortrait.ShowHelp"))));
			this.toolTip1.SetToolTip(this.checkBoxTakePortrait, resources.GetString("checkBoxTakePortrait.ToolTip"));
			this.checkBoxTakePortrait.UseVisualStyleBackColor = true;
			// 
			// checkBoxAllowSelfCheckInAtKiosk
			// 
			resources.ApplyResources(this.checkBoxAllowSelfCheckInAtKiosk, "checkBoxAllowSelfCheckInAtKiosk");
			this.checkBoxAllowSelfCheckInAtKiosk.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.checkInSiteBindingSource1, "AllowSelfCheckinAtKiosk", true));
			this.checkBoxAllowSelfCheckInAtKiosk.Name = "checkBoxAllowSelfCheckInAtKiosk";
			this.checkBoxAllowSelfCheckInAtKiosk.ReadOnlyProperty = false;
			this.helpProvider1.SetShowHelp(this.checkBoxAllowSelfCheckInAtKiosk, ((bool)(resources.GetObject("checkBoxAllowSelfCheckInAtKiosk.ShowHelp"))));
			this.toolTip1.SetToolTip(this.checkBoxAllowSelfCheckInAtKiosk, resources.GetString("checkBoxAllowSelfCheckInAtKiosk.ToolTip"));
			this.checkBoxAllowSelfCheckInAtKiosk.UseVisualStyleBackColor = true;
			// 
			// groupBoxLoginOptions
			// 
			this.groupBoxLoginOptions.Controls.Add(this.checkBoxIdentifyByEmail);
			this.groupBoxLoginOptions.Controls.Add(this.checkBoxIdentifyByName);
			this.groupBoxLoginOptions.ExtValue = 0L;
			resources.ApplyResources(this.groupBoxLoginOptions, "groupBoxLoginOptions");
			this.groupBoxLoginOptions.Name = "groupBoxLoginOptions";
			this.helpProvider1.SetShowHelp(this.groupBoxLoginOptions, ((bool)(resources.GetObject("groupBoxLoginOptions.ShowHelp"))));
			this.groupBoxLoginOptions.TabStop = false;
			// 
			// checkBoxIdentifyByEmail
			// 
			resources.ApplyResources(this.checkBoxIdentifyByEmail, "checkBoxIdentifyByEmail");
			this.checkBoxIdentifyByEmail.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.checkInSiteBindingSource1, "IdentifyByEmail", true));
			this.checkBoxIdentifyByEmail.Name = "checkBoxIdentifyByEmail";
			this.checkBoxIdentifyByEmail.ReadOnlyProperty = false;
			this.helpProvider1.SetShowHelp(this.checkBoxIdentifyByEmail, ((bool)(resources.GetObject("checkBoxIdentifyByEmail.ShowHelp"))));
			this.checkBoxIdentifyByEmail.UseVisualStyleBackColor = true;
			// 
			// checkBoxIdentifyByName
			// 
			resources.ApplyResources(this.checkBoxIdentifyByName, "checkBoxIdentifyByName");
			this.checkBoxIdentifyByName.Checked = true;
			this.checkBoxIdentifyByName.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxIdentifyByName.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.checkInSiteBindingSource1, "IdentifyByName", true));
			this.checkBoxIdentifyByName.Name = "checkBoxIdentifyByName";
			this.checkBoxIdentifyByName.ReadOnlyProperty = false;
			this.helpProvider1.SetShowHelp(this.checkBoxIdentifyByName, ((bool)(resources.GetObject("checkBoxIdentifyByName.ShowHelp"))));
			this.checkBoxIdentifyByName.UseVisualStyleBackColor = true;
			// 
			// groupBoxVisitSites
			// 
			this.groupBoxVisitSites.Controls.Add(this.dataGridViewVisitSites);
			this.groupBoxVisitSites.Controls.Add(this.toolStrip1);
			this.groupBoxVisitSites.ExtValue = 0L;
			resources.ApplyResources(this.groupBoxVisitSites, "groupBoxVisitSites");
			this.groupBoxVisitSites.Name = "groupBoxVisitSites";
			this.helpProvider1.SetShowHelp(this.groupBoxVisitSites, ((bool)(resources.GetObject("groupBoxVisitSites.ShowHelp"))));
			this.groupBoxVisitSites.TabStop = false;
			// 
			// dataGridViewVisitSites
			// 
			this.dataGridViewVisitSites.AllowUserToAddRows = false;
			this.dataGridViewVisitSites.AllowUserToDeleteRows = false;
			this.dataGridViewVisitSites.AllowUserToResizeRows = false;
			this.dataGridViewVisitSites.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewVisitSites.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VisitSiteName,
            this.VisitSiteDescription});
			this.dataGridViewVisitSites.ControlChanged = true;
			resources.ApplyResources(this.dataGridViewVisitSites, "dataGridViewVisitSites");
			this.dataGridViewVisitSites.Name = "dataGridViewVisitSites";
			this.dataGridViewVisitSites.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.helpProvider1.SetShowHelp(this.dataGridViewVisitSites, ((bool)(resources.GetObject("dataGridViewVisitSites.ShowHelp"))));
			// 
			// VisitSiteName
			// 
			this.VisitSiteName.FillWeight = 50F;
			resources.ApplyResources(this.VisitSiteName, "VisitSiteName");
			this.VisitSiteName.MaxInputLength = 100;
			this.VisitSiteName.Name = "VisitSiteName";
			this.VisitSiteName.ReadOnly = true;
			// 
			// VisitSiteDescription
			// 
			this.VisitSiteDescription.FillWeight = 50F;
			resources.ApplyResources(this.VisitSiteDescription, "VisitSiteDescription");
			this.VisitSiteDescription.MaxInputLength = 500;
			this.VisitSiteDescription.Name = "VisitSiteDescription";
			this.VisitSiteDescription.ReadOnly = true;
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonRemove});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			this.helpProvider1.SetShowHelp(this.toolStrip1, ((bool)(resources.GetObject("toolStrip1.ShowHelp"))));
			// 
			// toolStripButtonAdd
			// 
			this.toolStripButtonAdd.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Add;
			resources.ApplyResources(this.toolStripButtonAdd, "toolStripButtonAdd");
			this.toolStripButtonAdd.Name = "toolStripButtonAdd";
			this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
			// 
			// toolStripButtonRemove
			// 
			this.toolStripButtonRemove.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Remove;
			resources.ApplyResources(this.toolStripButtonRemove, "toolStripButtonRemove");
			this.toolStripButtonRemove.Name = "toolStripButtonRemove";
			this.toolStripButtonRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
			// 
			// tabPageMessages
			// 
			this.tabPageMessages.Controls.Add(this.groupBoxMessages);
			resources.ApplyResources(this.tabPageMessages, "tabPageMessages");
			this.tabPageMessages.Name = "tabPageMessages";
			this.helpProvider1.SetShowHelp(this.tabPageMessages, ((bool)(resources.GetObject("tabPageMessages.ShowHelp"))));
			this.tabPageMessages.UseVisualStyleBackColor = true;
			// 
			// groupBoxMessages
			// 
			this.groupBoxMessages.Controls.Add(this.checkBoxUseLanguage);
			this.groupBoxMessages.Controls.Add(this.cboLanguage);
			this.groupBoxMessages.Controls.Add(this.labelLanguage);
			this.groupBoxMessages.Controls.Add(this.labelRegistrationCompletedMessage);
			this.groupBoxMessages.Controls.Add(this.labelSelfCheckInCompletedMesssage);
			this.groupBoxMessages.Controls.Add(this.labelVisitNotFoundMessage);
			this.groupBoxMessages.Controls.Add(this.labelWelcomeMessage);
			this.groupBoxMessages.Controls.Add(this.textBoxRegistrationCompletedMessage);
			this.groupBoxMessages.Controls.Add(this.textBoxSelfCheckInCompletedMessage);
			this.groupBoxMessages.Controls.Add(this.textBoxVisitNotFoundMessage);
			this.groupBoxMessages.Controls.Add(this.textBoxWelcomeMessage);
			this.groupBoxMessages.ExtValue = 0L;
			resources.ApplyResources(this.groupBoxMessages, "groupBoxMessages");
			this.groupBoxMessages.Name = "groupBoxMessages";
			this.helpProvider1.SetShowHelp(this.groupBoxMessages, ((bool)(resources.GetObject("groupBoxMessages.ShowHelp"))));
			this.groupBoxMessages.TabStop = false;
			// 
			// checkBoxUseLanguage
			// 
			resources.ApplyResources(this.checkBoxUseLanguage, "checkBoxUseLanguage");
			this.checkBoxUseLanguage.Name = "checkBoxUseLanguage";
			this.checkBoxUseLanguage.UseVisualStyleBackColor = true;
			this.checkBoxUseLanguage.CheckedChanged += new System.EventHandler(this.checkBoxUseLanguage_CheckedChanged);
			// 
			// cboLanguage
			// 
			resources.ApplyResources(this.cboLanguage, "cboLanguage");
			this.cboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLanguage.FormattingEnabled = true;
			this.cboLanguage.Name = "cboLanguage";
			this.helpProvider1.SetShowHelp(this.cboLanguage, ((bool)(resources.GetObject("cboLanguage.ShowHelp"))));
			// 
			// labelLanguage
			// 
			resources.ApplyResources(this.labelLanguage, "labelLanguage");
			this.labelLanguage.Name = "labelLanguage";
			this.helpProvider1.SetShowHelp(this.labelLanguage, ((bool)(resources.GetObject("labelLanguage.ShowHelp"))));
			// 
			// labelRegistrationCompletedMessage
			// 
			resources.ApplyResources(this.labelRegistrationCompletedMessage, "labelRegistrationCompletedMessage");
			this.labelRegistrationCompletedMessage.Name = "labelRegistrationCompletedMessage";
			this.helpProvider1.SetShowHelp(this.labelRegistrationCompletedMessage, ((bool)(resources.GetObject("labelRegistrationCompletedMessage.ShowHelp"))));
			// 
			// labelSelfCheckInCompletedMesssage
			// 
			resources.ApplyResources(this.labelSelfCheckInCompletedMesssage, "labelSelfCheckInCompletedMesssage");
			this.labelSelfCheckInCompletedMesssage.Name = "labelSelfCheckInCompletedMesssage";
			this.helpProvider1.SetShowHelp(this.labelSelfCheckInCompletedMesssage, ((bool)(resources.GetObject("labelSelfCheckInCompletedMesssage.ShowHelp"))));
			// 
			// labelVisitNotFoundMessage
			// 
			resources.ApplyResources(this.labelVisitNotFoundMessage, "labelVisitNotFoundMessage");
			this.labelVisitNotFoundMessage.Name = "labelVisitNotFoundMessage";
			this.helpProvider1.SetShowHelp(this.labelVisitNotFoundMessage, ((bool)(resources.GetObject("labelVisitNotFoundMessage.ShowHelp"))));
			// 
			// labelWelcomeMessage
			// 
			resources.ApplyResources(this.labelWelcomeMessage, "labelWelcomeMessage");
			this.labelWelcomeMessage.Name = "labelWelcomeMessage";
			this.helpProvider1.SetShowHelp(this.labelWelcomeMessage, ((bool)(resources.GetObject("labelWelcomeMessage.ShowHelp"))));
			// 
			// textBoxRegistrationCompletedMessage
			// 
			resources.ApplyResources(this.textBoxRegistrationCompletedMessage, "textBoxRegistrationCompletedMessage");
			this.textBoxRegistrationCompletedMessage.Name = "textBoxRegistrationCompletedMessage";
			this.helpProvider1.SetShowHelp(this.textBoxRegistrationCompletedMessage, ((bool)(resources.GetObject("textBoxRegistrationCompletedMessage.ShowHelp"))));
			// 
			// textBoxSelfCheckInCompletedMessage
			// 
			resources.ApplyResources(this.textBoxSelfCheckInCompletedMessage, "textBoxSelfCheckInCompletedMessage");
			this.textBoxSelfCheckInCompletedMessage.Name = "textBoxSelfCheckInCompletedMessage";
			this.helpProvider1.SetShowHelp(this.textBoxSelfCheckInCompletedMessage, ((bool)(resources.GetObject("textBoxSelfCheckInCompletedMessage.ShowHelp"))));
			// 
			// textBoxVisitNotFoundMessage
			// 
			resources.ApplyResources(this.textBoxVisitNotFoundMessage, "textBoxVisitNotFoundMessage");
			this.textBoxVisitNotFoundMessage.Name = "textBoxVisitNotFoundMessage";
			this.helpProvider1.SetShowHelp(this.textBoxVisitNotFoundMessage, ((bool)(resources.GetObject("textBoxVisitNotFoundMessage.ShowHelp"))));
			// 
			// textBoxWelcomeMessage
			// 
			resources.ApplyResources(this.textBoxWelcomeMessage, "textBoxWelcomeMessage");
			this.textBoxWelcomeMessage.Name = "textBoxWelcomeMessage";
			this.helpProvider1.SetShowHelp(this.textBoxWelcomeMessage, ((bool)(resources.GetObject("textBoxWelcomeMessage.ShowHelp"))));
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// CheckInSiteEditControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControlCheckInSite);
			this.Name = "CheckInSiteEditControl";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.tabControlCheckInSite.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.groupBoxGeneral.ResumeLayout(false);
			this.groupBoxDataCollectionOptions.ResumeLayout(false);
			this.groupBoxDataCollectionOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkInSiteBindingSource1)).EndInit();
			this.groupBoxLoginOptions.ResumeLayout(false);
			this.groupBoxLoginOptions.PerformLayout();
			this.groupBoxVisitSites.ResumeLayout(false);
			this.groupBoxVisitSites.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewVisitSites)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tabPageMessages.ResumeLayout(false);
			this.groupBoxMessages.ResumeLayout(false);
			this.groupBoxMessages.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);

		}

#endregion

		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.TabControl tabControlCheckInSite;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.TabPage tabPageMessages;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGeneral;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxLoginOptions;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxIdentifyByEmail;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxIdentifyByName;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxVisitSites;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewVisitSites;
		private System.Windows.Forms.DataGridViewTextBoxColumn VisitSiteName;
		private System.Windows.Forms.DataGridViewTextBoxColumn VisitSiteDescription;
		private System.Windows.Forms.GroupBox groupBoxDataCollectionOptions;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxAcceptUnregisteredVisitors;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectSelectionControl objectSelectionControlDocument;
		private System.Windows.Forms.Label labelDocument;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxTakePortrait;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxAllowSelfCheckInAtKiosk;
		private System.Windows.Forms.BindingSource checkInSiteBindingSource1;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxMessages;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxRegistrationCompletedMessage;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxSelfCheckInCompletedMessage;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxVisitNotFoundMessage;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxWelcomeMessage;
		private System.Windows.Forms.Label labelRegistrationCompletedMessage;
		private System.Windows.Forms.Label labelSelfCheckInCompletedMesssage;
		private System.Windows.Forms.Label labelVisitNotFoundMessage;
		private System.Windows.Forms.Label labelWelcomeMessage;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.ComboBox cboLanguage;
		private System.Windows.Forms.Label labelLanguage;
		private System.Windows.Forms.CheckBox checkBoxUseLanguage;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
		private System.Windows.Forms.ToolStripButton toolStripButtonRemove;
	}
}

#pragma warning restore 1591
