namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    public partial class PersonnelEditControl : System.Windows.Forms.UserControl, LanneDex.CrossFire.Client.Core.IClientComponentControlBuilder, LanneDex.CrossFire.Client.Core.IClientComponentControlEvents, LanneDex.CrossFire.Common.Interfaces.ICrossfireUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelEditControl));
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.PersonnelErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.PersonnelHelpProvider = new System.Windows.Forms.HelpProvider();
            this.dateTimePickerActivationDateTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.labelText1 = new System.Windows.Forms.Label();
            this.labelText2 = new System.Windows.Forms.Label();
            this.labelText3 = new System.Windows.Forms.Label();
            this.labelText4 = new System.Windows.Forms.Label();
            this.labelText5 = new System.Windows.Forms.Label();
            this.personnelTabControl = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.buttonAssistanceRequest = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionButton();
            this.checkBoxOnWatchList = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.PersonnelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBoxIdScan = new System.Windows.Forms.GroupBox();
            this.btnIDScan = new System.Windows.Forms.Button();
            this.cbIDType = new System.Windows.Forms.ComboBox();
            this.groupBoxEscortOptions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.comboBoxSupervision = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.labelSupervision = new System.Windows.Forms.Label();
            this.comboBoxEscortOption = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.labelEscortOption = new System.Windows.Forms.Label();
            this.textBoxPartition = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelPartition = new System.Windows.Forms.Label();
            this.groupBoxPIN = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelPIN = new System.Windows.Forms.Label();
            this.textBoxPINGeneralTab = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.groupBoxLastEdit = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxLastEditedBy = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxLastEditedOn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelLastEditBy = new System.Windows.Forms.Label();
            this.labelLastEditDate = new System.Windows.Forms.Label();
            this.labelOperatorSelection = new System.Windows.Forms.Label();
            this.selectionControlOperator = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.groupBoxOptions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.checkBoxADAPINExempt = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxCanPerformGuardTour = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxInactivityExempt = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxIntrusionZone = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxIssueKeypadCmd = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxAPEvent = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxAPBExempt = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxNoticed = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxADA = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxDisabled = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.labelPersonnelType = new System.Windows.Forms.Label();
            this.selectionControlPersonnelType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelPersonnelID = new System.Windows.Forms.Label();
            this.textBoxPersonnelID = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelLastName = new System.Windows.Forms.Label();
            this.labelMiddleName = new System.Windows.Forms.Label();
            this.textBoxLastName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxMiddleName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelFirstName = new System.Windows.Forms.Label();
            this.textBoxFirstName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.tabPageCredentials = new System.Windows.Forms.TabPage();
            this.tabControlCredentialInfo = new System.Windows.Forms.TabControl();
            this.tabPageGeneralCredential = new System.Windows.Forms.TabPage();
            this.groupBoxExtendedCard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxCHUID = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCardInt4 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.CredentialBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textBoxCardInt3 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCardInt2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCardInt1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxHMAC = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCredentialIssue = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCredentialSeries = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxSystemCode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxAgencyCode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelCHUID = new System.Windows.Forms.Label();
            this.labelCardInt4 = new System.Windows.Forms.Label();
            this.labelCardInt3 = new System.Windows.Forms.Label();
            this.labelCardInt2 = new System.Windows.Forms.Label();
            this.labelCardInt1 = new System.Windows.Forms.Label();
            this.labelHMAC = new System.Windows.Forms.Label();
            this.labelCredIssue = new System.Windows.Forms.Label();
            this.labelCredSeries = new System.Windows.Forms.Label();
            this.labelSystemCode = new System.Windows.Forms.Label();
            this.labelAgencyCode = new System.Windows.Forms.Label();
            this.groupBoxPINOnly = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.btnAutoGenPINOnly = new System.Windows.Forms.Button();
            this.labelPINOnly = new System.Windows.Forms.Label();
            this.textBoxPINCredentialTab = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.groupBoxMiscellaneous = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxOrganizationalIdentifier = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelOrgaIdentifier = new System.Windows.Forms.Label();
            this.textBoxOrganizationalCategory = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelOrgCategory = new System.Windows.Forms.Label();
            this.textBoxAssociationCategory = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelAssocCategory = new System.Windows.Forms.Label();
            this.textBoxPersonnelIdentifier = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelPersonnelIdentifier = new System.Windows.Forms.Label();
            this.groupBoxCredentialStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.checkBoxBLEEnabled = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxTemporary = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxDisabledByInactivity = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkboxDisabledCredential = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxExpired = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxStolen = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxLost = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBoxStandardCard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelSmartID = new System.Windows.Forms.Label();
            this.textBoxSmartID = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.btnGenRndCardNum = new System.Windows.Forms.Button();
            this.labelBadgeLayout = new System.Windows.Forms.Label();
            this.labelIssueLevel = new System.Windows.Forms.Label();
            this.textBoxIssueCode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.selectionControlBadgeLayout = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelFacilityCode = new System.Windows.Forms.Label();
            this.textBoxFacilityCode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelEncodedCardnum = new System.Windows.Forms.Label();
            this.textBoxCardnum = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.dateTimePickerExpirationDateTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.labelActivationDate = new System.Windows.Forms.Label();
            this.labelDeactivationDate = new System.Windows.Forms.Label();
            this.tabPageUserDefinedFields = new System.Windows.Forms.TabPage();
            this.panelUdfEditorCards = new System.Windows.Forms.Panel();
            this.tableCredentialUdfEditors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            this.dgvCards = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.CredentialId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GenerateCardNumber = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.AccessType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CHUIDFormat = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.CardStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripCards = new System.Windows.Forms.ToolStrip();
            this.BtnAddCard = new System.Windows.Forms.ToolStripButton();
            this.btnAddPIN = new System.Windows.Forms.ToolStripButton();
            this.BtnRemoveCard = new System.Windows.Forms.ToolStripButton();
            this.btnValidateCHUID = new System.Windows.Forms.ToolStripButton();
            this.btnSelectTemporary = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lblLostStolen = new System.Windows.Forms.ToolStripLabel();
            this.tabPageClearance = new System.Windows.Forms.TabPage();
            this.groupBoxClearances = new System.Windows.Forms.GroupBox();
            this.comboBoxClearanceFilter = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.labelClearanceFilter = new System.Windows.Forms.Label();
            this.dgvClearances = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ClearanceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClearancePartition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClearDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OnMAS = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClearStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClearEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClearNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripClearance = new System.Windows.Forms.ToolStrip();
            this.BtnAddClearance = new System.Windows.Forms.ToolStripButton();
            this.BtnRemoveClearance = new System.Windows.Forms.ToolStripButton();
            this.btnCheckMAS = new System.Windows.Forms.ToolStripButton();
            this.tabPageCustomer = new System.Windows.Forms.TabPage();
            this.groupBoxAdditionalFields = new System.Windows.Forms.GroupBox();
            this.textBoxInt6 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelInt6 = new System.Windows.Forms.Label();
            this.labelText12 = new System.Windows.Forms.Label();
            this.textBoxText12 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelText11 = new System.Windows.Forms.Label();
            this.textBoxText11 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.checkBoxLogical2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxLogical1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.labelDate2 = new System.Windows.Forms.Label();
            this.labelDate1 = new System.Windows.Forms.Label();
            this.dateTimePickerDate2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.dateTimePickerDate1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.textBoxInt5 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxInt4 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxInt3 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxInt2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelInt5 = new System.Windows.Forms.Label();
            this.labelInt4 = new System.Windows.Forms.Label();
            this.labelInt3 = new System.Windows.Forms.Label();
            this.labelInt2 = new System.Windows.Forms.Label();
            this.labelInt1 = new System.Windows.Forms.Label();
            this.textBoxInt1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText6 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText5 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText4 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText3 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelText10 = new System.Windows.Forms.Label();
            this.labelText9 = new System.Windows.Forms.Label();
            this.labelText8 = new System.Windows.Forms.Label();
            this.labelText7 = new System.Windows.Forms.Label();
            this.textBoxText10 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText9 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText8 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText7 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelText6 = new System.Windows.Forms.Label();
            this.tabPageCustomerExtended = new System.Windows.Forms.TabPage();
            this.groupBoxCustomerExtended = new System.Windows.Forms.GroupBox();
            this.labelText15 = new System.Windows.Forms.Label();
            this.labelText14 = new System.Windows.Forms.Label();
            this.labelText13Unique = new System.Windows.Forms.Label();
            this.textBoxText15 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText14 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText13 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelDate4 = new System.Windows.Forms.Label();
            this.labelDate3 = new System.Windows.Forms.Label();
            this.dateTimePickerDate4 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.dateTimePickerDate3 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
            this.checkBoxLogical4 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxLogical3 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.textBoxInt9 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxInt8 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxInt7 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelInt9 = new System.Windows.Forms.Label();
            this.labelInt8 = new System.Windows.Forms.Label();
            this.labelInt7 = new System.Windows.Forms.Label();
            this.labelText25 = new System.Windows.Forms.Label();
            this.labelText24 = new System.Windows.Forms.Label();
            this.labelText23 = new System.Windows.Forms.Label();
            this.labelText22 = new System.Windows.Forms.Label();
            this.labelText21 = new System.Windows.Forms.Label();
            this.labelText20 = new System.Windows.Forms.Label();
            this.labelText19 = new System.Windows.Forms.Label();
            this.labelText18 = new System.Windows.Forms.Label();
            this.labelText17 = new System.Windows.Forms.Label();
            this.labelText16 = new System.Windows.Forms.Label();
            this.textBoxText25 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText24 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText23 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText22 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText21 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText20 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText19 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText18 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText17 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxText16 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.tabPageImages = new System.Windows.Forms.TabPage();
            this.groupBoxSignature = new System.Windows.Forms.GroupBox();
            this.btnRemoveSignature = new System.Windows.Forms.Button();
            this.groupBoxSignatureImages = new System.Windows.Forms.GroupBox();
            this.pBoxImageTabSignature = new System.Windows.Forms.PictureBox();
            this.textBoxSignatureCaptureDate = new System.Windows.Forms.TextBox();
            this.btnCaptureSignature = new System.Windows.Forms.Button();
            this.labelImageCaptureDate = new System.Windows.Forms.Label();
            this.groupBoxPortraits = new System.Windows.Forms.GroupBox();
            this.groupBoxImagePortrait = new System.Windows.Forms.GroupBox();
            this.pBoxImageTabPortrait = new System.Windows.Forms.PictureBox();
            this.dgvPortraits = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.PortraitNameCapView = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CaptureCapView = new System.Windows.Forms.DataGridViewButtonColumn();
            this.CaptureDateCapView = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrimaryImageCapView = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolStripImageCapture = new System.Windows.Forms.ToolStrip();
            this.BtnAddPortrait = new System.Windows.Forms.ToolStripButton();
            this.BtnRemovePortrait = new System.Windows.Forms.ToolStripButton();
            this.tabPageBadging = new System.Windows.Forms.TabPage();
            this.groupBoxSelectedPortrait = new System.Windows.Forms.GroupBox();
            this.pBoxBadgeTabPortrait = new System.Windows.Forms.PictureBox();
            this.groupBoxSmartCard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxSCEnrollmentDate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelEnrollProgramSmartCard = new System.Windows.Forms.Label();
            this.btnEnrollProgramSmartCard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button();
            this.groupBoxFingerPrint = new System.Windows.Forms.GroupBox();
            this.textBoxFingerPrintDate = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelFingerPrintDate = new System.Windows.Forms.Label();
            this.btnEnrollFingerPrint = new System.Windows.Forms.Button();
            this.groupBoxBadgingSelectCard = new System.Windows.Forms.GroupBox();
            this.dgvBadgingCards = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.CardId_Badge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardNum_Badge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BadgeLayout_Badge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BadgePrintDate_Badge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxBadgeStuff = new System.Windows.Forms.GroupBox();
            this.labelSignature = new System.Windows.Forms.Label();
            this.comboBoxSelectPortrait = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.labelSelPortrait = new System.Windows.Forms.Label();
            this.btnPreviewBadge = new System.Windows.Forms.Button();
            this.pBoxBadgeTabSignature = new System.Windows.Forms.PictureBox();
            this.btnPrintBadge = new System.Windows.Forms.Button();
            this.tabPageCustomClearance = new System.Windows.Forms.TabPage();
            this.groupBoxCustomClearances = new System.Windows.Forms.GroupBox();
            this.toolStripCustomClearance = new System.Windows.Forms.ToolStrip();
            this.btnAddCustomClearance = new System.Windows.Forms.ToolStripButton();
            this.btnRemoveCustomClearance = new System.Windows.Forms.ToolStripButton();
            this.tabControlCustomClearance = new System.Windows.Forms.TabControl();
            this.tabPageCustomDoors = new System.Windows.Forms.TabPage();
            this.dataGridViewCustomDoors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ColumnCustomDoorGroup = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnCustomDoorName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.ColumnCustomDoorSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.ColumnCustomDoorUseActivation = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnCustomDoorActivation = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
            this.ColumnCustomDoorUseExpiration = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnCustomDoorExpiration = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
            this.OnMAS2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPageCustomElevators = new System.Windows.Forms.TabPage();
            this.dataGridViewCustomElevators = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ColumnCustomElevatorGroup = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnCustomElevatorName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.ColumnCustomFloorGroup = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnCustomFloorName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.ColumnCustomElevatorSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.ColumnCustomElevatorUseActivation = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnCustomElevatorActivation = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
            this.ColumnCustomElevatorUseExpiration = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnCustomElevatorExpiration = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn();
            this.OnMAS3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPagePreviousDoors = new System.Windows.Forms.TabPage();
            this.gbPreviousDoorsConfiguration = new System.Windows.Forms.GroupBox();
            this.lblLimitReplay = new System.Windows.Forms.Label();
            this.btnPreviousDoorsReplay = new System.Windows.Forms.Button();
            this.cbLimitReplay = new System.Windows.Forms.CheckBox();
            this.lblLimitToPrior = new System.Windows.Forms.Label();
            this.cmbLimitToPrior = new System.Windows.Forms.ComboBox();
            this.groupBoxPreviousDoors = new System.Windows.Forms.GroupBox();
            this.tabPageUDFs = new System.Windows.Forms.TabPage();
            this.panelUdfEditors = new System.Windows.Forms.Panel();
            this.tableUdfEditors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            this.tabPageDocuments = new System.Windows.Forms.TabPage();
            this.groupBoxDocuments = new System.Windows.Forms.GroupBox();
            this.webBrowser = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.WebBrowser();
            this.toolStripDocuments = new System.Windows.Forms.ToolStrip();
            this.BtnAddDocument = new System.Windows.Forms.ToolStripButton();
            this.BtnAddSharedDocument = new System.Windows.Forms.ToolStripButton();
            this.BtnRemoveDocument = new System.Windows.Forms.ToolStripButton();
            this.BtnViewDocuments = new System.Windows.Forms.ToolStripButton();
            this.dgvDocuments = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnDocumentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDocumentOrigin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDocumentSelection = new System.Windows.Forms.DataGridViewButtonColumn();
            this.columnDocumentDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPagePersonnelTriggers = new System.Windows.Forms.TabPage();
            this.toolStripTriggers = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddTrigger = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveTrigger = new System.Windows.Forms.ToolStripButton();
            this.dgvTriggers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnTriggerSourceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnTriggerJournalMessage = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnTriggerEvent = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.columnTriggerSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.columnTriggerTimeZone = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn();
            this.tabPageWebEmail = new System.Windows.Forms.TabPage();
            this.gbMobilePhoneOptions = new System.Windows.Forms.GroupBox();
            this.cbRegisterWithCloud = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblDoor2 = new System.Windows.Forms.Label();
            this.selectionControlDoor2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.lblDoor1 = new System.Windows.Forms.Label();
            this.selectionControlDoor1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.checkBoxEnableMobileKey = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxEnableMobileAlert = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxEnableBLE = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.textBoxEnrollmentStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.lblEnrollStatus = new System.Windows.Forms.Label();
            this.gbEmail = new System.Windows.Forms.GroupBox();
            this.checkBoxCanSubmitRequests = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxCanApproveRequests = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxCanHostVisits = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.textBoxWindowsPrincipal = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelWindowsPrincipal = new System.Windows.Forms.Label();
            this.textBoxEmailAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelEmailAddress = new System.Windows.Forms.Label();
            this.PersonnelToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BiometricName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PortraitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardNum2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CredentialId1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CredentialId2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CredentialId3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CredentialId4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.importDocumentFile = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorkerEmailUniqueness = new System.ComponentModel.BackgroundWorker();
            this.timerWatchListBlink = new System.Windows.Forms.Timer(this.components);
            this.actionHandler = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.WorkstationActionHandlerComponent();
            ((System.ComponentModel.ISupportInitialize)(this.PersonnelErrorProvider)).BeginInit();
            this.personnelTabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PersonnelBindingSource)).BeginInit();
            this.groupBoxIdScan.SuspendLayout();
            this.groupBoxEscortOptions.SuspendLayout();
            this.groupBoxPIN.SuspendLayout();
            this.groupBoxLastEdit.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.tabPageCredentials.SuspendLayout();
            this.tabControlCredentialInfo.SuspendLayout();
            this.tabPageGeneralCredential.SuspendLayout();
            this.groupBoxExtendedCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CredentialBindingSource)).BeginInit();
            this.groupBoxPINOnly.SuspendLayout();
            this.groupBoxMiscellaneous.SuspendLayout();
            this.groupBoxCredentialStatus.SuspendLayout();
            this.groupBoxStandardCard.SuspendLayout();
            this.tabPageUserDefinedFields.SuspendLayout();
            this.panelUdfEditorCards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCards)).BeginInit();
            this.toolStripCards.SuspendLayout();
            this.tabPageClearance.SuspendLayout();
            this.groupBoxClearances.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClearances)).BeginInit();
            this.toolStripClearance.SuspendLayout();
            this.tabPageCustomer.SuspendLayout();
            this.groupBoxAdditionalFields.SuspendLayout();
            this.tabPageCustomerExtended.SuspendLayout();
            this.groupBoxCustomerExtended.SuspendLayout();
            this.tabPageImages.SuspendLayout();
            this.groupBoxSignature.SuspendLayout();
            this.groupBoxSignatureImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxImageTabSignature)).BeginInit();
            this.groupBoxPortraits.SuspendLayout();
            this.groupBoxImagePortrait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxImageTabPortrait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortraits)).BeginInit();
            this.toolStripImageCapture.SuspendLayout();
            this.tabPageBadging.SuspendLayout();
            this.groupBoxSelectedPortrait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxBadgeTabPortrait)).BeginInit();
            this.groupBoxSmartCard.SuspendLayout();
            this.groupBoxFingerPrint.SuspendLayout();
            this.groupBoxBadgingSelectCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBadgingCards)).BeginInit();
            this.groupBoxBadgeStuff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxBadgeTabSignature)).BeginInit();
            this.tabPageCustomClearance.SuspendLayout();
            this.groupBoxCustomClearances.SuspendLayout();
            this.toolStripCustomClearance.SuspendLayout();
            this.tabControlCustomClearance.SuspendLayout();
            this.tabPageCustomDoors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomDoors)).BeginInit();
            this.tabPageCustomElevators.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomElevators)).BeginInit();
            this.tabPagePreviousDoors.SuspendLayout();
            this.gbPreviousDoorsConfiguration.SuspendLayout();
            this.tabPageUDFs.SuspendLayout();
            this.panelUdfEditors.SuspendLayout();
            this.tabPageDocuments.SuspendLayout();
            this.groupBoxDocuments.SuspendLayout();
            this.toolStripDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocuments)).BeginInit();
            this.tabPagePersonnelTriggers.SuspendLayout();
            this.toolStripTriggers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTriggers)).BeginInit();
            this.tabPageWebEmail.SuspendLayout();
            this.gbMobilePhoneOptions.SuspendLayout();
            this.gbEmail.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftToolStripPanel
            // 
            resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
            this.leftToolStripPanel.Name = "leftToolStripPanel";
            this.leftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.leftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.PersonnelHelpProvider.SetShowHelp(this.leftToolStripPanel, ((bool)(resources.GetObject("leftToolStripPanel.ShowHelp"))));
            // 
            // rightToolStripPanel
            // 
            resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
            this.rightToolStripPanel.Name = "rightToolStripPanel";
            this.rightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.rightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.PersonnelHelpProvider.SetShowHelp(this.rightToolStripPanel, ((bool)(resources.GetObject("rightToolStripPanel.ShowHelp"))));
            // 
            // topToolStripPanel
            // 
            resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
            this.topToolStripPanel.Name = "topToolStripPanel";
            this.topToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.topToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.PersonnelHelpProvider.SetShowHelp(this.topToolStripPanel, ((bool)(resources.GetObject("topToolStripPanel.ShowHelp"))));
            // 
            // bottomToolStripPanel
            // 
            resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
            this.bottomToolStripPanel.Name = "bottomToolStripPanel";
            this.bottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.bottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.PersonnelHelpProvider.SetShowHelp(this.bottomToolStripPanel, ((bool)(resources.GetObject("bottomToolStripPanel.ShowHelp"))));
            // 
            // PersonnelErrorProvider
            // 
            this.PersonnelErrorProvider.ContainerControl = this;
            // 
            // dateTimePickerActivationDateTime
            // 
            resources.ApplyResources(this.dateTimePickerActivationDateTime, "dateTimePickerActivationDateTime");
            this.dateTimePickerActivationDateTime.CustomFormatNonNullDate = "MM/dd/yyyy hh:mm ttt";
            this.dateTimePickerActivationDateTime.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Default;
            this.dateTimePickerActivationDateTime.EditingControlDataGridView = null;
            this.dateTimePickerActivationDateTime.EditingControlRowIndex = 0;
            this.dateTimePickerActivationDateTime.EditingControlValueChanged = false;
            this.dateTimePickerActivationDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerActivationDateTime.Name = "dateTimePickerActivationDateTime";
            this.dateTimePickerActivationDateTime.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerActivationDateTime.ReturnFormat = "Lg";
            this.PersonnelHelpProvider.SetShowHelp(this.dateTimePickerActivationDateTime, ((bool)(resources.GetObject("dateTimePickerActivationDateTime.ShowHelp"))));
            this.PersonnelToolTip.SetToolTip(this.dateTimePickerActivationDateTime, resources.GetString("dateTimePickerActivationDateTime.ToolTip"));
            this.dateTimePickerActivationDateTime.Value = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerActivationDateTime.Validating += new System.ComponentModel.CancelEventHandler(this.ActivationDateTime_OnLocalValidation);
            this.dateTimePickerActivationDateTime.ValueChanged += new System.EventHandler(this.dateTimeActivationDate_ValueChanged);
            // 
            // labelText1
            // 
            resources.ApplyResources(this.labelText1, "labelText1");
            this.labelText1.Name = "labelText1";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText1, ((bool)(resources.GetObject("labelText1.ShowHelp"))));
            this.labelText1.Tag = _Text1UntranslatedKeyString;
            // 
            // labelText2
            // 
            resources.ApplyResources(this.labelText2, "labelText2");
            this.labelText2.Name = "labelText2";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText2, ((bool)(resources.GetObject("labelText2.ShowHelp"))));
            this.labelText2.Tag = _Text2UntranslatedKeyString;
            // 
            // labelText3
            // 
            resources.ApplyResources(this.labelText3, "labelText3");
            this.labelText3.Name = "labelText3";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText3, ((bool)(resources.GetObject("labelText3.ShowHelp"))));
            this.labelText3.Tag = _Text3UntranslatedKeyString;
            // 
            // labelText4
            // 
            resources.ApplyResources(this.labelText4, "labelText4");
            this.labelText4.Name = "labelText4";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText4, ((bool)(resources.GetObject("labelText4.ShowHelp"))));
            this.labelText4.Tag = _Text4UntranslatedKeyString;
            // 
            // labelText5
            // 
            this.labelText5.AutoEllipsis = true;
            resources.ApplyResources(this.labelText5, "labelText5");
            this.labelText5.Name = "labelText5";
            this.PersonnelHelpProvider.SetShowHelp(this.labelText5, ((bool)(resources.GetObject("labelText5.ShowHelp"))));
            this.labelText5.Tag = _Text5UntranslatedKeyString;
            // 
            // personnelTabControl
            // 
            resources.ApplyResources(this.personnelTabControl, "personnelTabControl");
            this.personnelTabControl.Controls.Add(this.tabPageGeneral);
            this.personnelTabControl.Controls.Add(this.tabPageCredentials);
            this.personnelTabControl.Controls.Add(this.tabPageClearance);
            this.personnelTabControl.Controls.Add(this.tabPageCustomer);
            this.personnelTabControl.Controls.Add(this.tabPageCustomerExtended);
            this.personnelTabControl.Controls.Add(this.tabPageImages);
            this.personnelTabControl.Controls.Add(this.tabPageBadging);
            this.personnelTabControl.Controls.Add(this.tabPageCustomClearance);
            this.personnelTabControl.Controls.Add(this.tabPagePreviousDoors);
            this.personnelTabControl.Controls.Add(this.tabPageUDFs);
            this.personnelTabControl.Controls.Add(this.tabPageDocuments);
            this.personnelTabControl.Controls.Add(this.tabPagePersonnelTriggers);
            this.personnelTabControl.Controls.Add(this.tabPageWebEmail);
            this.personnelTabControl.Name = "personnelTabControl";
            this.personnelTabControl.SelectedIndex = 0;
            this.PersonnelHelpProvider.SetShowHelp(this.personnelTabControl, ((bool)(resources.GetObject("personnelTabControl.ShowHelp"))));
            this.personnelTabControl.SelectedIndexChanged += new System.EventHandler(this.personnelTabControl_SelectedIndexChanged);
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.buttonAssistanceRequest);
            this.tabPageGeneral.Controls.Add(this.checkBoxOnWatchList);
            this.tabPageGeneral.Controls.Add(this.groupBoxIdScan);
            this.tabPageGeneral.Controls.Add(this.groupBoxEscortOptions);
            this.tabPageGeneral.Controls.Add(this.textBoxPartition);
            this.tabPageGeneral.Controls.Add(this.labelPartition);
            this.tabPageGeneral.Controls.Add(this.groupBoxPIN);
            this.tabPageGeneral.Controls.Add(this.groupBoxLastEdit);
            this.tabPageGeneral.Controls.Add(this.labelOperatorSelection);
            this.tabPageGeneral.Controls.Add(this.selectionControlOperator);
            this.tabPageGeneral.Controls.Add(this.groupBoxOptions);
            this.tabPageGeneral.Controls.Add(this.labelPersonnelType);
            this.tabPageGeneral.Controls.Add(this.selectionControlPersonnelType);
            this.tabPageGeneral.Controls.Add(this.labelPersonnelID);
            this.tabPageGeneral.Controls.Add(this.textBoxPersonnelID);
            this.tabPageGeneral.Controls.Add(this.labelLastName);
            this.tabPageGeneral.Controls.Add(this.labelMiddleName);
            this.tabPageGeneral.Controls.Add(this.textBoxLastName);
            this.tabPageGeneral.Controls.Add(this.textBoxMiddleName);
            this.tabPageGeneral.Controls.Add(this.labelFirstName);
            this.tabPageGeneral.Controls.Add(this.textBoxFirstName);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.PersonnelHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // buttonAssistanceRequest
            // 
            resources.ApplyResources(this.buttonAssistanceRequest, "buttonAssistanceRequest");
            this.buttonAssistanceRequest.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.AssistAlarm_Off;
            this.buttonAssistanceRequest.ImageActionOFF = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.AssistAlarm_Off;
            this.buttonAssistanceRequest.ImageActionON = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.AssistAlarm_On;
            this.buttonAssistanceRequest.Name = "buttonAssistanceRequest";
            this.PersonnelHelpProvider.SetShowHelp(this.buttonAssistanceRequest, ((bool)(resources.GetObject("buttonAssistanceRequest.ShowHelp"))));
            this.PersonnelToolTip.SetToolTip(this.buttonAssistanceRequest, resources.GetString("buttonAssistanceRequest.ToolTip"));
            this.buttonAssistanceRequest.UseVisualStyleBackColor = true;
            this.buttonAssistanceRequest.Click += new System.EventHandler(this.buttonAssistanceRequest_Click);
            // 
            // checkBoxOnWatchList
            // 
            this.checkBoxOnWatchList.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.PersonnelBindingSource, "OnWatchList", true));
            resources.ApplyResources(this.checkBoxOnWatchList, "checkBoxOnWatchList");
            this.checkBoxOnWatchList.Name = "checkBoxOnWatchList";
            this.checkBoxOnWatchList.ReadOnlyProperty = false;
            this.PersonnelHelpProvider.SetShowHelp(this.checkBoxOnWatchList, ((bool)(resources.GetObject("checkBoxOnWatchList.ShowHelp"))));
            this.checkBoxOnWatchList.UseVisualStyleBackColor = true;
            this.checkBoxOnWatchList.CheckedChanged += new System.EventHandler(this.checkBoxOnWatchList_CheckedChanged);
            // 
            // PersonnelBindingSource
            // 
            this.PersonnelBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel);
            // 
            // groupBoxIdScan
            // 
            this.groupBoxIdScan.Controls.Add(this.btnIDScan);
            this.groupBoxIdScan.Controls.Add(this.cbIDType);
            resources.ApplyResources(this.groupBoxIdScan, "groupBoxIdScan");
            this.groupBoxIdScan.Name = "groupBoxIdScan";
            this.PersonnelHelpProvider.SetShowHelp(this.groupBoxIdScan, ((bool)(resources.GetObject("groupBoxIdScan.ShowHelp"))));
            this.groupBoxIdScan.TabStop = false;
            // 
            // btnIDScan
            // 
            resources.ApplyResources(this.btnIDScan, "btnIDScan");
            this.btnIDScan.Name = "btnIDScan";
            this.PersonnelHelpProvider.SetShowHelp(this.btnIDScan, ((bool)(resources.GetObject("btnIDScan.ShowHelp"))));
            this.btnIDScan.UseVisualStyleBackColor = true;
            this.btnIDScan.Click += new System.EventHandler(this.btnIDScan_Click);
            // 
            // cbIDType
            // 
            resources.ApplyResources(this.cbIDType, "cbIDType");
            this.cbIDType.FormattingEnabled = true;
            this.cbIDType.Items.AddRange(new object[] {
            resources.GetString("cbIDType.Items"),
            resources.GetString("cbIDType.Items1")});
            this.cbIDType.Name = "cbIDType";
            this.PersonnelHelpProvider.SetShowHelp(this.cbIDType, ((bool)(resources.GetObject("cbIDType.ShowHelp"))));
            // 
            // groupBoxEscortOptions
            // 
            this.groupBoxEscortOptions.Controls.Add(this.comboBoxSupervision);
            this.groupBoxEscortOptions.Controls.Add(this.labelSupervision);
            this.groupBoxEscortOptions.Controls.Add(this.comboBoxEscortOption);
            this.groupBoxEscortOptions.Controls.Add(this.labelEscortOption);
            this.groupBoxEscortOptions.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxEscortOptions, "groupBoxEscortOptions");
            this.groupBoxEscortOptions.Name = "groupBoxEscortOptions";
            this.PersonnelHelpProvider.SetShowHelp(this.groupBoxEscortOptions, ((bool)(resources.GetObject("groupBoxEscortOptions.ShowHelp"))));
            this.groupBoxEscortOptions.TabStop = false;
            // 
            // comboBoxSupervision
            // 
            this.comboBoxSupervision.AutoSetDropDownWidth = true;
            this.comboBoxSupervision.DeferLoadofEnumeratedTypes = false;
            this.comboBoxSupervision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSupervision.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSupervision, "comboBoxSupervision");
            this.comboBoxSupervision.Name = "comboBoxSupervision";
            this.comboBoxSupervision.ProgressiveType = false;
            this.PersonnelHelpProvider.SetShowHelp(this.comboBoxSupervision, ((bool)(resources.GetObject("comboBoxSupervision.ShowHelp"))));
            // 
            // labelSupervision
            // 
            resources.ApplyResources(this.labelSupervision, "labelSupervision");
            this.labelSupervision.Name = "labelSupervision";
            this.PersonnelHelpProvider.SetShowHelp(this.labelSupervision, ((bool)(resources.GetObject("labelSupervision.ShowHelp"))));
            // 
            // comboBoxEscortOption
            // 
            this.comboBoxEscortOption.AutoSetDropDownWidth = true;
            this.comboBoxEscortOption.DeferLoadofEnumeratedTypes = false;
            this.comboBoxEscortOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEscortOption.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxEscortOption, "comboBoxEscortOption");
            this.comboBoxEscortOption.Name = "comboBoxEscortOption";
            this.comboBoxEscortOption.ProgressiveType = false;
            this.PersonnelHelpProvider.SetShowHelp(this.comboBoxEscortOption, ((bool)(resources.GetObject("comboBoxEscortOption.ShowHelp"))));
            this.comboBoxEscortOption.Leave += new System.EventHandler(this.textBoxEmailAddress_Leave);
            // 
            // labelEscortOption
            // 
            resources.ApplyResources(this.labelEscortOption, "labelEscortOption");
            this.labelEscortOption.Name = "labelEscortOption";
            this.PersonnelHelpProvider.SetShowHelp(this.labelEscortOption, ((bool)(resources.GetObject("labelEscortOption.ShowHelp"))));
            // 
            // textBoxPartition
            // 
            resources.ApplyResources(this.textBoxPartition, "textBoxPartition");
            this.textBoxPartition.Name = "textBoxPartition";
            this.textBoxPartition.ReadOnly = true;
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxPartition, ((bool)(resources.GetObject("textBoxPartition.ShowHelp"))));
            // 
            // labelPartition
            // 
            resources.ApplyResources(this.labelPartition, "labelPartition");
            this.labelPartition.Name = "labelPartition";
            this.PersonnelHelpProvider.SetShowHelp(this.labelPartition, ((bool)(resources.GetObject("labelPartition.ShowHelp"))));
            // 
            // groupBoxPIN
            // 
            this.groupBoxPIN.Controls.Add(this.labelPIN);
            this.groupBoxPIN.Controls.Add(this.textBoxPINGeneralTab);
            this.groupBoxPIN.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxPIN, "groupBoxPIN");
            this.groupBoxPIN.Name = "groupBoxPIN";
            this.PersonnelHelpProvider.SetShowHelp(this.groupBoxPIN, ((bool)(resources.GetObject("groupBoxPIN.ShowHelp"))));
            this.groupBoxPIN.TabStop = false;
            // 
            // labelPIN
            // 
            resources.ApplyResources(this.labelPIN, "labelPIN");
            this.labelPIN.Name = "labelPIN";
            this.PersonnelHelpProvider.SetShowHelp(this.labelPIN, ((bool)(resources.GetObject("labelPIN.ShowHelp"))));
            // 
            // textBoxPINGeneralTab
            // 
            this.textBoxPINGeneralTab.AcceptsReturn = true;
            this.textBoxPINGeneralTab.ControlChanged = true;
            resources.ApplyResources(this.textBoxPINGeneralTab, "textBoxPINGeneralTab");
            this.textBoxPINGeneralTab.Name = "textBoxPINGeneralTab";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxPINGeneralTab, ((bool)(resources.GetObject("textBoxPINGeneralTab.ShowHelp"))));
            this.PersonnelToolTip.SetToolTip(this.textBoxPINGeneralTab, resources.GetString("textBoxPINGeneralTab.ToolTip"));
            this.textBoxPINGeneralTab.UseSystemPasswordChar = true;
            this.textBoxPINGeneralTab.OnLocalValidation += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox.OnLocalValidationEventHandler(this.textBoxPIN_OnLocalValidation);
            this.textBoxPINGeneralTab.TextChanged += new System.EventHandler(this.textBoxPIN_TextChanged);
            this.textBoxPINGeneralTab.Enter += new System.EventHandler(this.textBoxPIN_Enter);
            // 
            // groupBoxLastEdit
            // 
            this.groupBoxLastEdit.Controls.Add(this.textBoxLastEditedBy);
            this.groupBoxLastEdit.Controls.Add(this.textBoxLastEditedOn);
            this.groupBoxLastEdit.Controls.Add(this.labelLastEditBy);
            this.groupBoxLastEdit.Controls.Add(this.labelLastEditDate);
            this.groupBoxLastEdit.ExtValue = 0L;
            resources.ApplyResources(this.groupBoxLastEdit, "groupBoxLastEdit");
            this.groupBoxLastEdit.Name = "groupBoxLastEdit";
            this.PersonnelHelpProvider.SetShowHelp(this.groupBoxLastEdit, ((bool)(resources.GetObject("groupBoxLastEdit.ShowHelp"))));
            this.groupBoxLastEdit.TabStop = false;
            // 
            // textBoxLastEditedBy
            // 
            resources.ApplyResources(this.textBoxLastEditedBy, "textBoxLastEditedBy");
            this.textBoxLastEditedBy.Name = "textBoxLastEditedBy";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxLastEditedBy, ((bool)(resources.GetObject("textBoxLastEditedBy.ShowHelp"))));
            // 
            // textBoxLastEditedOn
            // 
            resources.ApplyResources(this.textBoxLastEditedOn, "textBoxLastEditedOn");
            this.textBoxLastEditedOn.Name = "textBoxLastEditedOn";
            this.PersonnelHelpProvider.SetShowHelp(this.textBoxLastEditedOn, ((bool)(resources.GetObject("textBoxLastEditedOn.ShowHelp"))));
            // 
            // labelLastEditBy
            // 
            resources.ApplyResources(this.labelLastEditBy, "labelLastEditBy");
            this.labelLastEditBy.Name = "labelLastEditBy";
            this.PersonnelHelpProvider.SetShowHelp(this.labelLastEditBy, ((bool)(resources.GetObject("labelLastEditBy.ShowHelp"))));
            // 
            // labelLastEditDate
            // 
            resources.ApplyResources(this.labelLastEditDate, "labelLastEditDate");
            this.labelLastEditDate.Name = "labelLastEditDate";
            this.PersonnelHelpProvider.SetShowHelp(this.labelLastEditDate, ((bool)(resources.GetObject("labelLastEditDate.ShowHelp"))));
            // 
            // labelOperatorSelection
            // 
            resources.ApplyResources(this.labelOperatorSelection, "labelOperatorSelection");
            this.labelOperatorSelection.Name = "labelOperatorSelection";
            this.PersonnelHelpProvider.SetShowHelp(this.labelOperatorSelection, ((bool)(resources.GetObject("labelOperatorSelection.ShowHelp"))));
            // 
            // selectionControlOperator
            // 
            this.selectionControlOperator.ClientComp = null;
            this.selectionControlOperator.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.PersonnelBindingSource, "Operator", true));
            this.selectionControlOperator.DisableNewOption = false;
            this.selectionControlOperator.EnableGroupToolbar = true;
            this.selectionControlOperator.GlobalOnlyOverride = false;
            this.selectionControlOperator.GroupsEnabled = false;
            this.selectionControlOperator.GroupWhereClause = null;
            this.selectionControlOperator.Info = null;
            resources.ApplyResources(this.selectionControlOperator, "selectionControlOperator");
            this.selectionControlOperator.Name = "selectionControlOperator";
            this.selectionControlOperator.ObjectCountThreshold = 2500;
            this.selectionControlOperator.ObjectsEnabled = true;
            this.selectionControlOperator.ReadOnly = false;
            this.selectionControlOperator.SelectionColumns = null;
            this.PersonnelHelpProvider.SetShowHelp(this.selectionControlOperator, ((bool)(resources.GetObject("selectionControlOperator.ShowHelp"))));
            this.selectionControlOperator.StaticDisplayList = null;
            this.PersonnelToolTip.SetToolTip(this.selectionControlOperator, resources.GetString("selectionControlOperator.ToolTip"));
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        #endregion
    }
}
