namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    partial class AssaAbloyDoorEditControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider DoorErrorProvider;
        private System.Windows.Forms.HelpProvider DoorErrorHelpProvider;
        private System.Windows.Forms.BindingSource AssaAbloyDoorBindingSource;
        private System.Windows.Forms.ToolTip DoorToolTip;
        private System.Windows.Forms.TabControl tabControlAAbDoor;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.GroupBox groupBoxAlarmConfiguration;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBoxReader;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlReader;
        private System.Windows.Forms.Label labelReader;
        private System.Windows.Forms.GroupBox groupBoxConfiguration;
        private System.Windows.Forms.Label labelAltUnlockTime;
        private System.Windows.Forms.Label labelUnlockTime;
        private System.Windows.Forms.Label labelShntTime;
        private System.Windows.Forms.TabPage tabPageTriggers;
        private System.Windows.Forms.GroupBox groupBoxTriggers;
        private System.Windows.Forms.TabPage tabPageStatus;
        private System.Windows.Forms.GroupBox groupBoxStatus;
        private System.Windows.Forms.TextBox textBoxOpenStatus;
        private System.Windows.Forms.TextBox textBoxModeStatus;
        private System.Windows.Forms.TextBox textBoxAlarmState;
        private System.Windows.Forms.Label labelOpenStatus;
        private System.Windows.Forms.Label labelModeStatus;
        private System.Windows.Forms.Label labelAlarmState;
        private System.Windows.Forms.TextBox textBoxAdmitStatus;
        private System.Windows.Forms.Label labelAdmitStatus;
        private System.Windows.Forms.TabPage tabPageGroups;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxAltUnlockTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxUnlockTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textboxShuntTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxSecuredRXHeld;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxSecuredDoorSecured;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxSecuredAccessDenied;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxSecuredAccessGranted;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxSecuredDoorOpen;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxSecuredDoorForced;
        private System.Windows.Forms.GroupBox groupBox1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxPassageDoorOpen;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxPassageDoorSecured;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxPassageRxHeld;
        private System.Windows.Forms.GroupBox groupBoxDBStatusMessage;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBox2;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBox;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkboxEscapeReturnAllowed;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkBoxPassageAccessDenied;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssaAbloyDoorEditControl));
            this.DoorErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.DoorErrorHelpProvider = new System.Windows.Forms.HelpProvider();
            this.chkBoxSecuredRXHeld = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.AssaAbloyDoorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chkBoxSecuredAccessGranted = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxSecuredAccessDenied = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxSecuredDoorSecured = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxSecuredDoorForced = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxSecuredDoorOpen = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkBoxPassageAccessDenied = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxPassageDoorOpen = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxPassageDoorSecured = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBoxPassageRxHeld = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBox2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.chkboxEscapeReturnAllowed = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.DoorToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.textBoxAltUnlockTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxUnlockTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textboxShuntTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.tabPageGroups = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.textBoxOpenStatus = new System.Windows.Forms.TextBox();
            this.textBoxModeStatus = new System.Windows.Forms.TextBox();
            this.textBoxAlarmState = new System.Windows.Forms.TextBox();
            this.labelOpenStatus = new System.Windows.Forms.Label();
            this.labelModeStatus = new System.Windows.Forms.Label();
            this.labelAlarmState = new System.Windows.Forms.Label();
            this.textBoxAdmitStatus = new System.Windows.Forms.TextBox();
            this.labelAdmitStatus = new System.Windows.Forms.Label();
            this.tabPageTriggers = new System.Windows.Forms.TabPage();
            this.groupBoxTriggers = new System.Windows.Forms.GroupBox();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxDBStatusMessage = new System.Windows.Forms.GroupBox();
            this.groupBoxAlarmConfiguration = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBoxReader = new System.Windows.Forms.GroupBox();
            this.selectionControlReader = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelReader = new System.Windows.Forms.Label();
            this.groupBoxConfiguration = new System.Windows.Forms.GroupBox();
            this.labelAltUnlockTime = new System.Windows.Forms.Label();
            this.labelUnlockTime = new System.Windows.Forms.Label();
            this.labelShntTime = new System.Windows.Forms.Label();
            this.tabControlAAbDoor = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.DoorErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AssaAbloyDoorBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabPageGroups.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            this.tabPageTriggers.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxDBStatusMessage.SuspendLayout();
            this.groupBoxAlarmConfiguration.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBoxReader.SuspendLayout();
            this.groupBoxConfiguration.SuspendLayout();
            this.tabControlAAbDoor.SuspendLayout();
            this.SuspendLayout();
            // 
            // DoorErrorProvider
            // 
            this.DoorErrorProvider.ContainerControl = this;
            // 
            // chkBoxSecuredRXHeld
            // 
            resources.ApplyResources(this.chkBoxSecuredRXHeld, "chkBoxSecuredRXHeld");
            this.chkBoxSecuredRXHeld.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.AssaAbloyDoorBindingSource, "SecuredRxHeld", true));
            this.chkBoxSecuredRXHeld.Name = "chkBoxSecuredRXHeld";
            this.chkBoxSecuredRXHeld.ReadOnlyProperty = false;
            this.DoorErrorHelpProvider.SetShowHelp(this.chkBoxSecuredRXHeld, ((bool)(resources.GetObject("chkBoxSecuredRXHeld.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.chkBoxSecuredRXHeld, resources.GetString("chkBoxSecuredRXHeld.ToolTip"));
            this.chkBoxSecuredRXHeld.UseVisualStyleBackColor = true;
            // 
            // chkBoxSecuredAccessGranted
            // 
            resources.ApplyResources(this.chkBoxSecuredAccessGranted, "chkBoxSecuredAccessGranted");
            this.chkBoxSecuredAccessGranted.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.AssaAbloyDoorBindingSource, "SecuredAccessGranted", true));
            this.chkBoxSecuredAccessGranted.Name = "chkBoxSecuredAccessGranted";
            this.chkBoxSecuredAccessGranted.ReadOnlyProperty = false;
            this.DoorErrorHelpProvider.SetShowHelp(this.chkBoxSecuredAccessGranted, ((bool)(resources.GetObject("chkBoxSecuredAccessGranted.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.chkBoxSecuredAccessGranted, resources.GetString("chkBoxSecuredAccessGranted.ToolTip"));
            this.chkBoxSecuredAccessGranted.UseVisualStyleBackColor = true;
            // 
            // chkBoxSecuredAccessDenied
            // 
            resources.ApplyResources(this.chkBoxSecuredAccessDenied, "chkBoxSecuredAccessDenied");
            this.chkBoxSecuredAccessDenied.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.AssaAbloyDoorBindingSource, "SecuredAccessDenied", true));
            this.chkBoxSecuredAccessDenied.Name = "chkBoxSecuredAccessDenied";
            this.chkBoxSecuredAccessDenied.ReadOnlyProperty = false;
            this.DoorErrorHelpProvider.SetShowHelp(this.chkBoxSecuredAccessDenied, ((bool)(resources.GetObject("chkBoxSecuredAccessDenied.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.chkBoxSecuredAccessDenied, resources.GetString("chkBoxSecuredAccessDenied.ToolTip"));
            this.chkBoxSecuredAccessDenied.UseVisualStyleBackColor = true;
            // 
            // chkBoxSecuredDoorSecured
            // 
            resources.ApplyResources(this.chkBoxSecuredDoorSecured, "chkBoxSecuredDoorSecured");
            this.chkBoxSecuredDoorSecured.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.AssaAbloyDoorBindingSource, "SecuredDoorSecured", true));
            this.chkBoxSecuredDoorSecured.Name = "chkBoxSecuredDoorSecured";
            this.chkBoxSecuredDoorSecured.ReadOnlyProperty = false;
            this.DoorErrorHelpProvider.SetShowHelp(this.chkBoxSecuredDoorSecured, ((bool)(resources.GetObject("chkBoxSecuredDoorSecured.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.chkBoxSecuredDoorSecured, resources.GetString("chkBoxSecuredDoorSecured.ToolTip"));
            this.chkBoxSecuredDoorSecured.UseVisualStyleBackColor = true;
            // 
            // chkBoxSecuredDoorForced
            // 
            resources.ApplyResources(this.chkBoxSecuredDoorForced, "chkBoxSecuredDoorForced");
            this.chkBoxSecuredDoorForced.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.AssaAbloyDoorBindingSource, "SecuredDoorForced", true));
            this.chkBoxSecuredDoorForced.Name = "chkBoxSecuredDoorForced";
            this.chkBoxSecuredDoorForced.ReadOnlyProperty = false;
            this.DoorErrorHelpProvider.SetShowHelp(this.chkBoxSecuredDoorForced, ((bool)(resources.GetObject("chkBoxSecuredDoorForced.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.chkBoxSecuredDoorForced, resources.GetString("chkBoxSecuredDoorForced.ToolTip"));
            this.chkBoxSecuredDoorForced.UseVisualStyleBackColor = true;
            // 
            // chkBoxSecuredDoorOpen
            // 
            resources.ApplyResources(this.chkBoxSecuredDoorOpen, "chkBoxSecuredDoorOpen");
            this.chkBoxSecuredDoorOpen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.AssaAbloyDoorBindingSource, "SecuredDoorOpen", true));
            this.chkBoxSecuredDoorOpen.Name = "chkBoxSecuredDoorOpen";
            this.chkBoxSecuredDoorOpen.ReadOnlyProperty = false;
            this.DoorErrorHelpProvider.SetShowHelp(this.chkBoxSecuredDoorOpen, ((bool)(resources.GetObject("chkBoxSecuredDoorOpen.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.chkBoxSecuredDoorOpen, resources.GetString("chkBoxSecuredDoorOpen.ToolTip"));
            this.chkBoxSecuredDoorOpen.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkBoxPassageAccessDenied);
            this.groupBox1.Controls.Add(this.chkBoxPassageDoorOpen);
            this.groupBox1.Controls.Add(this.chkBoxPassageDoorSecured);
            this.groupBox1.Controls.Add(this.chkBoxPassageRxHeld);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.DoorErrorHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // chkBoxPassageAccessDenied
            // 
            resources.ApplyResources(this.chkBoxPassageAccessDenied, "chkBoxPassageAccessDenied");
            this.chkBoxPassageAccessDenied.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.AssaAbloyDoorBindingSource, "PassageAccessDenied", true));
            this.chkBoxPassageAccessDenied.Name = "chkBoxPassageAccessDenied";
            this.chkBoxPassageAccessDenied.ReadOnlyProperty = false;
            this.DoorErrorHelpProvider.SetShowHelp(this.chkBoxPassageAccessDenied, ((bool)(resources.GetObject("chkBoxPassageAccessDenied.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.chkBoxPassageAccessDenied, resources.GetString("chkBoxPassageAccessDenied.ToolTip"));
            this.chkBoxPassageAccessDenied.UseVisualStyleBackColor = true;
            // 
            // chkBoxPassageDoorOpen
            // 
            resources.ApplyResources(this.chkBoxPassageDoorOpen, "chkBoxPassageDoorOpen");
            this.chkBoxPassageDoorOpen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.AssaAbloyDoorBindingSource, "PassageDoorOpen", true));
            this.chkBoxPassageDoorOpen.Name = "chkBoxPassageDoorOpen";
            this.chkBoxPassageDoorOpen.ReadOnlyProperty = false;
            this.DoorErrorHelpProvider.SetShowHelp(this.chkBoxPassageDoorOpen, ((bool)(resources.GetObject("chkBoxPassageDoorOpen.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.chkBoxPassageDoorOpen, resources.GetString("chkBoxPassageDoorOpen.ToolTip"));
            this.chkBoxPassageDoorOpen.UseVisualStyleBackColor = true;
            // 
            // chkBoxPassageDoorSecured
            // 
            resources.ApplyResources(this.chkBoxPassageDoorSecured, "chkBoxPassageDoorSecured");
            this.chkBoxPassageDoorSecured.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.AssaAbloyDoorBindingSource, "PassageDoorSecured", true));
            this.chkBoxPassageDoorSecured.Name = "chkBoxPassageDoorSecured";
            this.chkBoxPassageDoorSecured.ReadOnlyProperty = false;
            this.DoorErrorHelpProvider.SetShowHelp(this.chkBoxPassageDoorSecured, ((bool)(resources.GetObject("chkBoxPassageDoorSecured.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.chkBoxPassageDoorSecured, resources.GetString("chkBoxPassageDoorSecured.ToolTip"));
            this.chkBoxPassageDoorSecured.UseVisualStyleBackColor = true;
            // 
            // chkBoxPassageRxHeld
            // 
            resources.ApplyResources(this.chkBoxPassageRxHeld, "chkBoxPassageRxHeld");
            this.chkBoxPassageRxHeld.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.AssaAbloyDoorBindingSource, "PassageRxHeld", true));
            this.chkBoxPassageRxHeld.Name = "chkBoxPassageRxHeld";
            this.chkBoxPassageRxHeld.ReadOnlyProperty = false;
            this.DoorErrorHelpProvider.SetShowHelp(this.chkBoxPassageRxHeld, ((bool)(resources.GetObject("chkBoxPassageRxHeld.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.chkBoxPassageRxHeld, resources.GetString("chkBoxPassageRxHeld.ToolTip"));
            this.chkBoxPassageRxHeld.UseVisualStyleBackColor = true;
            // 
            // chkBox
            // 
            resources.ApplyResources(this.chkBox, "chkBox");
            this.chkBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.AssaAbloyDoorBindingSource, "SendToJournal", true));
            this.chkBox.Name = "chkBox";
            this.chkBox.ReadOnlyProperty = false;
            this.DoorErrorHelpProvider.SetShowHelp(this.chkBox, ((bool)(resources.GetObject("chkBox.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.chkBox, resources.GetString("chkBox.ToolTip"));
            this.chkBox.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.AssaAbloyDoorBindingSource, "SendToMonitorStation", true));
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.ReadOnlyProperty = false;
            this.DoorErrorHelpProvider.SetShowHelp(this.checkBox2, ((bool)(resources.GetObject("checkBox2.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.checkBox2, resources.GetString("checkBox2.ToolTip"));
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // chkboxEscapeReturnAllowed
            // 
            resources.ApplyResources(this.chkboxEscapeReturnAllowed, "chkboxEscapeReturnAllowed");
            this.chkboxEscapeReturnAllowed.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.AssaAbloyDoorBindingSource, "EscapeReturnAllowed", true));
            this.chkboxEscapeReturnAllowed.Name = "chkboxEscapeReturnAllowed";
            this.chkboxEscapeReturnAllowed.ReadOnlyProperty = false;
            this.DoorErrorHelpProvider.SetShowHelp(this.chkboxEscapeReturnAllowed, ((bool)(resources.GetObject("chkboxEscapeReturnAllowed.ShowHelp"))));
            this.DoorToolTip.SetToolTip(this.chkboxEscapeReturnAllowed, resources.GetString("chkboxEscapeReturnAllowed.ToolTip"));
            this.chkboxEscapeReturnAllowed.UseVisualStyleBackColor = true;
            // 
            // textBoxAltUnlockTime
            // 
            this.textBoxAltUnlockTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AssaAbloyDoorBindingSource, "ABAltUnlockTime", true));
            resources.ApplyResources(this.textBoxAltUnlockTime, "textBoxAltUnlockTime");
            this.textBoxAltUnlockTime.Name = "textBoxAltUnlockTime";
            this.DoorToolTip.SetToolTip(this.textBoxAltUnlockTime, resources.GetString("textBoxAltUnlockTime.ToolTip"));
            // 
            // textBoxUnlockTime
            // 
            this.textBoxUnlockTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AssaAbloyDoorBindingSource, "ABUnlockTime", true));
            resources.ApplyResources(this.textBoxUnlockTime, "textBoxUnlockTime");
            this.textBoxUnlockTime.Name = "textBoxUnlockTime";
            this.DoorToolTip.SetToolTip(this.textBoxUnlockTime, resources.GetString("textBoxUnlockTime.ToolTip"));
            // 
            // textboxShuntTime
            // 
            this.textboxShuntTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AssaAbloyDoorBindingSource, "ABShuntTime", true));
            resources.ApplyResources(this.textboxShuntTime, "textboxShuntTime");
            this.textboxShuntTime.Name = "textboxShuntTime";
            this.DoorToolTip.SetToolTip(this.textboxShuntTime, resources.GetString("textboxShuntTime.ToolTip"));
            // 
            // tabPageGroups
            // 
            this.tabPageGroups.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
            this.tabPageGroups.Name = "tabPageGroups";
            this.tabPageGroups.UseVisualStyleBackColor = true;
            this.tabPageGroups.Enter += new System.EventHandler(this.tabPageGroups_Enter);
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.groupBoxGroups.TabStop = false;
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.groupBoxStatus);
            resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Controls.Add(this.textBoxOpenStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxModeStatus);
            this.groupBoxStatus.Controls.Add(this.textBoxAlarmState);
            this.groupBoxStatus.Controls.Add(this.labelOpenStatus);
            this.groupBoxStatus.Controls.Add(this.labelModeStatus);
            this.groupBoxStatus.Controls.Add(this.labelAlarmState);
            this.groupBoxStatus.Controls.Add(this.textBoxAdmitStatus);
            this.groupBoxStatus.Controls.Add(this.labelAdmitStatus);
            resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.TabStop = false;
            // 
            // textBoxOpenStatus
            // 
            resources.ApplyResources(this.textBoxOpenStatus, "textBoxOpenStatus");
            this.textBoxOpenStatus.Name = "textBoxOpenStatus";
            // 
            // textBoxModeStatus
            // 
            resources.ApplyResources(this.textBoxModeStatus, "textBoxModeStatus");
            this.textBoxModeStatus.Name = "textBoxModeStatus";
            // 
            // textBoxAlarmState
            // 
            resources.ApplyResources(this.textBoxAlarmState, "textBoxAlarmState");
            this.textBoxAlarmState.Name = "textBoxAlarmState";
            // 
            // labelOpenStatus
            // 
            resources.ApplyResources(this.labelOpenStatus, "labelOpenStatus");
            this.labelOpenStatus.Name = "labelOpenStatus";
            // 
            // labelModeStatus
            // 
            resources.ApplyResources(this.labelModeStatus, "labelModeStatus");
            this.labelModeStatus.Name = "labelModeStatus";
            // 
            // labelAlarmState
            // 
            resources.ApplyResources(this.labelAlarmState, "labelAlarmState");
            this.labelAlarmState.Name = "labelAlarmState";
            // 
            // textBoxAdmitStatus
            // 
            resources.ApplyResources(this.textBoxAdmitStatus, "textBoxAdmitStatus");
            this.textBoxAdmitStatus.Name = "textBoxAdmitStatus";
            // 
            // labelAdmitStatus
            // 
            resources.ApplyResources(this.labelAdmitStatus, "labelAdmitStatus");
            this.labelAdmitStatus.Name = "labelAdmitStatus";
            // 
            // tabPageTriggers
            // 
            this.tabPageTriggers.Controls.Add(this.groupBoxTriggers);
            resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
            this.tabPageTriggers.Name = "tabPageTriggers";
            this.tabPageTriggers.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            this.groupBoxTriggers.Name = "groupBoxTriggers";
            this.groupBoxTriggers.TabStop = false;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBoxDBStatusMessage);
            this.tabPageGeneral.Controls.Add(this.groupBoxAlarmConfiguration);
            this.tabPageGeneral.Controls.Add(this.groupBoxReader);
            this.tabPageGeneral.Controls.Add(this.groupBoxConfiguration);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxDBStatusMessage
            // 
            this.groupBoxDBStatusMessage.Controls.Add(this.checkBox2);
            this.groupBoxDBStatusMessage.Controls.Add(this.chkBox);
            resources.ApplyResources(this.groupBoxDBStatusMessage, "groupBoxDBStatusMessage");
            this.groupBoxDBStatusMessage.Name = "groupBoxDBStatusMessage";
            this.groupBoxDBStatusMessage.TabStop = false;
            // 
            // groupBoxAlarmConfiguration
            // 
            this.groupBoxAlarmConfiguration.Controls.Add(this.groupBox1);
            this.groupBoxAlarmConfiguration.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.groupBoxAlarmConfiguration, "groupBoxAlarmConfiguration");
            this.groupBoxAlarmConfiguration.Name = "groupBoxAlarmConfiguration";
            this.groupBoxAlarmConfiguration.TabStop = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.chkBoxSecuredDoorOpen);
            this.groupBox6.Controls.Add(this.chkBoxSecuredDoorForced);
            this.groupBox6.Controls.Add(this.chkBoxSecuredDoorSecured);
            this.groupBox6.Controls.Add(this.chkBoxSecuredAccessDenied);
            this.groupBox6.Controls.Add(this.chkBoxSecuredAccessGranted);
            this.groupBox6.Controls.Add(this.chkBoxSecuredRXHeld);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // groupBoxReader
            // 
            this.groupBoxReader.Controls.Add(this.selectionControlReader);
            this.groupBoxReader.Controls.Add(this.labelReader);
            resources.ApplyResources(this.groupBoxReader, "groupBoxReader");
            this.groupBoxReader.Name = "groupBoxReader";
            this.groupBoxReader.TabStop = false;
            // 
            // selectionControlReader
            // 
            this.selectionControlReader.ClientComp = null;
            this.selectionControlReader.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.AssaAbloyDoorBindingSource, "Reader", true));
            this.selectionControlReader.DisableNewOption = false;
            this.selectionControlReader.EnableGroupToolbar = true;
            this.selectionControlReader.GlobalOnlyOverride = false;
            this.selectionControlReader.GroupsEnabled = false;
            this.selectionControlReader.Info = null;
            resources.ApplyResources(this.selectionControlReader, "selectionControlReader");
            this.selectionControlReader.Name = "selectionControlReader";
            this.selectionControlReader.ObjectCountThreshold = 2500;
            this.selectionControlReader.ObjectsEnabled = true;
            this.selectionControlReader.ReadOnly = false;
            this.selectionControlReader.SelectionColumns = null;
            this.selectionControlReader.StaticDisplayList = null;
            this.selectionControlReader.ValidPropertyList = new string[0];
            this.selectionControlReader.WhereClause = "Template = 0";
            this.selectionControlReader.SelectionPressedHandler += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl.SelectionControlPressed(this.selectionControlReader_SelectionPressedHandler);
            // 
            // labelReader
            // 
            resources.ApplyResources(this.labelReader, "labelReader");
            this.labelReader.Name = "labelReader";
            // 
            // groupBoxConfiguration
            // 
            this.groupBoxConfiguration.Controls.Add(this.chkboxEscapeReturnAllowed);
            this.groupBoxConfiguration.Controls.Add(this.textBoxAltUnlockTime);
            this.groupBoxConfiguration.Controls.Add(this.textBoxUnlockTime);
            this.groupBoxConfiguration.Controls.Add(this.textboxShuntTime);
            this.groupBoxConfiguration.Controls.Add(this.labelAltUnlockTime);
            this.groupBoxConfiguration.Controls.Add(this.labelUnlockTime);
            this.groupBoxConfiguration.Controls.Add(this.labelShntTime);
            resources.ApplyResources(this.groupBoxConfiguration, "groupBoxConfiguration");
            this.groupBoxConfiguration.Name = "groupBoxConfiguration";
            this.groupBoxConfiguration.TabStop = false;
            // 
            // labelAltUnlockTime
            // 
            resources.ApplyResources(this.labelAltUnlockTime, "labelAltUnlockTime");
            this.labelAltUnlockTime.Name = "labelAltUnlockTime";
            // 
            // labelUnlockTime
            // 
            resources.ApplyResources(this.labelUnlockTime, "labelUnlockTime");
            this.labelUnlockTime.Name = "labelUnlockTime";
            // 
            // labelShntTime
            // 
            resources.ApplyResources(this.labelShntTime, "labelShntTime");
            this.labelShntTime.Name = "labelShntTime";
            // 
            // tabControlAAbDoor
            // 
            this.tabControlAAbDoor.Controls.Add(this.tabPageGeneral);
            this.tabControlAAbDoor.Controls.Add(this.tabPageTriggers);
            this.tabControlAAbDoor.Controls.Add(this.tabPageStatus);
            this.tabControlAAbDoor.Controls.Add(this.tabPageGroups);
            resources.ApplyResources(this.tabControlAAbDoor, "tabControlAAbDoor");
            this.tabControlAAbDoor.Name = "tabControlAAbDoor";
            this.tabControlAAbDoor.SelectedIndex = 0;
            // 
            // AssaAbloyDoorEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlAAbDoor);
            this.Name = "AssaAbloyDoorEditControl";
            ((System.ComponentModel.ISupportInitialize)(this.DoorErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AssaAbloyDoorBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageGroups.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            this.tabPageTriggers.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxDBStatusMessage.ResumeLayout(false);
            this.groupBoxDBStatusMessage.PerformLayout();
            this.groupBoxAlarmConfiguration.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBoxReader.ResumeLayout(false);
            this.groupBoxConfiguration.ResumeLayout(false);
            this.groupBoxConfiguration.PerformLayout();
            this.tabControlAAbDoor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
