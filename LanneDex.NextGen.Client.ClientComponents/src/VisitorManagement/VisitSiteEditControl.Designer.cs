namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
    partial class VisitSiteEditControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisitSiteEditControl));
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.selectionControlVisitorTemplate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.selectionControlDefaultVisitorPartition = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.buttonAllowCustom = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.buttonAllowPartition = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.buttonAllowAll = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.objectListInclusion = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl();
            this.propertyList = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.PropertyListPickerControl();
            this.propertyListVisitUDF = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.PropertyListPickerControl();
            this.objectListVisitTemplates = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl();
            this.selectionControlStickerLayout = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._helpProvider = new System.Windows.Forms.HelpProvider();
            this.labelDefaultVisitorPartition = new System.Windows.Forms.Label();
            this.labelVisitorTemplate = new System.Windows.Forms.Label();
            this.groupBoxDocuments = new System.Windows.Forms.GroupBox();
            this.documentListControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DocumentListControl();
            this.splitContainerHosts = new System.Windows.Forms.SplitContainer();
            this.labelExclusionList = new System.Windows.Forms.Label();
            this.objectListExclusion = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxVisitSite = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxEmailQRCodes = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBoxVisitTemplates = new System.Windows.Forms.GroupBox();
            this.visibleFieldsTab = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBoxVisitorFields = new System.Windows.Forms.GroupBox();
            this.visitUDFGroup = new System.Windows.Forms.GroupBox();
            this.tabPageHosts = new System.Windows.Forms.TabPage();
            this.groupBoxHosts = new System.Windows.Forms.GroupBox();
            this.tabPageDocuments = new System.Windows.Forms.TabPage();
            this.importDocumentFile = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.groupBoxDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerHosts)).BeginInit();
            this.splitContainerHosts.Panel1.SuspendLayout();
            this.splitContainerHosts.Panel2.SuspendLayout();
            this.splitContainerHosts.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxVisitSite.SuspendLayout();
            this.groupBoxVisitTemplates.SuspendLayout();
            this.visibleFieldsTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBoxVisitorFields.SuspendLayout();
            this.visitUDFGroup.SuspendLayout();
            this.tabPageHosts.SuspendLayout();
            this.groupBoxHosts.SuspendLayout();
            this.tabPageDocuments.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectionControlVisitorTemplate
            // 
            resources.ApplyResources(this.selectionControlVisitorTemplate, "selectionControlVisitorTemplate");
            this.selectionControlVisitorTemplate.ClientComp = null;
            this.selectionControlVisitorTemplate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "VisitorTemplateKey", true));
            this.selectionControlVisitorTemplate.DisableNewOption = false;
            this.selectionControlVisitorTemplate.EnableGroupToolbar = true;
            this.selectionControlVisitorTemplate.EnableNewButton = true;
            this.selectionControlVisitorTemplate.EnableObjectsButton = false;
            this.selectionControlVisitorTemplate.GlobalOnlyOverride = false;
            this.selectionControlVisitorTemplate.GroupsEnabled = false;
            this.selectionControlVisitorTemplate.Info = null;
            this.selectionControlVisitorTemplate.Name = "selectionControlVisitorTemplate";
            this.selectionControlVisitorTemplate.ObjectCountThreshold = 2500;
            this.selectionControlVisitorTemplate.ObjectsEnabled = true;
            this.selectionControlVisitorTemplate.ObjectTypeText = "LanneDex.NextGen.Common.SecurityObjects.Personnel";
            this.selectionControlVisitorTemplate.ReadOnly = false;
            this.selectionControlVisitorTemplate.SelectionColumns = null;
            this._helpProvider.SetShowHelp(this.selectionControlVisitorTemplate, ((bool)(resources.GetObject("selectionControlVisitorTemplate.ShowHelp"))));
            this.selectionControlVisitorTemplate.StaticDisplayList = null;
            this._toolTip.SetToolTip(this.selectionControlVisitorTemplate, resources.GetString("selectionControlVisitorTemplate.ToolTip"));
            this.selectionControlVisitorTemplate.ValidPropertyList = new string[0];
            this.selectionControlVisitorTemplate.WhereClause = "Template = 'true'";
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjectDefinitions.IVisitSite);
            this._bindingSource.CurrentChanged += new System.EventHandler(this._bindingSource_CurrentChanged);
            // 
            // selectionControlDefaultVisitorPartition
            // 
            this.selectionControlDefaultVisitorPartition.ClientComp = null;
            this.selectionControlDefaultVisitorPartition.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "DefaultVisitorPartitionKey", true));
            this.selectionControlDefaultVisitorPartition.DisableNewOption = false;
            this.selectionControlDefaultVisitorPartition.EnableGroupToolbar = true;
            this.selectionControlDefaultVisitorPartition.EnableNewButton = true;
            this.selectionControlDefaultVisitorPartition.EnableObjectsButton = false;
            this.selectionControlDefaultVisitorPartition.GlobalOnlyOverride = false;
            this.selectionControlDefaultVisitorPartition.GroupsEnabled = false;
            this.selectionControlDefaultVisitorPartition.Info = null;
            resources.ApplyResources(this.selectionControlDefaultVisitorPartition, "selectionControlDefaultVisitorPartition");
            this.selectionControlDefaultVisitorPartition.Name = "selectionControlDefaultVisitorPartition";
            this.selectionControlDefaultVisitorPartition.ObjectCountThreshold = 2500;
            this.selectionControlDefaultVisitorPartition.ObjectsEnabled = true;
            this.selectionControlDefaultVisitorPartition.ObjectTypeText = "LanneDex.CrossFire.Common.Objects.Partition";
            this.selectionControlDefaultVisitorPartition.ReadOnly = false;
            this.selectionControlDefaultVisitorPartition.SelectionColumns = null;
            this._helpProvider.SetShowHelp(this.selectionControlDefaultVisitorPartition, ((bool)(resources.GetObject("selectionControlDefaultVisitorPartition.ShowHelp"))));
            this.selectionControlDefaultVisitorPartition.StaticDisplayList = null;
            this._toolTip.SetToolTip(this.selectionControlDefaultVisitorPartition, resources.GetString("selectionControlDefaultVisitorPartition.ToolTip"));
            this.selectionControlDefaultVisitorPartition.ValidPropertyList = new string[0];
            this.selectionControlDefaultVisitorPartition.WhereClause = "";
            // 
            // buttonAllowCustom
            // 
            resources.ApplyResources(this.buttonAllowCustom, "buttonAllowCustom");
            this.buttonAllowCustom.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "HostingMode", true));
            this.buttonAllowCustom.Name = "buttonAllowCustom";
            this._helpProvider.SetShowHelp(this.buttonAllowCustom, ((bool)(resources.GetObject("buttonAllowCustom.ShowHelp"))));
            this.buttonAllowCustom.TabStop = true;
            this.buttonAllowCustom.Tag = "CustomHostList";
            this._toolTip.SetToolTip(this.buttonAllowCustom, resources.GetString("buttonAllowCustom.ToolTip"));
            this.buttonAllowCustom.UseVisualStyleBackColor = true;
            this.buttonAllowCustom.CheckedChanged += new System.EventHandler(this.buttonAllowCustom_CheckedChanged);
            // 
            // buttonAllowPartition
            // 
            resources.ApplyResources(this.buttonAllowPartition, "buttonAllowPartition");
            this.buttonAllowPartition.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "HostingMode", true));
            this.buttonAllowPartition.Name = "buttonAllowPartition";
            this._helpProvider.SetShowHelp(this.buttonAllowPartition, ((bool)(resources.GetObject("buttonAllowPartition.ShowHelp"))));
            this.buttonAllowPartition.TabStop = true;
            this.buttonAllowPartition.Tag = "AnyHostFromSitePartition";
            this._toolTip.SetToolTip(this.buttonAllowPartition, resources.GetString("buttonAllowPartition.ToolTip"));
            this.buttonAllowPartition.UseVisualStyleBackColor = true;
            this.buttonAllowPartition.CheckedChanged += new System.EventHandler(this.buttonAllowPartition_CheckedChanged);
            // 
            // buttonAllowAll
            // 
            resources.ApplyResources(this.buttonAllowAll, "buttonAllowAll");
            this.buttonAllowAll.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "HostingMode", true));
            this.buttonAllowAll.Name = "buttonAllowAll";
            this._helpProvider.SetShowHelp(this.buttonAllowAll, ((bool)(resources.GetObject("buttonAllowAll.ShowHelp"))));
            this.buttonAllowAll.TabStop = true;
            this.buttonAllowAll.Tag = "AnyHost";
            this._toolTip.SetToolTip(this.buttonAllowAll, resources.GetString("buttonAllowAll.ToolTip"));
            this.buttonAllowAll.UseVisualStyleBackColor = true;
            this.buttonAllowAll.CheckedChanged += new System.EventHandler(this.buttonAllowAll_CheckedChanged);
            // 
            // objectListInclusion
            // 
            resources.ApplyResources(this.objectListInclusion, "objectListInclusion");
            this.objectListInclusion.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "CustomHostList", true));
            this.objectListInclusion.Name = "objectListInclusion";
            this.objectListInclusion.ShowDescription = true;
            this._helpProvider.SetShowHelp(this.objectListInclusion, ((bool)(resources.GetObject("objectListInclusion.ShowHelp"))));
            this._toolTip.SetToolTip(this.objectListInclusion, resources.GetString("objectListInclusion.ToolTip"));
            // 
            // propertyList
            // 
            resources.ApplyResources(this.propertyList, "propertyList");
            this.propertyList.ConfigTypeName = "LanneDex.CrossFire.Common.Shared.PropertyGroup";
            this.propertyList.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "VisitorFieldList", true));
            this.propertyList.DataObject = null;
            this.propertyList.EncodedValue = "";
            this.propertyList.Name = "propertyList";
            this.propertyList.OwnerType = "LanneDex.NextGen.Common.SecurityObjects.Personnel";
            this.propertyList.RowLimit = 20;
            this._helpProvider.SetShowHelp(this.propertyList, ((bool)(resources.GetObject("propertyList.ShowHelp"))));
            this.propertyList.ShowIsManadatoryColumn = true;
            this.propertyList.ShowUpDownButtons = true;
            this._toolTip.SetToolTip(this.propertyList, resources.GetString("propertyList.ToolTip"));
            this.propertyList.Value = null;
            // 
            // propertyListVisitUDF
            // 
            resources.ApplyResources(this.propertyListVisitUDF, "propertyListVisitUDF");
            this.propertyListVisitUDF.ConfigTypeName = "LanneDex.CrossFire.Common.Shared.PropertyGroup";
            this.propertyListVisitUDF.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "VisitUDFFieldList", true));
            this.propertyListVisitUDF.DataObject = null;
            this.propertyListVisitUDF.EncodedValue = "";
            this.propertyListVisitUDF.Name = "propertyListVisitUDF";
            this.propertyListVisitUDF.OwnerType = "LanneDex.NextGen.Common.SecurityObjects.Visit";
            this.propertyListVisitUDF.RowLimit = 20;
            this._helpProvider.SetShowHelp(this.propertyListVisitUDF, ((bool)(resources.GetObject("propertyListVisitUDF.ShowHelp"))));
            this.propertyListVisitUDF.ShowIsManadatoryColumn = true;
            this.propertyListVisitUDF.ShowUpDownButtons = true;
            this._toolTip.SetToolTip(this.propertyListVisitUDF, resources.GetString("propertyListVisitUDF.ToolTip"));
            this.propertyListVisitUDF.Value = null;
            // 
            // objectListVisitTemplates
            // 
            this.objectListVisitTemplates.AllowObjectCreation = true;
            resources.ApplyResources(this.objectListVisitTemplates, "objectListVisitTemplates");
            this.objectListVisitTemplates.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "VisitTemplates", true));
            this.objectListVisitTemplates.Name = "objectListVisitTemplates";
            this.objectListVisitTemplates.ShowDescription = true;
            this._helpProvider.SetShowHelp(this.objectListVisitTemplates, ((bool)(resources.GetObject("objectListVisitTemplates.ShowHelp"))));
            this.objectListVisitTemplates.ShowObjectType = false;
            this.objectListVisitTemplates.ShowTemplates = true;
            this._toolTip.SetToolTip(this.objectListVisitTemplates, resources.GetString("objectListVisitTemplates.ToolTip"));
            // 
            // selectionControlStickerLayout
            // 
            resources.ApplyResources(this.selectionControlStickerLayout, "selectionControlStickerLayout");
            this.selectionControlStickerLayout.ClientComp = null;
            this.selectionControlStickerLayout.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "StickerLayoutKey", true));
            this.selectionControlStickerLayout.DisableNewOption = false;
            this.selectionControlStickerLayout.EnableGroupToolbar = true;
            this.selectionControlStickerLayout.EnableNewButton = true;
            this.selectionControlStickerLayout.EnableObjectsButton = false;
            this.selectionControlStickerLayout.GlobalOnlyOverride = false;
            this.selectionControlStickerLayout.GroupsEnabled = false;
            this.selectionControlStickerLayout.GroupWhereClause = null;
            this.selectionControlStickerLayout.Info = null;
            this.selectionControlStickerLayout.Name = "selectionControlStickerLayout";
            this.selectionControlStickerLayout.ObjectCountThreshold = 2500;
            this.selectionControlStickerLayout.ObjectsEnabled = true;
            this.selectionControlStickerLayout.ObjectTypeText = "CCUREIDBadgeData.BadgeLayout";
            this.selectionControlStickerLayout.ReadOnly = false;
            this.selectionControlStickerLayout.SelectionColumns = null;
            this._helpProvider.SetShowHelp(this.selectionControlStickerLayout, ((bool)(resources.GetObject("selectionControlStickerLayout.ShowHelp"))));
            this.selectionControlStickerLayout.StaticDisplayList = null;
            this._toolTip.SetToolTip(this.selectionControlStickerLayout, resources.GetString("selectionControlStickerLayout.ToolTip"));
            this.selectionControlStickerLayout.ValidPropertyList = new string[0];
            this.selectionControlStickerLayout.WhereClause = "Template = 'false'";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // labelDefaultVisitorPartition
            // 
            resources.ApplyResources(this.labelDefaultVisitorPartition, "labelDefaultVisitorPartition");
            this.labelDefaultVisitorPartition.Name = "labelDefaultVisitorPartition";
            this._helpProvider.SetShowHelp(this.labelDefaultVisitorPartition, ((bool)(resources.GetObject("labelDefaultVisitorPartition.ShowHelp"))));
            // 
            // labelVisitorTemplate
            // 
            resources.ApplyResources(this.labelVisitorTemplate, "labelVisitorTemplate");
            this.labelVisitorTemplate.Name = "labelVisitorTemplate";
            this._helpProvider.SetShowHelp(this.labelVisitorTemplate, ((bool)(resources.GetObject("labelVisitorTemplate.ShowHelp"))));
            // 
            // groupBoxDocuments
            // 
            this.groupBoxDocuments.Controls.Add(this.documentListControl);
            resources.ApplyResources(this.groupBoxDocuments, "groupBoxDocuments");
            this.groupBoxDocuments.Name = "groupBoxDocuments";
            this._helpProvider.SetShowHelp(this.groupBoxDocuments, ((bool)(resources.GetObject("groupBoxDocuments.ShowHelp"))));
            this.groupBoxDocuments.TabStop = false;
            // 
            // documentListControl
            // 
            this.documentListControl.DataObject = null;
            resources.ApplyResources(this.documentListControl, "documentListControl");
            this.documentListControl.MaxDocCount = 0;
            this.documentListControl.Name = "documentListControl";
            this.documentListControl.PrivateDocumentTypeName = null;
            this.documentListControl.SharedDocumentTypeName = null;
            // 
            // splitContainerHosts
            // 
            resources.ApplyResources(this.splitContainerHosts, "splitContainerHosts");
            this.splitContainerHosts.Name = "splitContainerHosts";
            // 
            // splitContainerHosts.Panel1
            // 
            this.splitContainerHosts.Panel1.Controls.Add(this.buttonAllowCustom);
            this.splitContainerHosts.Panel1.Controls.Add(this.buttonAllowPartition);
            this.splitContainerHosts.Panel1.Controls.Add(this.buttonAllowAll);
            this.splitContainerHosts.Panel1.Controls.Add(this.objectListInclusion);
            this._helpProvider.SetShowHelp(this.splitContainerHosts.Panel1, ((bool)(resources.GetObject("splitContainerHosts.Panel1.ShowHelp"))));
            // 
            // splitContainerHosts.Panel2
            // 
            this.splitContainerHosts.Panel2.Controls.Add(this.labelExclusionList);
            this.splitContainerHosts.Panel2.Controls.Add(this.objectListExclusion);
            this._helpProvider.SetShowHelp(this.splitContainerHosts.Panel2, ((bool)(resources.GetObject("splitContainerHosts.Panel2.ShowHelp"))));
            this.splitContainerHosts.Panel2Collapsed = true;
            this._helpProvider.SetShowHelp(this.splitContainerHosts, ((bool)(resources.GetObject("splitContainerHosts.ShowHelp"))));
            // 
            // labelExclusionList
            // 
            resources.ApplyResources(this.labelExclusionList, "labelExclusionList");
            this.labelExclusionList.Name = "labelExclusionList";
            this._helpProvider.SetShowHelp(this.labelExclusionList, ((bool)(resources.GetObject("labelExclusionList.ShowHelp"))));
            // 
            // objectListExclusion
            // 
            resources.ApplyResources(this.objectListExclusion, "objectListExclusion");
            this.objectListExclusion.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "HostExclusionList", true));
            this.objectListExclusion.Name = "objectListExclusion";
            this.objectListExclusion.ShowDescription = true;
            this._helpProvider.SetShowHelp(this.objectListExclusion, ((bool)(resources.GetObject("objectListExclusion.ShowHelp"))));
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageGeneral);
            this.tabControl.Controls.Add(this.visibleFieldsTab);
            this.tabControl.Controls.Add(this.tabPageHosts);
            this.tabControl.Controls.Add(this.tabPageDocuments);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this._helpProvider.SetShowHelp(this.tabControl, ((bool)(resources.GetObject("tabControl.ShowHelp"))));
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxVisitSite);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this._helpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxVisitSite
            // 
            resources.ApplyResources(this.groupBoxVisitSite, "groupBoxVisitSite");
            this.groupBoxVisitSite.Controls.Add(this.label1);
            this.groupBoxVisitSite.Controls.Add(this.selectionControlStickerLayout);
            this.groupBoxVisitSite.Controls.Add(this.checkBoxEmailQRCodes);
            this.groupBoxVisitSite.Controls.Add(this.groupBoxVisitTemplates);
            this.groupBoxVisitSite.Controls.Add(this.labelVisitorTemplate);
            this.groupBoxVisitSite.Controls.Add(this.selectionControlVisitorTemplate);
            this.groupBoxVisitSite.Controls.Add(this.labelDefaultVisitorPartition);
            this.groupBoxVisitSite.Controls.Add(this.selectionControlDefaultVisitorPartition);
            this.groupBoxVisitSite.Name = "groupBoxVisitSite";
            this._helpProvider.SetShowHelp(this.groupBoxVisitSite, ((bool)(resources.GetObject("groupBoxVisitSite.ShowHelp"))));
            this.groupBoxVisitSite.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this._helpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // checkBoxEmailQRCodes
            // 
            resources.ApplyResources(this.checkBoxEmailQRCodes, "checkBoxEmailQRCodes");
            this.checkBoxEmailQRCodes.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "EmailQRCode", true));
            this.checkBoxEmailQRCodes.Name = "checkBoxEmailQRCodes";
            this.checkBoxEmailQRCodes.ReadOnlyProperty = false;
            this.checkBoxEmailQRCodes.UseVisualStyleBackColor = true;
            // 
            // groupBoxVisitTemplates
            // 
            resources.ApplyResources(this.groupBoxVisitTemplates, "groupBoxVisitTemplates");
            this.groupBoxVisitTemplates.Controls.Add(this.objectListVisitTemplates);
            this.groupBoxVisitTemplates.Name = "groupBoxVisitTemplates";
            this._helpProvider.SetShowHelp(this.groupBoxVisitTemplates, ((bool)(resources.GetObject("groupBoxVisitTemplates.ShowHelp"))));
            this.groupBoxVisitTemplates.TabStop = false;
            // 
            // visibleFieldsTab
            // 
            this.visibleFieldsTab.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.visibleFieldsTab, "visibleFieldsTab");
            this.visibleFieldsTab.Name = "visibleFieldsTab";
            this.visibleFieldsTab.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBoxVisitorFields);
            this._helpProvider.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.visitUDFGroup);
            this._helpProvider.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            this._helpProvider.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            // 
            // groupBoxVisitorFields
            // 
            this.groupBoxVisitorFields.Controls.Add(this.propertyList);
            resources.ApplyResources(this.groupBoxVisitorFields, "groupBoxVisitorFields");
            this.groupBoxVisitorFields.Name = "groupBoxVisitorFields";
            this._helpProvider.SetShowHelp(this.groupBoxVisitorFields, ((bool)(resources.GetObject("groupBoxVisitorFields.ShowHelp"))));
            this.groupBoxVisitorFields.TabStop = false;
            // 
            // visitUDFGroup
            // 
            this.visitUDFGroup.Controls.Add(this.propertyListVisitUDF);
            resources.ApplyResources(this.visitUDFGroup, "visitUDFGroup");
            this.visitUDFGroup.Name = "visitUDFGroup";
            this._helpProvider.SetShowHelp(this.visitUDFGroup, ((bool)(resources.GetObject("visitUDFGroup.ShowHelp"))));
            this.visitUDFGroup.TabStop = false;
            // 
            // tabPageHosts
            // 
            this.tabPageHosts.Controls.Add(this.groupBoxHosts);
            resources.ApplyResources(this.tabPageHosts, "tabPageHosts");
            this.tabPageHosts.Name = "tabPageHosts";
            this._helpProvider.SetShowHelp(this.tabPageHosts, ((bool)(resources.GetObject("tabPageHosts.ShowHelp"))));
            this.tabPageHosts.UseVisualStyleBackColor = true;
            // 
            // groupBoxHosts
            // 
            resources.ApplyResources(this.groupBoxHosts, "groupBoxHosts");
            this.groupBoxHosts.Controls.Add(this.splitContainerHosts);
            this.groupBoxHosts.Name = "groupBoxHosts";
            this._helpProvider.SetShowHelp(this.groupBoxHosts, ((bool)(resources.GetObject("groupBoxHosts.ShowHelp"))));
            this.groupBoxHosts.TabStop = false;
            // 
            // tabPageDocuments
            // 
            this.tabPageDocuments.Controls.Add(this.groupBoxDocuments);
            resources.ApplyResources(this.tabPageDocuments, "tabPageDocuments");
            this.tabPageDocuments.Name = "tabPageDocuments";
            this._helpProvider.SetShowHelp(this.tabPageDocuments, ((bool)(resources.GetObject("tabPageDocuments.ShowHelp"))));
            this.tabPageDocuments.UseVisualStyleBackColor = true;
            // 
            // importDocumentFile
            // 
            this.importDocumentFile.DefaultExt = "pdf";
            resources.ApplyResources(this.importDocumentFile, "importDocumentFile");
            // 
            // VisitSiteEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "VisitSiteEditControl";
            this._helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.VisitSiteEditControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.groupBoxDocuments.ResumeLayout(false);
            this.splitContainerHosts.Panel1.ResumeLayout(false);
            this.splitContainerHosts.Panel1.PerformLayout();
            this.splitContainerHosts.Panel2.ResumeLayout(false);
            this.splitContainerHosts.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerHosts)).EndInit();
            this.splitContainerHosts.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxVisitSite.ResumeLayout(false);
            this.groupBoxVisitSite.PerformLayout();
            this.groupBoxVisitTemplates.ResumeLayout(false);
            this.visibleFieldsTab.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBoxVisitorFields.ResumeLayout(false);
            this.visitUDFGroup.ResumeLayout(false);
            this.tabPageHosts.ResumeLayout(false);
            this.groupBoxHosts.ResumeLayout(false);
            this.tabPageDocuments.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolTip _toolTip;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlVisitorTemplate;
        private System.Windows.Forms.BindingSource _bindingSource;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlDefaultVisitorPartition;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton buttonAllowCustom;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton buttonAllowPartition;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton buttonAllowAll;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl objectListInclusion;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.PropertyListPickerControl propertyList;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.PropertyListPickerControl propertyListVisitUDF;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl objectListVisitTemplates;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlStickerLayout;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.HelpProvider _helpProvider;
        private System.Windows.Forms.Label labelDefaultVisitorPartition;
        private System.Windows.Forms.Label labelVisitorTemplate;
        private System.Windows.Forms.GroupBox groupBoxDocuments;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DocumentListControl documentListControl;
        private System.Windows.Forms.SplitContainer splitContainerHosts;
        private System.Windows.Forms.Label labelExclusionList;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectListPickerControl objectListExclusion;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.GroupBox groupBoxVisitSite;
        private System.Windows.Forms.Label label1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxEmailQRCodes;
        private System.Windows.Forms.GroupBox groupBoxVisitTemplates;
        private System.Windows.Forms.TabPage visibleFieldsTab;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBoxVisitorFields;
        private System.Windows.Forms.GroupBox visitUDFGroup;
        private System.Windows.Forms.TabPage tabPageHosts;
        private System.Windows.Forms.GroupBox groupBoxHosts;
        private System.Windows.Forms.TabPage tabPageDocuments;
        private System.Windows.Forms.OpenFileDialog importDocumentFile;
    }
}
