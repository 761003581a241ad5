using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.NextGen.Client.ClientComponents.AccessRequestSite
{
    partial class AccessRequestSiteEditControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessRequestSiteEditControl));
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.radioButtonCustomRequestors = new ControlLibrary.RadioButton();
            this.accessRequestSiteBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.radioButtonRequestorsInPartition = new ControlLibrary.RadioButton();
            this.radioButtonAllRequestors = new ControlLibrary.RadioButton();
            this.objectListInclusionRequestor = new ControlLibrary.ObjectListPickerControl();
            this.radioButtonCustomClearances = new ControlLibrary.RadioButton();
            this.radioButtonClearancesInPartition = new ControlLibrary.RadioButton();
            this.radioButtonAllClearances = new ControlLibrary.RadioButton();
            this.objectListInclusionClearance = new ControlLibrary.ObjectListPickerControl();
            this.radioButtonCustomPersonnel = new ControlLibrary.RadioButton();
            this.radioButtonEveryoneInSitePartition = new ControlLibrary.RadioButton();
            this.radioButtonEveryone = new ControlLibrary.RadioButton();
            this.objectListInclusionPersonnel = new ControlLibrary.ObjectListPickerControl();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBoxRequestors = new System.Windows.Forms.GroupBox();
            this.splitContainerHosts = new System.Windows.Forms.SplitContainer();
            this.labelExclusionListRequestor = new System.Windows.Forms.Label();
            this.objectListExclusionRequestor = new ControlLibrary.ObjectListPickerControl();
            this.groupBoxClearances = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.labelExclusionListClearance = new System.Windows.Forms.Label();
            this.objectListExclusionClearance = new ControlLibrary.ObjectListPickerControl();
            this.groupBoxPersonnelSelectionRules = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.radioButtonOnlyForMyself = new ControlLibrary.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.objectListExclusionPersonnel = new ControlLibrary.ObjectListPickerControl();
            this.tabControlAccessRequestSite = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxAccessRequestDetails = new ControlLibrary.GroupBox();
            this.groupBoxRequestUDFs = new ControlLibrary.GroupBox();
            this.propertyListPickerControlRequest = new ControlLibrary.PropertyListPickerControl();
            this.groupBoxPersonnelFields = new ControlLibrary.GroupBox();
            this.propertyListPickerControlPersonnel = new ControlLibrary.PropertyListPickerControl();
            this.labelGeneralInformation = new System.Windows.Forms.Label();
            this.textBoxGeneralInformation = new ControlLibrary.TextBox();
            this.tabPageRequestors = new System.Windows.Forms.TabPage();
            this.tabPageClearances = new System.Windows.Forms.TabPage();
            this.tabPagePersonnel = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accessRequestSiteBindingSource)).BeginInit();
            this.groupBoxRequestors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerHosts)).BeginInit();
            this.splitContainerHosts.Panel1.SuspendLayout();
            this.splitContainerHosts.Panel2.SuspendLayout();
            this.splitContainerHosts.SuspendLayout();
            this.groupBoxClearances.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBoxPersonnelSelectionRules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControlAccessRequestSite.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxAccessRequestDetails.SuspendLayout();
            this.groupBoxRequestUDFs.SuspendLayout();
            this.groupBoxPersonnelFields.SuspendLayout();
            this.tabPageRequestors.SuspendLayout();
            this.tabPageClearances.SuspendLayout();
            this.tabPagePersonnel.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // radioButtonCustomRequestors
            // 
            resources.ApplyResources(this.radioButtonCustomRequestors, "radioButtonCustomRequestors");
            this.radioButtonCustomRequestors.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.accessRequestSiteBindingSource, "RequestorMode", true));
            this.radioButtonCustomRequestors.Name = "radioButtonCustomRequestors";
            this.helpProvider1.SetShowHelp(this.radioButtonCustomRequestors, ((bool)(resources.GetObject("radioButtonCustomRequestors.ShowHelp"))));
            this.radioButtonCustomRequestors.TabStop = true;
            this.radioButtonCustomRequestors.Tag = "CustomRequestorList";
            this.toolTip1.SetToolTip(this.radioButtonCustomRequestors, resources.GetString("radioButtonCustomRequestors.ToolTip"));
            this.radioButtonCustomRequestors.UseVisualStyleBackColor = true;
            // 
            // accessRequestSiteBindingSource
            // 
            this.accessRequestSiteBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.AccessRequestSite);
            // 
            // radioButtonRequestorsInPartition
            // 
            resources.ApplyResources(this.radioButtonRequestorsInPartition, "radioButtonRequestorsInPartition");
            this.radioButtonRequestorsInPartition.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.accessRequestSiteBindingSource, "RequestorMode", true));
            this.radioButtonRequestorsInPartition.Name = "radioButtonRequestorsInPartition";
            this.helpProvider1.SetShowHelp(this.radioButtonRequestorsInPartition, ((bool)(resources.GetObject("radioButtonRequestorsInPartition.ShowHelp"))));
            this.radioButtonRequestorsInPartition.TabStop = true;
            this.radioButtonRequestorsInPartition.Tag = "AnyRequestorFromSitePartition";
            this.toolTip1.SetToolTip(this.radioButtonRequestorsInPartition, resources.GetString("radioButtonRequestorsInPartition.ToolTip"));
            this.radioButtonRequestorsInPartition.UseVisualStyleBackColor = true;
            // 
            // radioButtonAllRequestors
            // 
            resources.ApplyResources(this.radioButtonAllRequestors, "radioButtonAllRequestors");
            this.radioButtonAllRequestors.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.accessRequestSiteBindingSource, "RequestorMode", true));
            this.radioButtonAllRequestors.Name = "radioButtonAllRequestors";
            this.helpProvider1.SetShowHelp(this.radioButtonAllRequestors, ((bool)(resources.GetObject("radioButtonAllRequestors.ShowHelp"))));
            this.radioButtonAllRequestors.TabStop = true;
            this.radioButtonAllRequestors.Tag = "AnyRequestor";
            this.toolTip1.SetToolTip(this.radioButtonAllRequestors, resources.GetString("radioButtonAllRequestors.ToolTip"));
            this.radioButtonAllRequestors.UseVisualStyleBackColor = true;
            // 
            // objectListInclusionRequestor
            // 
            resources.ApplyResources(this.objectListInclusionRequestor, "objectListInclusionRequestor");
            this.objectListInclusionRequestor.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.accessRequestSiteBindingSource, "CustomRequesterList", true));
            this.objectListInclusionRequestor.Name = "objectListInclusionRequestor";
            this.objectListInclusionRequestor.ShowDescription = true;
            this.helpProvider1.SetShowHelp(this.objectListInclusionRequestor, ((bool)(resources.GetObject("objectListInclusionRequestor.ShowHelp"))));
            this.toolTip1.SetToolTip(this.objectListInclusionRequestor, resources.GetString("objectListInclusionRequestor.ToolTip"));
            // 
            // radioButtonCustomClearances
            // 
            resources.ApplyResources(this.radioButtonCustomClearances, "radioButtonCustomClearances");
            this.radioButtonCustomClearances.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.accessRequestSiteBindingSource, "ClearanceMode", true));
            this.radioButtonCustomClearances.Name = "radioButtonCustomClearances";
            this.helpProvider1.SetShowHelp(this.radioButtonCustomClearances, ((bool)(resources.GetObject("radioButtonCustomClearances.ShowHelp"))));
            this.radioButtonCustomClearances.TabStop = true;
            this.radioButtonCustomClearances.Tag = "CustomClearanceList";
            this.toolTip1.SetToolTip(this.radioButtonCustomClearances, resources.GetString("radioButtonCustomClearances.ToolTip"));
            this.radioButtonCustomClearances.UseVisualStyleBackColor = true;
            // 
            // radioButtonClearancesInPartition
            // 
            resources.ApplyResources(this.radioButtonClearancesInPartition, "radioButtonClearancesInPartition");
            this.radioButtonClearancesInPartition.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.accessRequestSiteBindingSource, "ClearanceMode", true));
            this.radioButtonClearancesInPartition.Name = "radioButtonClearancesInPartition";
            this.helpProvider1.SetShowHelp(this.radioButtonClearancesInPartition, ((bool)(resources.GetObject("radioButtonClearancesInPartition.ShowHelp"))));
            this.radioButtonClearancesInPartition.TabStop = true;
            this.radioButtonClearancesInPartition.Tag = "AnyClearanceFromSitePartition";
            this.toolTip1.SetToolTip(this.radioButtonClearancesInPartition, resources.GetString("radioButtonClearancesInPartition.ToolTip"));
            this.radioButtonClearancesInPartition.UseVisualStyleBackColor = true;
            // 
            // radioButtonAllClearances
            // 
            resources.ApplyResources(this.radioButtonAllClearances, "radioButtonAllClearances");
            this.radioButtonAllClearances.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.accessRequestSiteBindingSource, "ClearanceMode", true));
            this.radioButtonAllClearances.Name = "radioButtonAllClearances";
            this.helpProvider1.SetShowHelp(this.radioButtonAllClearances, ((bool)(resources.GetObject("radioButtonAllClearances.ShowHelp"))));
            this.radioButtonAllClearances.TabStop = true;
            this.radioButtonAllClearances.Tag = "AnyClearance";
            this.toolTip1.SetToolTip(this.radioButtonAllClearances, resources.GetString("radioButtonAllClearances.ToolTip"));
            this.radioButtonAllClearances.UseVisualStyleBackColor = true;
            // 
            // objectListInclusionClearance
            // 
            resources.ApplyResources(this.objectListInclusionClearance, "objectListInclusionClearance");
            this.objectListInclusionClearance.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.accessRequestSiteBindingSource, "CustomClearanceList", true));
            this.objectListInclusionClearance.Name = "objectListInclusionClearance";
            this.objectListInclusionClearance.ShowDescription = true;
            this.helpProvider1.SetShowHelp(this.objectListInclusionClearance, ((bool)(resources.GetObject("objectListInclusionClearance.ShowHelp"))));
            this.toolTip1.SetToolTip(this.objectListInclusionClearance, resources.GetString("objectListInclusionClearance.ToolTip"));
            // 
            // radioButtonCustomPersonnel
            // 
            resources.ApplyResources(this.radioButtonCustomPersonnel, "radioButtonCustomPersonnel");
            this.radioButtonCustomPersonnel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.accessRequestSiteBindingSource, "PersonnelMode", true));
            this.radioButtonCustomPersonnel.Name = "radioButtonCustomPersonnel";
            this.helpProvider1.SetShowHelp(this.radioButtonCustomPersonnel, ((bool)(resources.GetObject("radioButtonCustomPersonnel.ShowHelp"))));
            this.radioButtonCustomPersonnel.TabStop = true;
            this.radioButtonCustomPersonnel.Tag = "CustomPartitionList";
            this.toolTip1.SetToolTip(this.radioButtonCustomPersonnel, resources.GetString("radioButtonCustomPersonnel.ToolTip"));
            this.radioButtonCustomPersonnel.UseVisualStyleBackColor = true;
            // 
            // radioButtonEveryoneInSitePartition
            // 
            resources.ApplyResources(this.radioButtonEveryoneInSitePartition, "radioButtonEveryoneInSitePartition");
            this.radioButtonEveryoneInSitePartition.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.accessRequestSiteBindingSource, "PersonnelMode", true));
            this.radioButtonEveryoneInSitePartition.Name = "radioButtonEveryoneInSitePartition";
            this.helpProvider1.SetShowHelp(this.radioButtonEveryoneInSitePartition, ((bool)(resources.GetObject("radioButtonEveryoneInSitePartition.ShowHelp"))));
            this.radioButtonEveryoneInSitePartition.TabStop = true;
            this.radioButtonEveryoneInSitePartition.Tag = "AnyPersonnelFromSitePartition";
            this.toolTip1.SetToolTip(this.radioButtonEveryoneInSitePartition, resources.GetString("radioButtonEveryoneInSitePartition.ToolTip"));
            this.radioButtonEveryoneInSitePartition.UseVisualStyleBackColor = true;
            // 
            // radioButtonEveryone
            // 
            resources.ApplyResources(this.radioButtonEveryone, "radioButtonEveryone");
            this.radioButtonEveryone.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.accessRequestSiteBindingSource, "PersonnelMode", true));
            this.radioButtonEveryone.Name = "radioButtonEveryone";
            this.helpProvider1.SetShowHelp(this.radioButtonEveryone, ((bool)(resources.GetObject("radioButtonEveryone.ShowHelp"))));
            this.radioButtonEveryone.TabStop = true;
            this.radioButtonEveryone.Tag = "AnyPersonnel";
            this.toolTip1.SetToolTip(this.radioButtonEveryone, resources.GetString("radioButtonEveryone.ToolTip"));
            this.radioButtonEveryone.UseVisualStyleBackColor = true;
            // 
            // objectListInclusionPersonnel
            // 
            this.objectListInclusionPersonnel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.accessRequestSiteBindingSource, "CustomPersonnelList", true));
            resources.ApplyResources(this.objectListInclusionPersonnel, "objectListInclusionPersonnel");
            this.objectListInclusionPersonnel.Name = "objectListInclusionPersonnel";
            this.objectListInclusionPersonnel.ShowDescription = true;
            this.helpProvider1.SetShowHelp(this.objectListInclusionPersonnel, ((bool)(resources.GetObject("objectListInclusionPersonnel.ShowHelp"))));
            // 
            // groupBoxRequestors
            // 
            resources.ApplyResources(this.groupBoxRequestors, "groupBoxRequestors");
            this.groupBoxRequestors.Controls.Add(this.splitContainerHosts);
            this.groupBoxRequestors.Name = "groupBoxRequestors";
            this.helpProvider1.SetShowHelp(this.groupBoxRequestors, ((bool)(resources.GetObject("groupBoxRequestors.ShowHelp"))));
            this.groupBoxRequestors.TabStop = false;
            // 
            // splitContainerHosts
            // 
            resources.ApplyResources(this.splitContainerHosts, "splitContainerHosts");
            this.splitContainerHosts.Name = "splitContainerHosts";
            // 
            // splitContainerHosts.Panel1
            // 
            this.splitContainerHosts.Panel1.Controls.Add(this.radioButtonCustomRequestors);
            this.splitContainerHosts.Panel1.Controls.Add(this.radioButtonRequestorsInPartition);
            this.splitContainerHosts.Panel1.Controls.Add(this.radioButtonAllRequestors);
            this.splitContainerHosts.Panel1.Controls.Add(this.objectListInclusionRequestor);
            this.helpProvider1.SetShowHelp(this.splitContainerHosts.Panel1, ((bool)(resources.GetObject("splitContainerHosts.Panel1.ShowHelp"))));
            // 
            // splitContainerHosts.Panel2
            // 
            this.splitContainerHosts.Panel2.Controls.Add(this.labelExclusionListRequestor);
            this.splitContainerHosts.Panel2.Controls.Add(this.objectListExclusionRequestor);
            this.helpProvider1.SetShowHelp(this.splitContainerHosts.Panel2, ((bool)(resources.GetObject("splitContainerHosts.Panel2.ShowHelp"))));
            this.splitContainerHosts.Panel2Collapsed = true;
            this.helpProvider1.SetShowHelp(this.splitContainerHosts, ((bool)(resources.GetObject("splitContainerHosts.ShowHelp"))));
            // 
            // labelExclusionListRequestor
            // 
            resources.ApplyResources(this.labelExclusionListRequestor, "labelExclusionListRequestor");
            this.labelExclusionListRequestor.Name = "labelExclusionListRequestor";
            this.helpProvider1.SetShowHelp(this.labelExclusionListRequestor, ((bool)(resources.GetObject("labelExclusionListRequestor.ShowHelp"))));
            // 
            // objectListExclusionRequestor
            // 
            resources.ApplyResources(this.objectListExclusionRequestor, "objectListExclusionRequestor");
            this.objectListExclusionRequestor.Name = "objectListExclusionRequestor";
            this.objectListExclusionRequestor.ShowDescription = true;
            this.helpProvider1.SetShowHelp(this.objectListExclusionRequestor, ((bool)(resources.GetObject("objectListExclusionRequestor.ShowHelp"))));
            // 
            // groupBoxClearances
            // 
            resources.ApplyResources(this.groupBoxClearances, "groupBoxClearances");
            this.groupBoxClearances.Controls.Add(this.splitContainer1);
            this.groupBoxClearances.Name = "groupBoxClearances";
            this.helpProvider1.SetShowHelp(this.groupBoxClearances, ((bool)(resources.GetObject("groupBoxClearances.ShowHelp"))));
            this.groupBoxClearances.TabStop = false;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.radioButtonCustomClearances);
            this.splitContainer1.Panel1.Controls.Add(this.radioButtonClearancesInPartition);
            this.splitContainer1.Panel1.Controls.Add(this.radioButtonAllClearances);
            this.splitContainer1.Panel1.Controls.Add(this.objectListInclusionClearance);
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.labelExclusionListClearance);
            this.splitContainer1.Panel2.Controls.Add(this.objectListExclusionClearance);
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            this.splitContainer1.Panel2Collapsed = true;
            this.helpProvider1.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            // 
            // labelExclusionListClearance
            // 
            resources.ApplyResources(this.labelExclusionListClearance, "labelExclusionListClearance");
            this.labelExclusionListClearance.Name = "labelExclusionListClearance";
            this.helpProvider1.SetShowHelp(this.labelExclusionListClearance, ((bool)(resources.GetObject("labelExclusionListClearance.ShowHelp"))));
            // 
            // objectListExclusionClearance
            // 
            resources.ApplyResources(this.objectListExclusionClearance, "objectListExclusionClearance");
            this.objectListExclusionClearance.Name = "objectListExclusionClearance";
            this.objectListExclusionClearance.ShowDescription = true;
            this.helpProvider1.SetShowHelp(this.objectListExclusionClearance, ((bool)(resources.GetObject("objectListExclusionClearance.ShowHelp"))));
            // 
            // groupBoxPersonnelSelectionRules
            // 
            resources.ApplyResources(this.groupBoxPersonnelSelectionRules, "groupBoxPersonnelSelectionRules");
            this.groupBoxPersonnelSelectionRules.Controls.Add(this.splitContainer2);
            this.groupBoxPersonnelSelectionRules.Name = "groupBoxPersonnelSelectionRules";
            this.helpProvider1.SetShowHelp(this.groupBoxPersonnelSelectionRules, ((bool)(resources.GetObject("groupBoxPersonnelSelectionRules.ShowHelp"))));
            this.groupBoxPersonnelSelectionRules.TabStop = false;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.radioButtonOnlyForMyself);
            this.splitContainer2.Panel1.Controls.Add(this.radioButtonCustomPersonnel);
            this.splitContainer2.Panel1.Controls.Add(this.radioButtonEveryoneInSitePartition);
            this.splitContainer2.Panel1.Controls.Add(this.radioButtonEveryone);
            this.splitContainer2.Panel1.Controls.Add(this.objectListInclusionPersonnel);
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, ((bool)(resources.GetObject("splitContainer2.Panel1.ShowHelp"))));
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.label1);
            this.splitContainer2.Panel2.Controls.Add(this.objectListExclusionPersonnel);
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, ((bool)(resources.GetObject("splitContainer2.Panel2.ShowHelp"))));
            this.splitContainer2.Panel2Collapsed = true;
            this.helpProvider1.SetShowHelp(this.splitContainer2, ((bool)(resources.GetObject("splitContainer2.ShowHelp"))));
            // 
            // radioButtonOnlyForMyself
            // 
            resources.ApplyResources(this.radioButtonOnlyForMyself, "radioButtonOnlyForMyself");
            this.radioButtonOnlyForMyself.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.accessRequestSiteBindingSource, "PersonnelMode", true));
            this.radioButtonOnlyForMyself.Name = "radioButtonOnlyForMyself";
            this.radioButtonOnlyForMyself.TabStop = true;
            this.radioButtonOnlyForMyself.Tag = "Requester";
            this.radioButtonOnlyForMyself.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.helpProvider1.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // objectListExclusionPersonnel
            // 
            resources.ApplyResources(this.objectListExclusionPersonnel, "objectListExclusionPersonnel");
            this.objectListExclusionPersonnel.Name = "objectListExclusionPersonnel";
            this.objectListExclusionPersonnel.ShowDescription = true;
            this.helpProvider1.SetShowHelp(this.objectListExclusionPersonnel, ((bool)(resources.GetObject("objectListExclusionPersonnel.ShowHelp"))));
            // 
            // tabControlAccessRequestSite
            // 
            this.tabControlAccessRequestSite.Controls.Add(this.tabPageGeneral);
            this.tabControlAccessRequestSite.Controls.Add(this.tabPageRequestors);
            this.tabControlAccessRequestSite.Controls.Add(this.tabPageClearances);
            this.tabControlAccessRequestSite.Controls.Add(this.tabPagePersonnel);
            resources.ApplyResources(this.tabControlAccessRequestSite, "tabControlAccessRequestSite");
            this.tabControlAccessRequestSite.Name = "tabControlAccessRequestSite";
            this.tabControlAccessRequestSite.SelectedIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxAccessRequestDetails);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxAccessRequestDetails
            // 
            resources.ApplyResources(this.groupBoxAccessRequestDetails, "groupBoxAccessRequestDetails");
            this.groupBoxAccessRequestDetails.Controls.Add(this.groupBoxRequestUDFs);
            this.groupBoxAccessRequestDetails.Controls.Add(this.groupBoxPersonnelFields);
            this.groupBoxAccessRequestDetails.Controls.Add(this.labelGeneralInformation);
            this.groupBoxAccessRequestDetails.Controls.Add(this.textBoxGeneralInformation);
            this.groupBoxAccessRequestDetails.ExtValue = 0L;
            this.groupBoxAccessRequestDetails.Name = "groupBoxAccessRequestDetails";
            this.groupBoxAccessRequestDetails.TabStop = false;
            // 
            // groupBoxRequestUDFs
            // 
            this.groupBoxRequestUDFs.Controls.Add(this.propertyListPickerControlRequest);
            this.groupBoxRequestUDFs.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxRequestUDFs, "groupBoxRequestUDFs");
            this.groupBoxRequestUDFs.Name = "groupBoxRequestUDFs";
            this.groupBoxRequestUDFs.TabStop = false;
            // 
            // propertyListPickerControlRequest
            // 
            resources.ApplyResources(this.propertyListPickerControlRequest, "propertyListPickerControlRequest");
            this.propertyListPickerControlRequest.ConfigTypeName = "LanneDex.CrossFire.Common.Shared.PropertyGroup";
            this.propertyListPickerControlRequest.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.accessRequestSiteBindingSource, "RequestUDFFieldList", true));
            this.propertyListPickerControlRequest.DataObject = null;
            this.propertyListPickerControlRequest.EncodedValue = "";
            this.propertyListPickerControlRequest.Name = "propertyListPickerControlRequest";
            this.propertyListPickerControlRequest.OwnerType = "LanneDex.NextGen.Common.SecurityObjects.AccessRequestCustom";
            this.propertyListPickerControlRequest.RowLimit = 20;
            this.propertyListPickerControlRequest.ShowIsManadatoryColumn = true;
            this.propertyListPickerControlRequest.ShowUpDownButtons = true;
            this.propertyListPickerControlRequest.Value = null;
            // 
            // groupBoxPersonnelFields
            // 
            this.groupBoxPersonnelFields.Controls.Add(this.propertyListPickerControlPersonnel);
            this.groupBoxPersonnelFields.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxPersonnelFields, "groupBoxPersonnelFields");
            this.groupBoxPersonnelFields.Name = "groupBoxPersonnelFields";
            this.groupBoxPersonnelFields.TabStop = false;
            // 
            // propertyListPickerControlPersonnel
            // 
            resources.ApplyResources(this.propertyListPickerControlPersonnel, "propertyListPickerControlPersonnel");
            this.propertyListPickerControlPersonnel.ConfigTypeName = "LanneDex.CrossFire.Common.Shared.PropertyGroup";
            this.propertyListPickerControlPersonnel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.accessRequestSiteBindingSource, "PersonnelFieldList", true));
            this.propertyListPickerControlPersonnel.DataObject = null;
            this.propertyListPickerControlPersonnel.EncodedValue = "";
            this.propertyListPickerControlPersonnel.Name = "propertyListPickerControlPersonnel";
            this.propertyListPickerControlPersonnel.OwnerType = "LanneDex.NextGen.Common.SecurityObjects.Personnel";
            this.propertyListPickerControlPersonnel.RowLimit = 20;
            this.propertyListPickerControlPersonnel.ShowIsManadatoryColumn = true;
            this.propertyListPickerControlPersonnel.ShowUpDownButtons = true;
            this.propertyListPickerControlPersonnel.Value = null;
            // 
            // labelGeneralInformation
            // 
            resources.ApplyResources(this.labelGeneralInformation, "labelGeneralInformation");
            this.labelGeneralInformation.Name = "labelGeneralInformation";
            // 
            // textBoxGeneralInformation
            // 
            resources.ApplyResources(this.textBoxGeneralInformation, "textBoxGeneralInformation");
            this.textBoxGeneralInformation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.accessRequestSiteBindingSource, "GeneralInformation", true));
            this.textBoxGeneralInformation.Name = "textBoxGeneralInformation";
            // 
            // tabPageRequestors
            // 
            this.tabPageRequestors.Controls.Add(this.groupBoxRequestors);
            resources.ApplyResources(this.tabPageRequestors, "tabPageRequestors");
            this.tabPageRequestors.Name = "tabPageRequestors";
            this.tabPageRequestors.UseVisualStyleBackColor = true;
            // 
            // tabPageClearances
            // 
            this.tabPageClearances.Controls.Add(this.groupBoxClearances);
            resources.ApplyResources(this.tabPageClearances, "tabPageClearances");
            this.tabPageClearances.Name = "tabPageClearances";
            this.tabPageClearances.UseVisualStyleBackColor = true;
            // 
            // tabPagePersonnel
            // 
            this.tabPagePersonnel.Controls.Add(this.groupBoxPersonnelSelectionRules);
            resources.ApplyResources(this.tabPagePersonnel, "tabPagePersonnel");
            this.tabPagePersonnel.Name = "tabPagePersonnel";
            this.tabPagePersonnel.UseVisualStyleBackColor = true;
            // 
            // AccessRequestSiteEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlAccessRequestSite);
            this.Name = "AccessRequestSiteEditControl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accessRequestSiteBindingSource)).EndInit();
            this.groupBoxRequestors.ResumeLayout(false);
            this.splitContainerHosts.Panel1.ResumeLayout(false);
            this.splitContainerHosts.Panel1.PerformLayout();
            this.splitContainerHosts.Panel2.ResumeLayout(false);
            this.splitContainerHosts.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerHosts)).EndInit();
            this.splitContainerHosts.ResumeLayout(false);
            this.groupBoxClearances.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBoxPersonnelSelectionRules.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabControlAccessRequestSite.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxAccessRequestDetails.ResumeLayout(false);
            this.groupBoxAccessRequestDetails.PerformLayout();
            this.groupBoxRequestUDFs.ResumeLayout(false);
            this.groupBoxPersonnelFields.ResumeLayout(false);
            this.tabPageRequestors.ResumeLayout(false);
            this.tabPageClearances.ResumeLayout(false);
            this.tabPagePersonnel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.BindingSource accessRequestSiteBindingSource;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private ControlLibrary.RadioButton radioButtonCustomRequestors;
        private ControlLibrary.RadioButton radioButtonRequestorsInPartition;
        private ControlLibrary.RadioButton radioButtonAllRequestors;
        private ControlLibrary.ObjectListPickerControl objectListInclusionRequestor;
        private ControlLibrary.RadioButton radioButtonCustomClearances;
        private ControlLibrary.RadioButton radioButtonClearancesInPartition;
        private ControlLibrary.RadioButton radioButtonAllClearances;
        private ControlLibrary.ObjectListPickerControl objectListInclusionClearance;
        private ControlLibrary.RadioButton radioButtonCustomPersonnel;
        private ControlLibrary.RadioButton radioButtonEveryoneInSitePartition;
        private ControlLibrary.RadioButton radioButtonEveryone;
        private ControlLibrary.ObjectListPickerControl objectListInclusionPersonnel;
        private System.Windows.Forms.GroupBox groupBoxRequestors;
        private System.Windows.Forms.SplitContainer splitContainerHosts;
        private System.Windows.Forms.Label labelExclusionListRequestor;
        private ControlLibrary.ObjectListPickerControl objectListExclusionRequestor;
        private System.Windows.Forms.GroupBox groupBoxClearances;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label labelExclusionListClearance;
        private ControlLibrary.ObjectListPickerControl objectListExclusionClearance;
        private System.Windows.Forms.GroupBox groupBoxPersonnelSelectionRules;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private ControlLibrary.RadioButton radioButtonOnlyForMyself;
        private System.Windows.Forms.Label label1;
        private ControlLibrary.ObjectListPickerControl objectListExclusionPersonnel;
        private System.Windows.Forms.TabControl tabControlAccessRequestSite;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private ControlLibrary.GroupBox groupBoxAccessRequestDetails;
        private ControlLibrary.GroupBox groupBoxRequestUDFs;
        private ControlLibrary.PropertyListPickerControl propertyListPickerControlRequest;
        private ControlLibrary.GroupBox groupBoxPersonnelFields;
        private ControlLibrary.PropertyListPickerControl propertyListPickerControlPersonnel;
        private System.Windows.Forms.Label labelGeneralInformation;
        private ControlLibrary.TextBox textBoxGeneralInformation;
        private System.Windows.Forms.TabPage tabPageRequestors;
        private System.Windows.Forms.TabPage tabPageClearances;
        private System.Windows.Forms.TabPage tabPagePersonnel;
    }
}
