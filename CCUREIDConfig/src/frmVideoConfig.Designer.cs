using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using CCUREIDCommons;
using VideoCameraLib;
using IniFileLib;

namespace CCUREIDConfig
{
	/// <summary>
	/// Summary description for frmVideoConfig.
	/// </summary>
	public class frmVideoConfig : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button applyButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.TabControl propertiesTabControl;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.TabPage generalPropertiesPage;
		private System.Windows.Forms.TabPage colorPage;
		private System.Windows.Forms.TabPage videoPage;
		private System.Windows.Forms.TabPage advancedPage;

		private System.Windows.Forms.RadioButton input6Radio;
		private System.Windows.Forms.RadioButton input5Radio;
		private System.Windows.Forms.RadioButton input4Radio;
		private System.Windows.Forms.RadioButton input3Radio;
		private System.Windows.Forms.RadioButton input2Radio;
		private System.Windows.Forms.RadioButton input1Radio;
		private System.Windows.Forms.RadioButton ntscRadio;
		private System.Windows.Forms.RadioButton palRadio;

		private System.Windows.Forms.RadioButton compositeRadio;
		private System.Windows.Forms.RadioButton svideoRadio;
		private System.Windows.Forms.RadioButton rgbRadio;

		private System.Windows.Forms.RadioButton autoRadio;
		private System.Windows.Forms.RadioButton manRadio;
		private System.Windows.Forms.Button nButton;
		private System.Windows.Forms.Button fButton;

		private System.Windows.Forms.RadioButton portraitRadio;
		private System.Windows.Forms.RadioButton flashRadio;
		private System.Windows.Forms.RadioButton lightRadio;

		private System.Windows.Forms.Button outButton;
		private System.Windows.Forms.Button inButton;
		private System.Windows.Forms.Label zoomLabel;
		private System.Windows.Forms.Label liveLabel;
		private System.Windows.Forms.Label irisLabel;
		private System.Windows.Forms.Label flashLabel;
		private System.Windows.Forms.Button testButton;
		private System.Windows.Forms.Button startButton;
		private System.Windows.Forms.Label instructionsLabel;

		private System.Windows.Forms.Panel colorPanel;
		private System.Windows.Forms.Label hueLabel;
		private System.Windows.Forms.Label saturationLabel;
		private System.Windows.Forms.Label brightnessLabel;
		private System.Windows.Forms.Label contrastLabel;
		private System.Windows.Forms.Label sepLabel4;
		private System.Windows.Forms.Label sepLabel3;
		private System.Windows.Forms.RadioButton cameraRadio;
		private System.Windows.Forms.RadioButton videoRadio;

		private System.Windows.Forms.Label sepLabel1;
		private System.Windows.Forms.Label sepLabel;
		private System.Windows.Forms.Button resetButton;
		private System.Windows.Forms.Label sepLabel5;
		private System.Windows.Forms.Button defaultsButton;
		private System.Windows.Forms.Label baudLabel;
		private System.Windows.Forms.Label ioLabel;
		private System.Windows.Forms.Label parityLabel;
		private System.Windows.Forms.Label bitsLabel;
		private System.Windows.Forms.Label irqLabel;

		private System.Windows.Forms.Label flashTypeLabel;
		private System.Windows.Forms.Label fieldLabel;
		private System.Windows.Forms.Label lineLabel;
		private System.Windows.Forms.Label alignLabel;

		private System.Windows.Forms.Panel stopPanel;
		private System.Windows.Forms.RadioButton stop1Radio;
		private System.Windows.Forms.RadioButton stop2Radio;
		private System.Windows.Forms.Label infoLabel;
		private HelpProvider HelpProvider1;
		private System.Windows.Forms.Button hlpButton;
		private System.Windows.Forms.Button cnclButton;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox wizardGroup;
		private System.Windows.Forms.TextBox backlightText;
		private System.Windows.Forms.HScrollBar backlightHScroll;
		private System.Windows.Forms.GroupBox irisGroup;
		private System.Windows.Forms.TextBox flashText;
		private System.Windows.Forms.TextBox irisText;
		private System.Windows.Forms.TextBox liveText;
		private System.Windows.Forms.HScrollBar flashHScroll;
		private System.Windows.Forms.HScrollBar irisHScroll;
		private System.Windows.Forms.HScrollBar liveHScroll;
		private System.Windows.Forms.GroupBox zoomGroup;
		private System.Windows.Forms.GroupBox lightingGroup;
		private System.Windows.Forms.GroupBox focusGroup;
		private System.Windows.Forms.PictureBox videoPicture;

		private System.Windows.Forms.TextBox contrastText;
		private System.Windows.Forms.TextBox brightnessText;
		private System.Windows.Forms.TextBox saturationText;
		private System.Windows.Forms.TextBox hueText;
		private System.Windows.Forms.HScrollBar contrastHScroll;
		private System.Windows.Forms.HScrollBar brightnessHScroll;
		private System.Windows.Forms.HScrollBar saturationHScroll;
		private System.Windows.Forms.HScrollBar hueHScroll;
		private System.Windows.Forms.GroupBox whatGroup;
		private System.Windows.Forms.GroupBox formatGroup;
		private System.Windows.Forms.GroupBox standardGroup;
		private System.Windows.Forms.GroupBox sourceGroup;
		private System.Windows.Forms.GroupBox flashGroup;
		private System.Windows.Forms.TextBox lineText;
		private System.Windows.Forms.TextBox fieldText;
		private System.Windows.Forms.HScrollBar lineHScroll;
		private System.Windows.Forms.HScrollBar fieldHScroll;
		private System.Windows.Forms.ComboBox alignCombo;
		private System.Windows.Forms.ComboBox flashTypeCombo;
		private System.Windows.Forms.GroupBox serialGroup;
		private System.Windows.Forms.ComboBox irqCombo;
		private System.Windows.Forms.ComboBox bitsCombo;
		private System.Windows.Forms.ComboBox parityCombo;
		private System.Windows.Forms.ComboBox baudCombo;
		private System.Windows.Forms.ComboBox ioCombo;
		private System.Windows.Forms.TextBox gainText;
		private System.Windows.Forms.HScrollBar gainHScroll;
		private System.Windows.Forms.Label gainLabel;

		private System.Windows.Forms.HScrollBar detailHScroll;
		private System.Windows.Forms.Label lessLabel;
		private System.Windows.Forms.Label moreLabel;
		private System.Windows.Forms.TextBox detailText;
		private System.Windows.Forms.Label backLightLabel;
		private System.Windows.Forms.Button defaultButton;
		private System.Windows.Forms.GroupBox detailGroup;
		private System.Windows.Forms.Label sharpnessLabel;
private System.Windows.Forms.ImageList imageList1;

		private CaptureBoardLib.FlashPoint m_capBoard = null;
		private VideoCameraLib.VideoCamera m_camera = null;
		private CCUREIDFilePaths m_filePaths;
		ResourceManager m_resources;
		private MiscRoutines m_miscRoutines = new MiscRoutines();
		private ParamsDat m_paramsFile;

		private string m_cameraType = null;
		private string m_boardType = null;
		private string m_numTabs;
		private string _helpFilePath;
		frmMessageBox m_messageBox = null;

		private bool m_zooming = false;
		private bool m_testing = false;
		private bool m_focusing = false;
		private System.Windows.Forms.Timer refreshTimer;

		public frmVideoConfig(string boardType, string cameraType, string numTabs)
		{
			// get the language resource
            string langID = "CCUREIDConfig.Strings";
            m_resources = m_miscRoutines.GetLanguageResource(langID);
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			propertiesTabControl.DrawItem +=new DrawItemEventHandler(this.OnDrawItem);

			m_filePaths = new CCUREIDFilePaths();
			m_paramsFile = new ParamsDat();

			m_cameraType = cameraType.ToUpper();
			m_boardType = boardType.ToUpper();
			m_numTabs = numTabs;

			// Manage Right To Left for languages such as Arabic and Hebrew
			Utilities.HandleRightToLeftLayout(this, true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVideoConfig));
			this.hlpButton = new System.Windows.Forms.Button();
			this.applyButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.cnclButton = new System.Windows.Forms.Button();
			this.propertiesTabControl = new System.Windows.Forms.TabControl();
			this.generalPropertiesPage = new System.Windows.Forms.TabPage();
			this.wizardGroup = new System.Windows.Forms.GroupBox();
			this.startButton = new System.Windows.Forms.Button();
			this.detailGroup = new System.Windows.Forms.GroupBox();
			this.defaultButton = new System.Windows.Forms.Button();
			this.detailHScroll = new System.Windows.Forms.HScrollBar();
			this.backlightHScroll = new System.Windows.Forms.HScrollBar();
			this.detailText = new System.Windows.Forms.TextBox();
			this.moreLabel = new System.Windows.Forms.Label();
			this.lessLabel = new System.Windows.Forms.Label();
			this.backlightText = new System.Windows.Forms.TextBox();
			this.backLightLabel = new System.Windows.Forms.Label();
			this.sharpnessLabel = new System.Windows.Forms.Label();
			this.irisGroup = new System.Windows.Forms.GroupBox();
			this.testButton = new System.Windows.Forms.Button();
			this.flashHScroll = new System.Windows.Forms.HScrollBar();
			this.irisHScroll = new System.Windows.Forms.HScrollBar();
			this.liveHScroll = new System.Windows.Forms.HScrollBar();
			this.flashLabel = new System.Windows.Forms.Label();
			this.irisLabel = new System.Windows.Forms.Label();
			this.liveLabel = new System.Windows.Forms.Label();
			this.liveText = new System.Windows.Forms.TextBox();
			this.irisText = new System.Windows.Forms.TextBox();
			this.flashText = new System.Windows.Forms.TextBox();
			this.zoomGroup = new System.Windows.Forms.GroupBox();
			this.zoomLabel = new System.Windows.Forms.Label();
			this.inButton = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.outButton = new System.Windows.Forms.Button();
			this.lightingGroup = new System.Windows.Forms.GroupBox();
			this.lightRadio = new System.Windows.Forms.RadioButton();
			this.flashRadio = new System.Windows.Forms.RadioButton();
			this.portraitRadio = new System.Windows.Forms.RadioButton();
			this.focusGroup = new System.Windows.Forms.GroupBox();
			this.fButton = new System.Windows.Forms.Button();
			this.nButton = new System.Windows.Forms.Button();
			this.manRadio = new System.Windows.Forms.RadioButton();
			this.autoRadio = new System.Windows.Forms.RadioButton();
			this.colorPage = new System.Windows.Forms.TabPage();
			this.resetButton = new System.Windows.Forms.Button();
			this.sepLabel = new System.Windows.Forms.Label();
			this.sepLabel1 = new System.Windows.Forms.Label();
			this.colorPanel = new System.Windows.Forms.Panel();
			this.gainText = new System.Windows.Forms.TextBox();
			this.gainHScroll = new System.Windows.Forms.HScrollBar();
			this.contrastText = new System.Windows.Forms.TextBox();
			this.brightnessText = new System.Windows.Forms.TextBox();
			this.saturationText = new System.Windows.Forms.TextBox();
			this.hueText = new System.Windows.Forms.TextBox();
			this.contrastHScroll = new System.Windows.Forms.HScrollBar();
			this.brightnessHScroll = new System.Windows.Forms.HScrollBar();
			this.saturationHScroll = new System.Windows.Forms.HScrollBar();
			this.hueHScroll = new System.Windows.Forms.HScrollBar();
			this.contrastLabel = new System.Windows.Forms.Label();
			this.brightnessLabel = new System.Windows.Forms.Label();
			this.saturationLabel = new System.Windows.Forms.Label();
			this.hueLabel = new System.Windows.Forms.Label();
			this.gainLabel = new System.Windows.Forms.Label();
			this.whatGroup = new System.Windows.Forms.GroupBox();
			this.videoRadio = new System.Windows.Forms.RadioButton();
			this.cameraRadio = new System.Windows.Forms.RadioButton();
			this.instructionsLabel = new System.Windows.Forms.Label();
			this.advancedPage = new System.Windows.Forms.TabPage();
			this.defaultsButton = new System.Windows.Forms.Button();
			this.sepLabel5 = new System.Windows.Forms.Label();
			this.flashGroup = new System.Windows.Forms.GroupBox();
			this.lineText = new System.Windows.Forms.TextBox();
			this.fieldText = new System.Windows.Forms.TextBox();
			this.lineHScroll = new System.Windows.Forms.HScrollBar();
			this.fieldHScroll = new System.Windows.Forms.HScrollBar();
			this.lineLabel = new System.Windows.Forms.Label();
			this.fieldLabel = new System.Windows.Forms.Label();
			this.alignCombo = new System.Windows.Forms.ComboBox();
			this.flashTypeCombo = new System.Windows.Forms.ComboBox();
			this.flashTypeLabel = new System.Windows.Forms.Label();
			this.alignLabel = new System.Windows.Forms.Label();
			this.serialGroup = new System.Windows.Forms.GroupBox();
			this.stopPanel = new System.Windows.Forms.Panel();
			this.stop2Radio = new System.Windows.Forms.RadioButton();
			this.stop1Radio = new System.Windows.Forms.RadioButton();
			this.ioLabel = new System.Windows.Forms.Label();
			this.irqCombo = new System.Windows.Forms.ComboBox();
			this.bitsCombo = new System.Windows.Forms.ComboBox();
			this.parityCombo = new System.Windows.Forms.ComboBox();
			this.baudCombo = new System.Windows.Forms.ComboBox();
			this.ioCombo = new System.Windows.Forms.ComboBox();
			this.irqLabel = new System.Windows.Forms.Label();
			this.bitsLabel = new System.Windows.Forms.Label();
			this.parityLabel = new System.Windows.Forms.Label();
			this.baudLabel = new System.Windows.Forms.Label();
			this.videoPage = new System.Windows.Forms.TabPage();
			this.sepLabel4 = new System.Windows.Forms.Label();
			this.sepLabel3 = new System.Windows.Forms.Label();
			this.formatGroup = new System.Windows.Forms.GroupBox();
			this.rgbRadio = new System.Windows.Forms.RadioButton();
			this.svideoRadio = new System.Windows.Forms.RadioButton();
			this.compositeRadio = new System.Windows.Forms.RadioButton();
			this.standardGroup = new System.Windows.Forms.GroupBox();
			this.palRadio = new System.Windows.Forms.RadioButton();
			this.ntscRadio = new System.Windows.Forms.RadioButton();
			this.sourceGroup = new System.Windows.Forms.GroupBox();
			this.input6Radio = new System.Windows.Forms.RadioButton();
			this.input5Radio = new System.Windows.Forms.RadioButton();
			this.input4Radio = new System.Windows.Forms.RadioButton();
			this.input3Radio = new System.Windows.Forms.RadioButton();
			this.input2Radio = new System.Windows.Forms.RadioButton();
			this.input1Radio = new System.Windows.Forms.RadioButton();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.videoPicture = new System.Windows.Forms.PictureBox();
			this.infoLabel = new System.Windows.Forms.Label();
			this.HelpProvider1 = new HelpProvider();
			this.refreshTimer = new System.Windows.Forms.Timer(this.components);
			this.propertiesTabControl.SuspendLayout();
			this.generalPropertiesPage.SuspendLayout();
			this.wizardGroup.SuspendLayout();
			this.detailGroup.SuspendLayout();
			this.irisGroup.SuspendLayout();
			this.zoomGroup.SuspendLayout();
			this.lightingGroup.SuspendLayout();
			this.focusGroup.SuspendLayout();
			this.colorPage.SuspendLayout();
			this.colorPanel.SuspendLayout();
			this.whatGroup.SuspendLayout();
			this.advancedPage.SuspendLayout();
			this.flashGroup.SuspendLayout();
			this.serialGroup.SuspendLayout();
			this.stopPanel.SuspendLayout();
			this.videoPage.SuspendLayout();
			this.formatGroup.SuspendLayout();
			this.standardGroup.SuspendLayout();
			this.sourceGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.videoPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// hlpButton
			// 
			resources.ApplyResources(this.hlpButton, "hlpButton");
			this.hlpButton.Name = "hlpButton";
			this.HelpProvider1.SetShowHelp(this.hlpButton, ((bool)(resources.GetObject("hlpButton.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.hlpButton, resources.GetString("hlpButton.ToolTip"));
			this.hlpButton.Click += new System.EventHandler(this.hlpButton_Click);
			// 
			// applyButton
			// 
			resources.ApplyResources(this.applyButton, "applyButton");
			this.applyButton.Name = "applyButton";
			this.HelpProvider1.SetShowHelp(this.applyButton, ((bool)(resources.GetObject("applyButton.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.applyButton, resources.GetString("applyButton.ToolTip"));
			this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.HelpProvider1.SetShowHelp(this.okButton, ((bool)(resources.GetObject("okButton.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.okButton, resources.GetString("okButton.ToolTip"));
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cnclButton
			// 
			this.cnclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cnclButton, "cnclButton");
			this.cnclButton.Name = "cnclButton";
			this.HelpProvider1.SetShowHelp(this.cnclButton, ((bool)(resources.GetObject("cnclButton.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.cnclButton, resources.GetString("cnclButton.ToolTip"));
			this.cnclButton.Click += new System.EventHandler(this.cnclButton_Click);
			// 
			// propertiesTabControl
			// 
			this.propertiesTabControl.Controls.Add(this.generalPropertiesPage);
			this.propertiesTabControl.Controls.Add(this.colorPage);
			this.propertiesTabControl.Controls.Add(this.advancedPage);
			this.propertiesTabControl.Controls.Add(this.videoPage);
			resources.ApplyResources(this.propertiesTabControl, "propertiesTabControl");
			this.propertiesTabControl.Name = "propertiesTabControl";
			this.propertiesTabControl.SelectedIndex = 0;
			this.HelpProvider1.SetShowHelp(this.propertiesTabControl, ((bool)(resources.GetObject("propertiesTabControl.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.propertiesTabControl, resources.GetString("propertiesTabControl.ToolTip"));
			// 
			// generalPropertiesPage
			// 
			this.generalPropertiesPage.BackColor = System.Drawing.SystemColors.Control;
			this.generalPropertiesPage.Controls.Add(this.wizardGroup);
			this.generalPropertiesPage.Controls.Add(this.detailGroup);
			this.generalPropertiesPage.Controls.Add(this.irisGroup);
			this.generalPropertiesPage.Controls.Add(this.zoomGroup);
			this.generalPropertiesPage.Controls.Add(this.lightingGroup);
			this.generalPropertiesPage.Controls.Add(this.focusGroup);
			resources.ApplyResources(this.generalPropertiesPage, "generalPropertiesPage");
			this.generalPropertiesPage.Name = "generalPropertiesPage";
			this.HelpProvider1.SetShowHelp(this.generalPropertiesPage, ((bool)(resources.GetObject("generalPropertiesPage.ShowHelp"))));
			// 
			// wizardGroup
			// 
			this.wizardGroup.BackColor = System.Drawing.SystemColors.Control;
			this.wizardGroup.Controls.Add(this.startButton);
			this.wizardGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.wizardGroup, "wizardGroup");
			this.wizardGroup.Name = "wizardGroup";
			this.HelpProvider1.SetShowHelp(this.wizardGroup, ((bool)(resources.GetObject("wizardGroup.ShowHelp"))));
			this.wizardGroup.TabStop = false;
			this.ToolTip1.SetToolTip(this.wizardGroup, resources.GetString("wizardGroup.ToolTip"));
			// 
			// startButton
			// 
			resources.ApplyResources(this.startButton, "startButton");
			this.startButton.Name = "startButton";
			this.HelpProvider1.SetShowHelp(this.startButton, ((bool)(resources.GetObject("startButton.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.startButton, resources.GetString("startButton.ToolTip"));
			this.startButton.Click += new System.EventHandler(this.startButton_Click);
			// 
			// detailGroup
			// 
			this.detailGroup.BackColor = System.Drawing.SystemColors.Control;
			this.detailGroup.Controls.Add(this.defaultButton);
			this.detailGroup.Controls.Add(this.detailHScroll);
			this.detailGroup.Controls.Add(this.backlightHScroll);
			this.detailGroup.Controls.Add(this.detailText);
			this.detailGroup.Controls.Add(this.moreLabel);
			this.detailGroup.Controls.Add(this.lessLabel);
			this.detailGroup.Controls.Add(this.backlightText);
			this.detailGroup.Controls.Add(this.backLightLabel);
			this.detailGroup.Controls.Add(this.sharpnessLabel);
			this.detailGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.detailGroup, "detailGroup");
			this.detailGroup.Name = "detailGroup";
			this.HelpProvider1.SetShowHelp(this.detailGroup, ((bool)(resources.GetObject("detailGroup.ShowHelp"))));
			this.detailGroup.TabStop = false;
			this.ToolTip1.SetToolTip(this.detailGroup, resources.GetString("detailGroup.ToolTip"));
			// 
			// defaultButton
			// 
			resources.ApplyResources(this.defaultButton, "defaultButton");
			this.defaultButton.Name = "defaultButton";
			this.HelpProvider1.SetShowHelp(this.defaultButton, ((bool)(resources.GetObject("defaultButton.ShowHelp"))));
			this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
			// 
			// detailHScroll
			// 
			resources.ApplyResources(this.detailHScroll, "detailHScroll");
			this.detailHScroll.LargeChange = 1;
			this.detailHScroll.Maximum = 15;
			this.detailHScroll.Name = "detailHScroll";
			this.HelpProvider1.SetShowHelp(this.detailHScroll, ((bool)(resources.GetObject("detailHScroll.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.detailHScroll, resources.GetString("detailHScroll.ToolTip"));
			this.detailHScroll.Value = 15;
			// 
			// backlightHScroll
			// 
			resources.ApplyResources(this.backlightHScroll, "backlightHScroll");
			this.backlightHScroll.LargeChange = 1;
			this.backlightHScroll.Maximum = 255;
			this.backlightHScroll.Name = "backlightHScroll";
			this.HelpProvider1.SetShowHelp(this.backlightHScroll, ((bool)(resources.GetObject("backlightHScroll.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.backlightHScroll, resources.GetString("backlightHScroll.ToolTip"));
			this.backlightHScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.backlightHScroll_Scroll);
			// 
			// detailText
			// 
			resources.ApplyResources(this.detailText, "detailText");
			this.detailText.Name = "detailText";
			this.HelpProvider1.SetShowHelp(this.detailText, ((bool)(resources.GetObject("detailText.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.detailText, resources.GetString("detailText.ToolTip"));
			// 
			// moreLabel
			// 
			this.moreLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.moreLabel, "moreLabel");
			this.moreLabel.Name = "moreLabel";
			this.HelpProvider1.SetShowHelp(this.moreLabel, ((bool)(resources.GetObject("moreLabel.ShowHelp"))));
			// 
			// lessLabel
			// 
			this.lessLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.lessLabel, "lessLabel");
			this.lessLabel.Name = "lessLabel";
			this.HelpProvider1.SetShowHelp(this.lessLabel, ((bool)(resources.GetObject("lessLabel.ShowHelp"))));
			// 
			// backlightText
			// 
			this.backlightText.AcceptsReturn = true;
			this.backlightText.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.backlightText, "backlightText");
			this.backlightText.Name = "backlightText";
			this.HelpProvider1.SetShowHelp(this.backlightText, ((bool)(resources.GetObject("backlightText.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.backlightText, resources.GetString("backlightText.ToolTip"));
			this.backlightText.Leave += new System.EventHandler(this.backlightText_Leave);
			// 
			// backLightLabel
			// 
			this.backLightLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.backLightLabel, "backLightLabel");
			this.backLightLabel.Name = "backLightLabel";
			this.HelpProvider1.SetShowHelp(this.backLightLabel, ((bool)(resources.GetObject("backLightLabel.ShowHelp"))));
			// 
			// sharpnessLabel
			// 
			this.sharpnessLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.sharpnessLabel, "sharpnessLabel");
			this.sharpnessLabel.Name = "sharpnessLabel";
			this.HelpProvider1.SetShowHelp(this.sharpnessLabel, ((bool)(resources.GetObject("sharpnessLabel.ShowHelp"))));
			// 
			// irisGroup
			// 
			this.irisGroup.BackColor = System.Drawing.SystemColors.Control;
			this.irisGroup.Controls.Add(this.testButton);
			this.irisGroup.Controls.Add(this.flashHScroll);
			this.irisGroup.Controls.Add(this.irisHScroll);
			this.irisGroup.Controls.Add(this.liveHScroll);
			this.irisGroup.Controls.Add(this.flashLabel);
			this.irisGroup.Controls.Add(this.irisLabel);
			this.irisGroup.Controls.Add(this.liveLabel);
			this.irisGroup.Controls.Add(this.liveText);
			this.irisGroup.Controls.Add(this.irisText);
			this.irisGroup.Controls.Add(this.flashText);
			this.irisGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.irisGroup, "irisGroup");
			this.irisGroup.Name = "irisGroup";
			this.HelpProvider1.SetShowHelp(this.irisGroup, ((bool)(resources.GetObject("irisGroup.ShowHelp"))));
			this.irisGroup.TabStop = false;
			this.ToolTip1.SetToolTip(this.irisGroup, resources.GetString("irisGroup.ToolTip"));
			// 
			// testButton
			// 
			resources.ApplyResources(this.testButton, "testButton");
			this.testButton.Name = "testButton";
			this.HelpProvider1.SetShowHelp(this.testButton, ((bool)(resources.GetObject("testButton.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.testButton, resources.GetString("testButton.ToolTip"));
			this.testButton.Click += new System.EventHandler(this.testButton_Click);
			// 
			// flashHScroll
			// 
			resources.ApplyResources(this.flashHScroll, "flashHScroll");
			this.flashHScroll.LargeChange = 1;
			this.flashHScroll.Maximum = 3000;
			this.flashHScroll.Name = "flashHScroll";
			this.HelpProvider1.SetShowHelp(this.flashHScroll, ((bool)(resources.GetObject("flashHScroll.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.flashHScroll, resources.GetString("flashHScroll.ToolTip"));
			this.flashHScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flashHScroll_Scroll);
			// 
			// irisHScroll
			// 
			resources.ApplyResources(this.irisHScroll, "irisHScroll");
			this.irisHScroll.LargeChange = 1;
			this.irisHScroll.Maximum = 255;
			this.irisHScroll.Name = "irisHScroll";
			this.HelpProvider1.SetShowHelp(this.irisHScroll, ((bool)(resources.GetObject("irisHScroll.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.irisHScroll, resources.GetString("irisHScroll.ToolTip"));
			this.irisHScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.irisHScroll_Scroll);
			// 
			// liveHScroll
			// 
			resources.ApplyResources(this.liveHScroll, "liveHScroll");
			this.liveHScroll.LargeChange = 1;
			this.liveHScroll.Maximum = 255;
			this.liveHScroll.Name = "liveHScroll";
			this.HelpProvider1.SetShowHelp(this.liveHScroll, ((bool)(resources.GetObject("liveHScroll.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.liveHScroll, resources.GetString("liveHScroll.ToolTip"));
			this.liveHScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.liveHScroll_Scroll);
			// 
			// flashLabel
			// 
			this.flashLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.flashLabel, "flashLabel");
			this.flashLabel.Name = "flashLabel";
			this.HelpProvider1.SetShowHelp(this.flashLabel, ((bool)(resources.GetObject("flashLabel.ShowHelp"))));
			// 
			// irisLabel
			// 
			this.irisLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.irisLabel, "irisLabel");
			this.irisLabel.Name = "irisLabel";
			this.HelpProvider1.SetShowHelp(this.irisLabel, ((bool)(resources.GetObject("irisLabel.ShowHelp"))));
			// 
			// liveLabel
			// 
			this.liveLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.liveLabel, "liveLabel");
			this.liveLabel.Name = "liveLabel";
			this.HelpProvider1.SetShowHelp(this.liveLabel, ((bool)(resources.GetObject("liveLabel.ShowHelp"))));
			// 
			// liveText
			// 
			this.liveText.AcceptsReturn = true;
			this.liveText.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.liveText, "liveText");
			this.liveText.Name = "liveText";
			this.HelpProvider1.SetShowHelp(this.liveText, ((bool)(resources.GetObject("liveText.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.liveText, resources.GetString("liveText.ToolTip"));
			this.liveText.Leave += new System.EventHandler(this.liveText_Leave);
			// 
			// irisText
			// 
			this.irisText.AcceptsReturn = true;
			this.irisText.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.irisText, "irisText");
			this.irisText.Name = "irisText";
			this.HelpProvider1.SetShowHelp(this.irisText, ((bool)(resources.GetObject("irisText.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.irisText, resources.GetString("irisText.ToolTip"));
			this.irisText.Leave += new System.EventHandler(this.irisText_Leave);
			// 
			// flashText
			// 
			this.flashText.AcceptsReturn = true;
			this.flashText.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.flashText, "flashText");
			this.flashText.Name = "flashText";
			this.HelpProvider1.SetShowHelp(this.flashText, ((bool)(resources.GetObject("flashText.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.flashText, resources.GetString("flashText.ToolTip"));
			this.flashText.Leave += new System.EventHandler(this.flashText_Leave);
			// 
			// zoomGroup
			// 
			this.zoomGroup.BackColor = System.Drawing.SystemColors.Control;
			this.zoomGroup.Controls.Add(this.zoomLabel);
			this.zoomGroup.Controls.Add(this.inButton);
			this.zoomGroup.Controls.Add(this.outButton);
			this.zoomGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.zoomGroup, "zoomGroup");
			this.zoomGroup.Name = "zoomGroup";
			this.HelpProvider1.SetShowHelp(this.zoomGroup, ((bool)(resources.GetObject("zoomGroup.ShowHelp"))));
			this.zoomGroup.TabStop = false;
			this.ToolTip1.SetToolTip(this.zoomGroup, resources.GetString("zoomGroup.ToolTip"));
			// 
			// zoomLabel
			// 
			resources.ApplyResources(this.zoomLabel, "zoomLabel");
			this.zoomLabel.Name = "zoomLabel";
			this.HelpProvider1.SetShowHelp(this.zoomLabel, ((bool)(resources.GetObject("zoomLabel.ShowHelp"))));
			// 
			// inButton
			// 
			resources.ApplyResources(this.inButton, "inButton");
			this.inButton.ImageList = this.imageList1;
			this.inButton.Name = "inButton";
			this.HelpProvider1.SetShowHelp(this.inButton, ((bool)(resources.GetObject("inButton.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.inButton, resources.GetString("inButton.ToolTip"));
			this.inButton.Click += new System.EventHandler(this.inButton_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "magnify+.bmp");
			this.imageList1.Images.SetKeyName(1, "magnify-.bmp");
			// 
			// outButton
			// 
			resources.ApplyResources(this.outButton, "outButton");
			this.outButton.ImageList = this.imageList1;
			this.outButton.Name = "outButton";
			this.HelpProvider1.SetShowHelp(this.outButton, ((bool)(resources.GetObject("outButton.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.outButton, resources.GetString("outButton.ToolTip"));
			this.outButton.Click += new System.EventHandler(this.outButton_Click);
			// 
			// lightingGroup
			// 
			this.lightingGroup.BackColor = System.Drawing.SystemColors.Control;
			this.lightingGroup.Controls.Add(this.lightRadio);
			this.lightingGroup.Controls.Add(this.flashRadio);
			this.lightingGroup.Controls.Add(this.portraitRadio);
			this.lightingGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.lightingGroup, "lightingGroup");
			this.lightingGroup.Name = "lightingGroup";
			this.HelpProvider1.SetShowHelp(this.lightingGroup, ((bool)(resources.GetObject("lightingGroup.ShowHelp"))));
			this.lightingGroup.TabStop = false;
			this.ToolTip1.SetToolTip(this.lightingGroup, resources.GetString("lightingGroup.ToolTip"));
			// 
			// lightRadio
			// 
			resources.ApplyResources(this.lightRadio, "lightRadio");
			this.lightRadio.Name = "lightRadio";
			this.HelpProvider1.SetShowHelp(this.lightRadio, ((bool)(resources.GetObject("lightRadio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.lightRadio, resources.GetString("lightRadio.ToolTip"));
			this.lightRadio.CheckedChanged += new System.EventHandler(this.lightRadio_CheckedChange);
			// 
			// flashRadio
			// 
			resources.ApplyResources(this.flashRadio, "flashRadio");
			this.flashRadio.Name = "flashRadio";
			this.HelpProvider1.SetShowHelp(this.flashRadio, ((bool)(resources.GetObject("flashRadio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.flashRadio, resources.GetString("flashRadio.ToolTip"));
			this.flashRadio.CheckedChanged += new System.EventHandler(this.flashRadio_CheckedChanged);
			// 
			// portraitRadio
			// 
			resources.ApplyResources(this.portraitRadio, "portraitRadio");
			this.portraitRadio.Name = "portraitRadio";
			this.HelpProvider1.SetShowHelp(this.portraitRadio, ((bool)(resources.GetObject("portraitRadio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.portraitRadio, resources.GetString("portraitRadio.ToolTip"));
			this.portraitRadio.CheckedChanged += new System.EventHandler(this.portraitRadio_CheckedChanged);
			// 
			// focusGroup
			// 
			this.focusGroup.BackColor = System.Drawing.SystemColors.Control;
			this.focusGroup.Controls.Add(this.fButton);
			this.focusGroup.Controls.Add(this.nButton);
			this.focusGroup.Controls.Add(this.manRadio);
			this.focusGroup.Controls.Add(this.autoRadio);
			this.focusGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.focusGroup, "focusGroup");
			this.focusGroup.Name = "focusGroup";
			this.HelpProvider1.SetShowHelp(this.focusGroup, ((bool)(resources.GetObject("focusGroup.ShowHelp"))));
			this.focusGroup.TabStop = false;
			this.ToolTip1.SetToolTip(this.focusGroup, resources.GetString("focusGroup.ToolTip"));
			// 
			// fButton
			// 
			resources.ApplyResources(this.fButton, "fButton");
			this.fButton.Name = "fButton";
			this.HelpProvider1.SetShowHelp(this.fButton, ((bool)(resources.GetObject("fButton.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.fButton, resources.GetString("fButton.ToolTip"));
			this.fButton.Click += new System.EventHandler(this.fButton_Click);
			// 
			// nButton
			// 
			resources.ApplyResources(this.nButton, "nButton");
			this.nButton.Name = "nButton";
			this.HelpProvider1.SetShowHelp(this.nButton, ((bool)(resources.GetObject("nButton.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.nButton, resources.GetString("nButton.ToolTip"));
			this.nButton.Click += new System.EventHandler(this.nButton_Click);
			// 
			// manRadio
			// 
			resources.ApplyResources(this.manRadio, "manRadio");
			this.manRadio.Name = "manRadio";
			this.HelpProvider1.SetShowHelp(this.manRadio, ((bool)(resources.GetObject("manRadio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.manRadio, resources.GetString("manRadio.ToolTip"));
			this.manRadio.CheckedChanged += new System.EventHandler(this.manRadio_CheckedChanged);
			// 
			// autoRadio
			// 
			resources.ApplyResources(this.autoRadio, "autoRadio");
			this.autoRadio.Name = "autoRadio";
			this.HelpProvider1.SetShowHelp(this.autoRadio, ((bool)(resources.GetObject("autoRadio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.autoRadio, resources.GetString("autoRadio.ToolTip"));
			this.autoRadio.CheckedChanged += new System.EventHandler(this.autoRadio_CheckedChanged);
			// 
			// colorPage
			// 
			this.colorPage.BackColor = System.Drawing.SystemColors.Control;
			this.colorPage.Controls.Add(this.resetButton);
			this.colorPage.Controls.Add(this.sepLabel);
			this.colorPage.Controls.Add(this.sepLabel1);
			this.colorPage.Controls.Add(this.colorPanel);
			this.colorPage.Controls.Add(this.whatGroup);
			this.colorPage.Controls.Add(this.instructionsLabel);
			resources.ApplyResources(this.colorPage, "colorPage");
			this.colorPage.Name = "colorPage";
			this.HelpProvider1.SetShowHelp(this.colorPage, ((bool)(resources.GetObject("colorPage.ShowHelp"))));
			// 
			// resetButton
			// 
			resources.ApplyResources(this.resetButton, "resetButton");
			this.resetButton.Name = "resetButton";
			this.HelpProvider1.SetShowHelp(this.resetButton, ((bool)(resources.GetObject("resetButton.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.resetButton, resources.GetString("resetButton.ToolTip"));
			this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
			// 
			// sepLabel
			// 
			this.sepLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.sepLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.sepLabel, "sepLabel");
			this.sepLabel.Name = "sepLabel";
			this.HelpProvider1.SetShowHelp(this.sepLabel, ((bool)(resources.GetObject("sepLabel.ShowHelp"))));
			// 
			// sepLabel1
			// 
			this.sepLabel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.sepLabel1, "sepLabel1");
			this.sepLabel1.Name = "sepLabel1";
			this.HelpProvider1.SetShowHelp(this.sepLabel1, ((bool)(resources.GetObject("sepLabel1.ShowHelp"))));
			// 
			// colorPanel
			// 
			this.colorPanel.Controls.Add(this.gainText);
			this.colorPanel.Controls.Add(this.gainHScroll);
			this.colorPanel.Controls.Add(this.contrastText);
			this.colorPanel.Controls.Add(this.brightnessText);
			this.colorPanel.Controls.Add(this.saturationText);
			this.colorPanel.Controls.Add(this.hueText);
			this.colorPanel.Controls.Add(this.contrastHScroll);
			this.colorPanel.Controls.Add(this.brightnessHScroll);
			this.colorPanel.Controls.Add(this.saturationHScroll);
			this.colorPanel.Controls.Add(this.hueHScroll);
			this.colorPanel.Controls.Add(this.contrastLabel);
			this.colorPanel.Controls.Add(this.brightnessLabel);
			this.colorPanel.Controls.Add(this.saturationLabel);
			this.colorPanel.Controls.Add(this.hueLabel);
			this.colorPanel.Controls.Add(this.gainLabel);
			resources.ApplyResources(this.colorPanel, "colorPanel");
			this.colorPanel.Name = "colorPanel";
			this.HelpProvider1.SetShowHelp(this.colorPanel, ((bool)(resources.GetObject("colorPanel.ShowHelp"))));
			// 
			// gainText
			// 
			this.gainText.AcceptsReturn = true;
			resources.ApplyResources(this.gainText, "gainText");
			this.gainText.Name = "gainText";
			this.HelpProvider1.SetShowHelp(this.gainText, ((bool)(resources.GetObject("gainText.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.gainText, resources.GetString("gainText.ToolTip"));
			this.gainText.Leave += new System.EventHandler(this.gainText_Leave);
			// 
			// gainHScroll
			// 
			resources.ApplyResources(this.gainHScroll, "gainHScroll");
			this.gainHScroll.LargeChange = 1;
			this.gainHScroll.Name = "gainHScroll";
			this.HelpProvider1.SetShowHelp(this.gainHScroll, ((bool)(resources.GetObject("gainHScroll.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.gainHScroll, resources.GetString("gainHScroll.ToolTip"));
			this.gainHScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.gainHScroll_Scroll);
			// 
			// contrastText
			// 
			this.contrastText.AcceptsReturn = true;
			resources.ApplyResources(this.contrastText, "contrastText");
			this.contrastText.Name = "contrastText";
			this.HelpProvider1.SetShowHelp(this.contrastText, ((bool)(resources.GetObject("contrastText.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.contrastText, resources.GetString("contrastText.ToolTip"));
			this.contrastText.Leave += new System.EventHandler(this.contrastText_Leave);
			// 
			// brightnessText
			// 
			this.brightnessText.AcceptsReturn = true;
			resources.ApplyResources(this.brightnessText, "brightnessText");
			this.brightnessText.Name = "brightnessText";
			this.HelpProvider1.SetShowHelp(this.brightnessText, ((bool)(resources.GetObject("brightnessText.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.brightnessText, resources.GetString("brightnessText.ToolTip"));
			this.brightnessText.Leave += new System.EventHandler(this.brightnessText_Leave);
			// 
			// saturationText
			// 
			this.saturationText.AcceptsReturn = true;
			resources.ApplyResources(this.saturationText, "saturationText");
			this.saturationText.Name = "saturationText";
			this.HelpProvider1.SetShowHelp(this.saturationText, ((bool)(resources.GetObject("saturationText.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.saturationText, resources.GetString("saturationText.ToolTip"));
			this.saturationText.Leave += new System.EventHandler(this.saturationText_Leave);
			// 
			// hueText
			// 
			this.hueText.AcceptsReturn = true;
			resources.ApplyResources(this.hueText, "hueText");
			this.hueText.Name = "hueText";
			this.HelpProvider1.SetShowHelp(this.hueText, ((bool)(resources.GetObject("hueText.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.hueText, resources.GetString("hueText.ToolTip"));
			this.hueText.Leave += new System.EventHandler(this.hueText_Leave);
			// 
			// contrastHScroll
			// 
			resources.ApplyResources(this.contrastHScroll, "contrastHScroll");
			this.contrastHScroll.LargeChange = 1;
			this.contrastHScroll.Maximum = 30;
			this.contrastHScroll.Minimum = -30;
			this.contrastHScroll.Name = "contrastHScroll";
			this.HelpProvider1.SetShowHelp(this.contrastHScroll, ((bool)(resources.GetObject("contrastHScroll.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.contrastHScroll, resources.GetString("contrastHScroll.ToolTip"));
			this.contrastHScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.contrastHScroll_Scroll);
			// 
			// brightnessHScroll
			// 
			resources.ApplyResources(this.brightnessHScroll, "brightnessHScroll");
			this.brightnessHScroll.LargeChange = 1;
			this.brightnessHScroll.Maximum = 30;
			this.brightnessHScroll.Minimum = -30;
			this.brightnessHScroll.Name = "brightnessHScroll";
			this.HelpProvider1.SetShowHelp(this.brightnessHScroll, ((bool)(resources.GetObject("brightnessHScroll.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.brightnessHScroll, resources.GetString("brightnessHScroll.ToolTip"));
			this.brightnessHScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.brightnessHScroll_Scroll);
			// 
			// saturationHScroll
			// 
			resources.ApplyResources(this.saturationHScroll, "saturationHScroll");
			this.saturationHScroll.LargeChange = 1;
			this.saturationHScroll.Maximum = 30;
			this.saturationHScroll.Minimum = -30;
			this.saturationHScroll.Name = "saturationHScroll";
			this.HelpProvider1.SetShowHelp(this.saturationHScroll, ((bool)(resources.GetObject("saturationHScroll.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.saturationHScroll, resources.GetString("saturationHScroll.ToolTip"));
			this.saturationHScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.saturationHScroll_Scroll);
			// 
			// hueHScroll
			// 
			resources.ApplyResources(this.hueHScroll, "hueHScroll");
			this.hueHScroll.LargeChange = 1;
			this.hueHScroll.Maximum = 30;
			this.hueHScroll.Minimum = -30;
			this.hueHScroll.Name = "hueHScroll";
			this.HelpProvider1.SetShowHelp(this.hueHScroll, ((bool)(resources.GetObject("hueHScroll.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.hueHScroll, resources.GetString("hueHScroll.ToolTip"));
			this.hueHScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hueHScroll_Scroll);
			// 
			// contrastLabel
			// 
			this.contrastLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.contrastLabel, "contrastLabel");
			this.contrastLabel.Name = "contrastLabel";
			this.HelpProvider1.SetShowHelp(this.contrastLabel, ((bool)(resources.GetObject("contrastLabel.ShowHelp"))));
			// 
			// brightnessLabel
			// 
			this.brightnessLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.brightnessLabel, "brightnessLabel");
			this.brightnessLabel.Name = "brightnessLabel";
			this.HelpProvider1.SetShowHelp(this.brightnessLabel, ((bool)(resources.GetObject("brightnessLabel.ShowHelp"))));
			// 
			// saturationLabel
			// 
			this.saturationLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.saturationLabel, "saturationLabel");
			this.saturationLabel.Name = "saturationLabel";
			this.HelpProvider1.SetShowHelp(this.saturationLabel, ((bool)(resources.GetObject("saturationLabel.ShowHelp"))));
			// 
			// hueLabel
			// 
			this.hueLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.hueLabel, "hueLabel");
			this.hueLabel.Name = "hueLabel";
			this.HelpProvider1.SetShowHelp(this.hueLabel, ((bool)(resources.GetObject("hueLabel.ShowHelp"))));
			// 
			// gainLabel
			// 
			this.gainLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.gainLabel, "gainLabel");
			this.gainLabel.Name = "gainLabel";
			this.HelpProvider1.SetShowHelp(this.gainLabel, ((bool)(resources.GetObject("gainLabel.ShowHelp"))));
			// 
			// whatGroup
			// 
			this.whatGroup.Controls.Add(this.videoRadio);
			this.whatGroup.Controls.Add(this.cameraRadio);
			this.whatGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.whatGroup, "whatGroup");
			this.whatGroup.Name = "whatGroup";
			this.HelpProvider1.SetShowHelp(this.whatGroup, ((bool)(resources.GetObject("whatGroup.ShowHelp"))));
			this.whatGroup.TabStop = false;
			// 
			// videoRadio
			// 
			resources.ApplyResources(this.videoRadio, "videoRadio");
			this.videoRadio.Name = "videoRadio";
			this.HelpProvider1.SetShowHelp(this.videoRadio, ((bool)(resources.GetObject("videoRadio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.videoRadio, resources.GetString("videoRadio.ToolTip"));
			this.videoRadio.CheckedChanged += new System.EventHandler(this.videoRadio_CheckedChanged);
			// 
			// cameraRadio
			// 
			this.cameraRadio.Checked = true;
			resources.ApplyResources(this.cameraRadio, "cameraRadio");
			this.cameraRadio.Name = "cameraRadio";
			this.HelpProvider1.SetShowHelp(this.cameraRadio, ((bool)(resources.GetObject("cameraRadio.ShowHelp"))));
			this.cameraRadio.TabStop = true;
			this.ToolTip1.SetToolTip(this.cameraRadio, resources.GetString("cameraRadio.ToolTip"));
			this.cameraRadio.CheckedChanged += new System.EventHandler(this.cameraRadio_CheckedChanged);
			// 
			// instructionsLabel
			// 
			resources.ApplyResources(this.instructionsLabel, "instructionsLabel");
			this.instructionsLabel.Name = "instructionsLabel";
			this.HelpProvider1.SetShowHelp(this.instructionsLabel, ((bool)(resources.GetObject("instructionsLabel.ShowHelp"))));
			// 
			// advancedPage
			// 
			this.advancedPage.BackColor = System.Drawing.SystemColors.Control;
			this.advancedPage.Controls.Add(this.defaultsButton);
			this.advancedPage.Controls.Add(this.sepLabel5);
			this.advancedPage.Controls.Add(this.flashGroup);
			this.advancedPage.Controls.Add(this.serialGroup);
			resources.ApplyResources(this.advancedPage, "advancedPage");
			this.advancedPage.Name = "advancedPage";
			this.HelpProvider1.SetShowHelp(this.advancedPage, ((bool)(resources.GetObject("advancedPage.ShowHelp"))));
			// 
			// defaultsButton
			// 
			resources.ApplyResources(this.defaultsButton, "defaultsButton");
			this.defaultsButton.Name = "defaultsButton";
			this.HelpProvider1.SetShowHelp(this.defaultsButton, ((bool)(resources.GetObject("defaultsButton.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.defaultsButton, resources.GetString("defaultsButton.ToolTip"));
			this.defaultsButton.Click += new System.EventHandler(this.defaultsButton_Click);
			// 
			// sepLabel5
			// 
			this.sepLabel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.sepLabel5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.sepLabel5, "sepLabel5");
			this.sepLabel5.Name = "sepLabel5";
			this.HelpProvider1.SetShowHelp(this.sepLabel5, ((bool)(resources.GetObject("sepLabel5.ShowHelp"))));
			// 
			// flashGroup
			// 
			this.flashGroup.Controls.Add(this.lineText);
			this.flashGroup.Controls.Add(this.fieldText);
			this.flashGroup.Controls.Add(this.lineHScroll);
			this.flashGroup.Controls.Add(this.fieldHScroll);
			this.flashGroup.Controls.Add(this.lineLabel);
			this.flashGroup.Controls.Add(this.fieldLabel);
			this.flashGroup.Controls.Add(this.alignCombo);
			this.flashGroup.Controls.Add(this.flashTypeCombo);
			this.flashGroup.Controls.Add(this.flashTypeLabel);
			this.flashGroup.Controls.Add(this.alignLabel);
			this.flashGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.flashGroup, "flashGroup");
			this.flashGroup.Name = "flashGroup";
			this.HelpProvider1.SetShowHelp(this.flashGroup, ((bool)(resources.GetObject("flashGroup.ShowHelp"))));
			this.flashGroup.TabStop = false;
			this.ToolTip1.SetToolTip(this.flashGroup, resources.GetString("flashGroup.ToolTip"));
			// 
			// lineText
			// 
			this.lineText.AcceptsReturn = true;
			resources.ApplyResources(this.lineText, "lineText");
			this.lineText.Name = "lineText";
			this.HelpProvider1.SetShowHelp(this.lineText, ((bool)(resources.GetObject("lineText.ShowHelp"))));
			this.lineText.Leave += new System.EventHandler(this.lineText_Leave);
			// 
			// fieldText
			// 
			this.fieldText.AcceptsReturn = true;
			resources.ApplyResources(this.fieldText, "fieldText");
			this.fieldText.Name = "fieldText";
			this.HelpProvider1.SetShowHelp(this.fieldText, ((bool)(resources.GetObject("fieldText.ShowHelp"))));
			this.fieldText.Leave += new System.EventHandler(this.fieldText_Leave);
			// 
			// lineHScroll
			// 
			resources.ApplyResources(this.lineHScroll, "lineHScroll");
			this.lineHScroll.LargeChange = 1;
			this.lineHScroll.Maximum = 300;
			this.lineHScroll.Name = "lineHScroll";
			this.HelpProvider1.SetShowHelp(this.lineHScroll, ((bool)(resources.GetObject("lineHScroll.ShowHelp"))));
			this.lineHScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.lineHScroll_Scroll);
			// 
			// fieldHScroll
			// 
			resources.ApplyResources(this.fieldHScroll, "fieldHScroll");
			this.fieldHScroll.LargeChange = 1;
			this.fieldHScroll.Maximum = 63;
			this.fieldHScroll.Name = "fieldHScroll";
			this.HelpProvider1.SetShowHelp(this.fieldHScroll, ((bool)(resources.GetObject("fieldHScroll.ShowHelp"))));
			this.fieldHScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.fieldHScroll_Scroll);
			// 
			// lineLabel
			// 
			this.lineLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.lineLabel, "lineLabel");
			this.lineLabel.Name = "lineLabel";
			this.HelpProvider1.SetShowHelp(this.lineLabel, ((bool)(resources.GetObject("lineLabel.ShowHelp"))));
			// 
			// fieldLabel
			// 
			this.fieldLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.fieldLabel, "fieldLabel");
			this.fieldLabel.Name = "fieldLabel";
			this.HelpProvider1.SetShowHelp(this.fieldLabel, ((bool)(resources.GetObject("fieldLabel.ShowHelp"))));
			// 
			// alignCombo
			// 
			this.alignCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.alignCombo, "alignCombo");
			this.alignCombo.Name = "alignCombo";
			this.HelpProvider1.SetShowHelp(this.alignCombo, ((bool)(resources.GetObject("alignCombo.ShowHelp"))));
			this.alignCombo.SelectedIndexChanged += new System.EventHandler(this.alignCombo_SelectedIndexChanged);
			// 
			// flashTypeCombo
			// 
			this.flashTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.flashTypeCombo, "flashTypeCombo");
			this.flashTypeCombo.Name = "flashTypeCombo";
			this.HelpProvider1.SetShowHelp(this.flashTypeCombo, ((bool)(resources.GetObject("flashTypeCombo.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.flashTypeCombo, resources.GetString("flashTypeCombo.ToolTip"));
			this.flashTypeCombo.SelectedIndexChanged += new System.EventHandler(this.flashTypeCombo_SelectedIndexChanged);
			// 
			// flashTypeLabel
			// 
			this.flashTypeLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.flashTypeLabel, "flashTypeLabel");
			this.flashTypeLabel.Name = "flashTypeLabel";
			this.HelpProvider1.SetShowHelp(this.flashTypeLabel, ((bool)(resources.GetObject("flashTypeLabel.ShowHelp"))));
			// 
			// alignLabel
			// 
			this.alignLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.alignLabel, "alignLabel");
			this.alignLabel.Name = "alignLabel";
			this.HelpProvider1.SetShowHelp(this.alignLabel, ((bool)(resources.GetObject("alignLabel.ShowHelp"))));
			// 
			// serialGroup
			// 
			this.serialGroup.Controls.Add(this.stopPanel);
			this.serialGroup.Controls.Add(this.ioLabel);
			this.serialGroup.Controls.Add(this.irqCombo);
			this.serialGroup.Controls.Add(this.bitsCombo);
			this.serialGroup.Controls.Add(this.parityCombo);
			this.serialGroup.Controls.Add(this.baudCombo);
			this.serialGroup.Controls.Add(this.ioCombo);
			this.serialGroup.Controls.Add(this.irqLabel);
			this.serialGroup.Controls.Add(this.bitsLabel);
			this.serialGroup.Controls.Add(this.parityLabel);
			this.serialGroup.Controls.Add(this.baudLabel);
			this.serialGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.serialGroup, "serialGroup");
			this.serialGroup.Name = "serialGroup";
			this.HelpProvider1.SetShowHelp(this.serialGroup, ((bool)(resources.GetObject("serialGroup.ShowHelp"))));
			this.serialGroup.TabStop = false;
			this.ToolTip1.SetToolTip(this.serialGroup, resources.GetString("serialGroup.ToolTip"));
			// 
			// stopPanel
			// 
			this.stopPanel.Controls.Add(this.stop2Radio);
			this.stopPanel.Controls.Add(this.stop1Radio);
			resources.ApplyResources(this.stopPanel, "stopPanel");
			this.stopPanel.Name = "stopPanel";
			this.HelpProvider1.SetShowHelp(this.stopPanel, ((bool)(resources.GetObject("stopPanel.ShowHelp"))));
			// 
			// stop2Radio
			// 
			resources.ApplyResources(this.stop2Radio, "stop2Radio");
			this.stop2Radio.Name = "stop2Radio";
			this.HelpProvider1.SetShowHelp(this.stop2Radio, ((bool)(resources.GetObject("stop2Radio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.stop2Radio, resources.GetString("stop2Radio.ToolTip"));
			this.stop2Radio.CheckedChanged += new System.EventHandler(this.stop2Radio_CheckedChanged);
			// 
			// stop1Radio
			// 
			resources.ApplyResources(this.stop1Radio, "stop1Radio");
			this.stop1Radio.Name = "stop1Radio";
			this.HelpProvider1.SetShowHelp(this.stop1Radio, ((bool)(resources.GetObject("stop1Radio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.stop1Radio, resources.GetString("stop1Radio.ToolTip"));
			this.stop1Radio.CheckedChanged += new System.EventHandler(this.stop1Radio_CheckedChanged);
			// 
			// ioLabel
			// 
			this.ioLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.ioLabel, "ioLabel");
			this.ioLabel.Name = "ioLabel";
			this.HelpProvider1.SetShowHelp(this.ioLabel, ((bool)(resources.GetObject("ioLabel.ShowHelp"))));
			// 
			// irqCombo
			// 
			this.irqCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.irqCombo, "irqCombo");
			this.irqCombo.Name = "irqCombo";
			this.HelpProvider1.SetShowHelp(this.irqCombo, ((bool)(resources.GetObject("irqCombo.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.irqCombo, resources.GetString("irqCombo.ToolTip"));
			this.irqCombo.SelectedIndexChanged += new System.EventHandler(this.irqCombo_SelectedIndexChanged);
			// 
			// bitsCombo
			// 
			this.bitsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.bitsCombo, "bitsCombo");
			this.bitsCombo.Name = "bitsCombo";
			this.HelpProvider1.SetShowHelp(this.bitsCombo, ((bool)(resources.GetObject("bitsCombo.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.bitsCombo, resources.GetString("bitsCombo.ToolTip"));
			this.bitsCombo.SelectedIndexChanged += new System.EventHandler(this.bitsCombo_SelectedIndexChanged);
			// 
			// parityCombo
			// 
			this.parityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.parityCombo, "parityCombo");
			this.parityCombo.Name = "parityCombo";
			this.HelpProvider1.SetShowHelp(this.parityCombo, ((bool)(resources.GetObject("parityCombo.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.parityCombo, resources.GetString("parityCombo.ToolTip"));
			this.parityCombo.SelectedIndexChanged += new System.EventHandler(this.parityCombo_SelectedIndexChanged);
			// 
			// baudCombo
			// 
			this.baudCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.baudCombo, "baudCombo");
			this.baudCombo.Name = "baudCombo";
			this.HelpProvider1.SetShowHelp(this.baudCombo, ((bool)(resources.GetObject("baudCombo.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.baudCombo, resources.GetString("baudCombo.ToolTip"));
			this.baudCombo.SelectedIndexChanged += new System.EventHandler(this.baudCombo_SelectedIndexChanged);
			// 
			// ioCombo
			// 
			this.ioCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.ioCombo, "ioCombo");
			this.ioCombo.Name = "ioCombo";
			this.HelpProvider1.SetShowHelp(this.ioCombo, ((bool)(resources.GetObject("ioCombo.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.ioCombo, resources.GetString("ioCombo.ToolTip"));
			this.ioCombo.SelectedIndexChanged += new System.EventHandler(this.ioCombo_SelectedIndexChanged);
			// 
			// irqLabel
			// 
			this.irqLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.irqLabel, "irqLabel");
			this.irqLabel.Name = "irqLabel";
			this.HelpProvider1.SetShowHelp(this.irqLabel, ((bool)(resources.GetObject("irqLabel.ShowHelp"))));
			// 
			// bitsLabel
			// 
			this.bitsLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.bitsLabel, "bitsLabel");
			this.bitsLabel.Name = "bitsLabel";
			this.HelpProvider1.SetShowHelp(this.bitsLabel, ((bool)(resources.GetObject("bitsLabel.ShowHelp"))));
			// 
			// parityLabel
			// 
			this.parityLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.parityLabel, "parityLabel");
			this.parityLabel.Name = "parityLabel";
			this.HelpProvider1.SetShowHelp(this.parityLabel, ((bool)(resources.GetObject("parityLabel.ShowHelp"))));
			// 
			// baudLabel
			// 
			this.baudLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.baudLabel, "baudLabel");
			this.baudLabel.Name = "baudLabel";
			this.HelpProvider1.SetShowHelp(this.baudLabel, ((bool)(resources.GetObject("baudLabel.ShowHelp"))));
			// 
			// videoPage
			// 
			this.videoPage.BackColor = System.Drawing.SystemColors.Control;
			this.videoPage.Controls.Add(this.sepLabel4);
			this.videoPage.Controls.Add(this.sepLabel3);
			this.videoPage.Controls.Add(this.formatGroup);
			this.videoPage.Controls.Add(this.standardGroup);
			this.videoPage.Controls.Add(this.sourceGroup);
			resources.ApplyResources(this.videoPage, "videoPage");
			this.videoPage.Name = "videoPage";
			this.HelpProvider1.SetShowHelp(this.videoPage, ((bool)(resources.GetObject("videoPage.ShowHelp"))));
			// 
			// sepLabel4
			// 
			this.sepLabel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.sepLabel4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.sepLabel4, "sepLabel4");
			this.sepLabel4.Name = "sepLabel4";
			this.HelpProvider1.SetShowHelp(this.sepLabel4, ((bool)(resources.GetObject("sepLabel4.ShowHelp"))));
			// 
			// sepLabel3
			// 
			this.sepLabel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.sepLabel3, "sepLabel3");
			this.sepLabel3.Name = "sepLabel3";
			this.HelpProvider1.SetShowHelp(this.sepLabel3, ((bool)(resources.GetObject("sepLabel3.ShowHelp"))));
			// 
			// formatGroup
			// 
			this.formatGroup.Controls.Add(this.rgbRadio);
			this.formatGroup.Controls.Add(this.svideoRadio);
			this.formatGroup.Controls.Add(this.compositeRadio);
			this.formatGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.formatGroup, "formatGroup");
			this.formatGroup.Name = "formatGroup";
			this.HelpProvider1.SetShowHelp(this.formatGroup, ((bool)(resources.GetObject("formatGroup.ShowHelp"))));
			this.formatGroup.TabStop = false;
			this.ToolTip1.SetToolTip(this.formatGroup, resources.GetString("formatGroup.ToolTip"));
			// 
			// rgbRadio
			// 
			resources.ApplyResources(this.rgbRadio, "rgbRadio");
			this.rgbRadio.Name = "rgbRadio";
			this.HelpProvider1.SetShowHelp(this.rgbRadio, ((bool)(resources.GetObject("rgbRadio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.rgbRadio, resources.GetString("rgbRadio.ToolTip"));
			this.rgbRadio.CheckedChanged += new System.EventHandler(this.rgbRadio_CheckedChanged);
			// 
			// svideoRadio
			// 
			resources.ApplyResources(this.svideoRadio, "svideoRadio");
			this.svideoRadio.Name = "svideoRadio";
			this.HelpProvider1.SetShowHelp(this.svideoRadio, ((bool)(resources.GetObject("svideoRadio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.svideoRadio, resources.GetString("svideoRadio.ToolTip"));
			this.svideoRadio.CheckedChanged += new System.EventHandler(this.svideoRadio_CheckedChanged);
			// 
			// compositeRadio
			// 
			resources.ApplyResources(this.compositeRadio, "compositeRadio");
			this.compositeRadio.Name = "compositeRadio";
			this.HelpProvider1.SetShowHelp(this.compositeRadio, ((bool)(resources.GetObject("compositeRadio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.compositeRadio, resources.GetString("compositeRadio.ToolTip"));
			this.compositeRadio.CheckedChanged += new System.EventHandler(this.compositeRadio_CheckedChanged);
			// 
			// standardGroup
			// 
			this.standardGroup.Controls.Add(this.palRadio);
			this.standardGroup.Controls.Add(this.ntscRadio);
			this.standardGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.standardGroup, "standardGroup");
			this.standardGroup.Name = "standardGroup";
			this.HelpProvider1.SetShowHelp(this.standardGroup, ((bool)(resources.GetObject("standardGroup.ShowHelp"))));
			this.standardGroup.TabStop = false;
			this.ToolTip1.SetToolTip(this.standardGroup, resources.GetString("standardGroup.ToolTip"));
			// 
			// palRadio
			// 
			resources.ApplyResources(this.palRadio, "palRadio");
			this.palRadio.Name = "palRadio";
			this.HelpProvider1.SetShowHelp(this.palRadio, ((bool)(resources.GetObject("palRadio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.palRadio, resources.GetString("palRadio.ToolTip"));
			this.palRadio.CheckedChanged += new System.EventHandler(this.palRadio_CheckedChanged);
			// 
			// ntscRadio
			// 
			resources.ApplyResources(this.ntscRadio, "ntscRadio");
			this.ntscRadio.Name = "ntscRadio";
			this.HelpProvider1.SetShowHelp(this.ntscRadio, ((bool)(resources.GetObject("ntscRadio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.ntscRadio, resources.GetString("ntscRadio.ToolTip"));
			this.ntscRadio.CheckedChanged += new System.EventHandler(this.ntscRadio_CheckedChanged);
			// 
			// sourceGroup
			// 
			this.sourceGroup.Controls.Add(this.input6Radio);
			this.sourceGroup.Controls.Add(this.input5Radio);
			this.sourceGroup.Controls.Add(this.input4Radio);
			this.sourceGroup.Controls.Add(this.input3Radio);
			this.sourceGroup.Controls.Add(this.input2Radio);
			this.sourceGroup.Controls.Add(this.input1Radio);
			this.sourceGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.sourceGroup, "sourceGroup");
			this.sourceGroup.Name = "sourceGroup";
			this.HelpProvider1.SetShowHelp(this.sourceGroup, ((bool)(resources.GetObject("sourceGroup.ShowHelp"))));
			this.sourceGroup.TabStop = false;
			this.ToolTip1.SetToolTip(this.sourceGroup, resources.GetString("sourceGroup.ToolTip"));
			// 
			// input6Radio
			// 
			resources.ApplyResources(this.input6Radio, "input6Radio");
			this.input6Radio.Name = "input6Radio";
			this.HelpProvider1.SetShowHelp(this.input6Radio, ((bool)(resources.GetObject("input6Radio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.input6Radio, resources.GetString("input6Radio.ToolTip"));
			this.input6Radio.CheckedChanged += new System.EventHandler(this.input6Radio_CheckedChanged);
			// 
			// input5Radio
			// 
			resources.ApplyResources(this.input5Radio, "input5Radio");
			this.input5Radio.Name = "input5Radio";
			this.HelpProvider1.SetShowHelp(this.input5Radio, ((bool)(resources.GetObject("input5Radio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.input5Radio, resources.GetString("input5Radio.ToolTip"));
			this.input5Radio.CheckedChanged += new System.EventHandler(this.input5Radio_CheckedChange);
			// 
			// input4Radio
			// 
			resources.ApplyResources(this.input4Radio, "input4Radio");
			this.input4Radio.Name = "input4Radio";
			this.HelpProvider1.SetShowHelp(this.input4Radio, ((bool)(resources.GetObject("input4Radio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.input4Radio, resources.GetString("input4Radio.ToolTip"));
			this.input4Radio.CheckedChanged += new System.EventHandler(this.input4Radio_CheckedChange);
			// 
			// input3Radio
			// 
			resources.ApplyResources(this.input3Radio, "input3Radio");
			this.input3Radio.Name = "input3Radio";
			this.HelpProvider1.SetShowHelp(this.input3Radio, ((bool)(resources.GetObject("input3Radio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.input3Radio, resources.GetString("input3Radio.ToolTip"));
			this.input3Radio.CheckedChanged += new System.EventHandler(this.input3Radio_CheckedChange);
			// 
			// input2Radio
			// 
			resources.ApplyResources(this.input2Radio, "input2Radio");
			this.input2Radio.Name = "input2Radio";
			this.HelpProvider1.SetShowHelp(this.input2Radio, ((bool)(resources.GetObject("input2Radio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.input2Radio, resources.GetString("input2Radio.ToolTip"));
			this.input2Radio.CheckedChanged += new System.EventHandler(this.input2Radio_CheckedChange);
			// 
			// input1Radio
			// 
			resources.ApplyResources(this.input1Radio, "input1Radio");
			this.input1Radio.Name = "input1Radio";
			this.HelpProvider1.SetShowHelp(this.input1Radio, ((bool)(resources.GetObject("input1Radio.ShowHelp"))));
			this.ToolTip1.SetToolTip(this.input1Radio, resources.GetString("input1Radio.ToolTip"));
			this.input1Radio.CheckedChanged += new System.EventHandler(this.input1Radio_CheckedChange);
			// 
			// videoPicture
			// 
			this.videoPicture.BackColor = System.Drawing.Color.Black;
			this.videoPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.videoPicture, "videoPicture");
			this.videoPicture.Name = "videoPicture";
			this.HelpProvider1.SetShowHelp(this.videoPicture, ((bool)(resources.GetObject("videoPicture.ShowHelp"))));
			this.videoPicture.TabStop = false;
			this.ToolTip1.SetToolTip(this.videoPicture, resources.GetString("videoPicture.ToolTip"));
			// 
			// infoLabel
			// 
			this.infoLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.infoLabel, "infoLabel");
			this.infoLabel.Name = "infoLabel";
			this.HelpProvider1.SetShowHelp(this.infoLabel, ((bool)(resources.GetObject("infoLabel.ShowHelp"))));
			// 
			// HelpProvider1
			// 
			resources.ApplyResources(this.HelpProvider1, "HelpProvider1");
			// 
			// frmVideoConfig
			// 
			this.AcceptButton = this.okButton;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.cnclButton;
			this.Controls.Add(this.infoLabel);
			this.Controls.Add(this.videoPicture);
			this.Controls.Add(this.propertiesTabControl);
			this.Controls.Add(this.cnclButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.applyButton);
			this.Controls.Add(this.hlpButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.HelpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmVideoConfig";
			this.HelpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVideoConfig_FormClosing);
			this.Load += new System.EventHandler(this.frmVideoConfig_Load);
			this.propertiesTabControl.ResumeLayout(false);
			this.generalPropertiesPage.ResumeLayout(false);
			this.wizardGroup.ResumeLayout(false);
			this.detailGroup.ResumeLayout(false);
			this.detailGroup.PerformLayout();
			this.irisGroup.ResumeLayout(false);
			this.irisGroup.PerformLayout();
			this.zoomGroup.ResumeLayout(false);
			this.lightingGroup.ResumeLayout(false);
			this.focusGroup.ResumeLayout(false);
			this.colorPage.ResumeLayout(false);
			this.colorPanel.ResumeLayout(false);
			this.colorPanel.PerformLayout();
			this.whatGroup.ResumeLayout(false);
			this.advancedPage.ResumeLayout(false);
			this.flashGroup.ResumeLayout(false);
			this.flashGroup.PerformLayout();
			this.serialGroup.ResumeLayout(false);
			this.stopPanel.ResumeLayout(false);
			this.videoPage.ResumeLayout(false);
			this.formatGroup.ResumeLayout(false);
			this.standardGroup.ResumeLayout(false);
			this.sourceGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.videoPicture)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void cnclButton_Click(object sender, System.EventArgs e)
		{
			m_camera.StopZoom();
			m_zooming = false;

			// close the utility without saving
			this.Close();
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			m_camera.StopZoom();
			m_zooming = false;

			// save all of the setting changes
			m_capBoard.SaveSettings(m_paramsFile.imageTypeName);
			m_camera.SaveSettings(m_paramsFile.imageTypeName);
			
			// close the utility
			this.Close();
		}

		private void applyButton_Click(object sender, System.EventArgs e)
		{
			// save all of the setting changes
			m_capBoard.SaveSettings(m_paramsFile.imageTypeName);
			m_camera.SaveSettings(m_paramsFile.imageTypeName);
		}

		private void hlpButton_Click(object sender, System.EventArgs e)
		{
			//launch help file
			Help.ShowHelp(this, _helpFilePath, HelpNavigator.Topic, "CCUREID.chm::/VIPPS/Setting_Flashpoint_Device_Options.htm");
		}

		private void OnDrawItem(object sender, DrawItemEventArgs e)
		{
			Graphics g= e.Graphics;
			RectangleF r= new RectangleF(e.Bounds.Left,e.Bounds.Top,e.Bounds.Width,e.Bounds.Height);
			SolidBrush BackgroundBrush=new SolidBrush(Color.Silver);
			Font myfont=new Font(e.Font.FontFamily, 8, FontStyle.Bold);
			StringFormat StrFormat=new StringFormat();
			StrFormat.Alignment=StringAlignment.Center;
			StrFormat.LineAlignment=StringAlignment.Center;
			g.FillRectangle(BackgroundBrush, e.Bounds);
			if (Convert.ToBoolean(e.State & DrawItemState.Selected)==true)
			{
				g.DrawString(propertiesTabControl.TabPages[e.Index].Text, myfont, Brushes.Black, r,StrFormat);
			}
			else
			{
				g.DrawString(propertiesTabControl.TabPages[e.Index].Text, e.Font, Brushes.Black, r,StrFormat);
			}
			myfont.Dispose();
			BackgroundBrush.Dispose();
			g.Dispose();
		}

		private void defaultButton_Click(object sender, System.EventArgs e)
		{
			// reset backlight
			backlightHScroll.Value = 0;
			backlightText.Text = "0";
			m_camera.backLightValue = (short)0;
			m_camera.SetBackLight((short)0);

			// reset sharpness
			detailHScroll.Value = 5;
			detailText.Text = "5";
			m_camera.detailValue = (short)5;
			m_camera.SetSharpness((short)5);
		}

		// start the display after the form has opened
		private void frmVideoConfig_Load(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			// set the fully qualified help file path and name for use throughout the program
			_helpFilePath = MiscRoutines.SetHelpFile(m_filePaths);
			HelpProvider1.HelpNamespace = _helpFilePath;

			// set the default parameters file imageType
			m_paramsFile.imageTypeName = "Portrait";
			m_paramsFile.Write();

			if (m_numTabs != "")
			{
				// disable the camera configuration tabs
				propertiesTabControl.TabPages[3].Enabled = false;
				propertiesTabControl.TabPages[2].Enabled = false;
			}

			switch (m_cameraType)
			{
				case "1000":
					m_camera = new CCD1000();
					break;

				case "2000":
					m_camera = new CCD2000();
					break;

				case "VA":
					m_camera = new VideoAssociates();
					break;

				default:
					// default
					m_camera = new VideoAssociates();
					break;
			}

			m_capBoard = null;

			// initialize the appropriate Capture Board object
			switch (m_boardType)
			{
				case "FP128":
					m_capBoard = new CaptureBoardLib.Flash128(m_camera);
					break;

				case "FP3D":
					m_capBoard = new CaptureBoardLib.Flash3D(m_camera);
					break;

				case "FB":
					m_capBoard = new CaptureBoardLib.FlashBus(m_camera);
					break;
			}

			if (m_capBoard != null)
			{
				refreshTimer.Interval = 10;
				refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
				refreshTimer.Enabled = true;

				// display initializing message
				m_messageBox = new frmMessageBox();
				m_messageBox.messageLabel.Text = m_resources.GetString("boardInit.Text");
				m_messageBox.Show();
			}
			else
			{
				MessageBox.Show(m_resources.GetString("boardError.Text"), "CCUREID Config", 
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				this.Cursor = Cursors.Default;
				this.Close();
			}
		}

		//start the capture after form is initialized
		private void refreshTimer_Tick(object sender, System.EventArgs e)
		{
			refreshTimer.Enabled = false;

			this.Cursor = Cursors.WaitCursor;
			// set up the capture board
			if (m_capBoard.Init(m_paramsFile.imageTypeName) == Convert.ToInt32(CaptureBoardLib.FlashPoint.Ret.Success))
			{
				// get parameters from INI file
				SetGeneralTabControlMinMax();
				SetColorTabControlMinMax();
				SetVideoTabControlMinMax();
				SetAdvancedTabControlMinMax();

				SetGeneralTabControlValues();
				SetColorTabControlValues();
				SetVideoTabControlValues();
				SetAdvancedTabControlValues();
				
				// update display controls
				SetGeneralTabControlVisibilty();
				SetColorTabControlVisibilty();
				SetVideoTabControlVisibilty();

				//send our config parameters to the board
				if (m_capBoard.LocateBoard() == Convert.ToInt32(CaptureBoardLib.FlashPoint.Ret.Success))
				{
					//fill the info panel
					m_capBoard.GetVersionInfo();
					DisplayVersionInfo();

					// update message
					m_messageBox.messageLabel.Text = m_resources.GetString("cameraInit.Text");
					m_messageBox.Refresh();

					//start the video - this must be done before initializing the camera, otherwise
					// the PictureBox control is not visible, thus causing initialization routines
					// to fail.
					m_capBoard.StartVideo(videoPicture.Handle, true);

					// if lighting type is flash, then turn on the flash so that the camera 
					// will be exposed.
					if (m_camera.lightingType.val == Convert.ToInt16(VideoCamera.UsesFlash.FLASH))
					{
						m_camera.SetFlash(true);
					}
				}
				else
				{
					// close the messagebox
					m_messageBox.Dispose();
					MessageBox.Show(m_resources.GetString("boardError.Text"), "CCUREID Config",
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					this.Cursor = Cursors.Default;
					this.Close();
				}
			}
			else
			{
				// close the messagebox
				m_messageBox.Dispose();
				MessageBox.Show(m_resources.GetString("boardError.Text"), "CCUREID Video Configuration",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				this.Cursor = Cursors.Default;
				this.Close();
			}

			// close the messagebox
			m_messageBox.Dispose();

			this.Cursor = Cursors.Default;
		}

		private void liveHScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// update the textbox
			short val = Convert.ToInt16(liveHScroll.Value);
			m_camera.liveIrisValue = val;
			liveText.Text = val.ToString();
			m_camera.SetIrisLevel(Convert.ToInt16(val));
		}

		private void liveText_Leave(object sender, System.EventArgs e)
		{
			TextBox tb = liveText;
			short val = m_camera.liveIris.val;
			if (m_miscRoutines.CheckValidNum(tb.Text, ref val, m_camera.liveIris.min, m_camera.liveIris.max) == false)
			{
				MessageBox.Show(m_resources.GetString("invalidValue.Text"), "CCUREID Config", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				liveText.Text = val.ToString();
				liveText.Focus();
			}
			// update the scrollbar
			m_camera.liveIrisValue = val;
			liveHScroll.Value = val;
			m_camera.SetIrisLevel(val);
		}

		private void irisHScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// update the textbox
			short val = Convert.ToInt16(irisHScroll.Value);
			m_camera.flashIrisValue = val;
			irisText.Text = val.ToString();
		}

		private void irisText_Leave(object sender, System.EventArgs e)
		{
			TextBox tb = irisText;
			short val = m_camera.flashIris.val;
			if (m_miscRoutines.CheckValidNum(tb.Text, ref val, m_camera.flashIris.min, m_camera.flashIris.max) == false)
			{
				MessageBox.Show(m_resources.GetString("invalidValue.Text"), "CCUREID Config", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				irisText.Text = val.ToString();
				irisText.Focus();
			}
			// update the scrollbar
			m_camera.flashIrisValue = val;
			irisHScroll.Value = val;
		}

		private void flashHScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// update the textbox
			short val = Convert.ToInt16(flashHScroll.Value);
			m_camera.flashIrisDelayValue = val;
			flashText.Text = val.ToString();
		}

		private void flashText_Leave(object sender, System.EventArgs e)
		{
			TextBox tb = flashText;
			short val = m_camera.flashIrisDelay.val;
			if (m_miscRoutines.CheckValidNum(tb.Text, ref val, m_camera.flashIrisDelay.min, m_camera.flashIrisDelay.max) == false)
			{
				MessageBox.Show(m_resources.GetString("invalidValue.Text"), "CCUREID Config", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				flashText.Text = val.ToString();
				flashText.Focus();
			}
			// update the scrollbar
			m_camera.flashIrisDelayValue = val;
			flashHScroll.Value = val;
		}

		private void autoRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (autoRadio.Checked == true)
			{
				m_camera.focusModeValue = 0;
				nButton.Visible = false;
				fButton.Visible = false;
				m_camera.SetFocusMode(true);
			}
		}

		private void manRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (manRadio.Checked == true)
			{
				m_camera.focusModeValue = 1;
				nButton.Visible = true;
				fButton.Visible = true;
				m_camera.SetFocusMode(false);
			}
		}

		private void portraitRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (portraitRadio.Checked == true)
			{
				m_camera.lightingTypeValue = Convert.ToInt16(VideoCamera.UsesFlash.PORTRAIT);
				m_camera.SetupCamera();
				SetCameraIrisVisibility();
			}
		}

		private void flashRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (flashRadio.Checked == true)
			{
				m_camera.lightingTypeValue = Convert.ToInt16(VideoCamera.UsesFlash.FLASH);
				m_camera.SetFlash(true);
				SetCameraIrisVisibility();
			}
		}

		private void lightRadio_CheckedChange(object sender, System.EventArgs e)
		{
			if (lightRadio.Checked == true)
			{
				m_camera.lightingTypeValue = Convert.ToInt16(VideoCamera.UsesFlash.LIGHT);
				m_camera.SetupCamera();
				SetCameraIrisVisibility();
			}
		}

		private void backlightHScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			short val = Convert.ToInt16(backlightHScroll.Value);
			m_camera.backLightValue = val;
			backlightText.Text = val.ToString();
			m_camera.SetBackLight(val);
		}

		private void backlightText_Leave(object sender, System.EventArgs e)
		{
			TextBox tb = backlightText;
			short val = m_camera.backLight.val;
			if (m_miscRoutines.CheckValidNum(tb.Text, ref val, m_camera.backLight.min, m_camera.backLight.max) == false)
			{
				MessageBox.Show(m_resources.GetString("invalidValue.Text"), "CCUREID Config", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				backlightText.Text = val.ToString();
				backlightText.Focus();
			}
			// update the scrollbar
			m_camera.backLightValue = val;
			backlightHScroll.Value = val;
			m_camera.SetBackLight(val);
		}

		private void detailHScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// update the textbox
			short val = Convert.ToInt16(detailHScroll.Value);
			m_camera.detailValue = val;
			detailText.Text = val.ToString();
			m_camera.SetSharpness(val);
		}

		private void detailText_Leave(object sender, System.EventArgs e)
		{
			TextBox tb = detailText;
			short val = m_camera.detail.val;
			if (m_miscRoutines.CheckValidNum(tb.Text, ref val, m_camera.detail.min, m_camera.detail.max) == false)
			{
				MessageBox.Show(m_resources.GetString("invalidValue.Text"), "CCUREID Config", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				detailText.Text = val.ToString();
				detailText.Focus();
			}
			// update the scrollbar
			m_camera.detailValue = val;
			detailHScroll.Value = val;
			m_camera.SetSharpness(val);
		}

		private void nButton_Click(object sender, System.EventArgs e)
		{
			if (m_focusing == true)
			{
				m_camera.SetFocusMode(false);
			}
			else
			{
				m_camera.SetFocusRange(false);
			}
			m_focusing = !m_focusing;
		}

		private void fButton_Click(object sender, System.EventArgs e)
		{
			if (m_focusing == true)
			{
				m_camera.SetFocusMode(false);
			}
			else
			{
				m_camera.SetFocusRange(true);
			}
			m_focusing = !m_focusing;
		}

		private void outButton_Click(object sender, System.EventArgs e)
		{
			if (!m_testing)
			{
				if (m_zooming == true)
				{
					m_camera.StopZoom();
					m_zooming = false;
				}
				else
				{
					m_camera.ZoomOut();
					m_zooming = true;
				}
			}
		}

		private void inButton_Click(object sender, System.EventArgs e)
		{
			if (!m_testing)
			{
				if (m_zooming == true)
				{
					m_camera.StopZoom();
					m_zooming = false;
				}
				else
				{
					m_camera.ZoomIn();
					m_zooming = true;
				}
			}
		}

		private void testButton_Click(object sender, System.EventArgs e)
		{
			m_testing = !m_testing;

			if (m_testing)
			{
				testButton.Text = "Reset";
				//take the picture
				m_capBoard.CaptureVideo(flashRadio.Checked);
			}
			else
			{
				testButton.Text = "Test";
				//reset the PictureBox
				videoPicture.BackColor = Color.Black;
				videoPicture.Invalidate();

				//start the video
				m_capBoard.StartVideo(videoPicture.Handle, true);

				// turn on the flash since we shut it off to
				// capture the test picture
				if (flashRadio.Checked)
				{
					m_camera.SetFlash(true);
				}
			}
		}

		private void startButton_Click(object sender, System.EventArgs e)
		{
			// stop the video
			m_capBoard.StopVideo(true);

			// start the wizard
			frmControlWizard frmControlWiz = new frmControlWizard();
			frmControlWiz.ShowDialog();

			// start the video
			m_capBoard.StartVideo(videoPicture.Handle, true);
		}

		private void frmVideoConfig_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// stop the video
			if (m_capBoard != null)
			{
				m_capBoard.StopVideo(true);
			}
		}

		private void hueHScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// update the textbox
			short val = Convert.ToInt16(hueHScroll.Value);
			if (cameraRadio.Checked)
			{
				m_camera.hueValue = val;
				m_camera.SetHue(val);
			}
			else
			{
				m_capBoard.hueValue = val;
				m_capBoard.SetHue(val);
			}
			hueText.Text = val.ToString();
		}

		private void hueText_Leave(object sender, System.EventArgs e)
		{
			TextBox tb = hueText;
			short val;
			if (cameraRadio.Checked)
			{
				val = m_camera.hue.val;
				if (m_miscRoutines.CheckValidNum(tb.Text, ref val, m_camera.hue.min, m_camera.hue.max) == false)
				{
					MessageBox.Show(m_resources.GetString("invalidValue.Text"), "CCUREID Config", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					hueText.Text = val.ToString();
					hueText.Focus();
				}
				// update the scrollbar
				m_camera.hueValue = val;
				hueHScroll.Value = val;
				m_camera.SetHue(val);
			}
			else
			{
				val = m_capBoard.hue.val;
				if (m_miscRoutines.CheckValidNum(tb.Text, ref val, m_capBoard.hue.min, m_capBoard.hue.max) == false)
				{
					MessageBox.Show(m_resources.GetString("invalidValue.Text"), "CCUREID Config", 
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					hueText.Text = val.ToString();
					hueText.Focus();
				}

				// update the scrollbar
				m_capBoard.hueValue = val;
				hueHScroll.Value = val;
				m_capBoard.SetHue(val);
			}
		}

		private void saturationHScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// update the textbox
			short val = Convert.ToInt16(saturationHScroll.Value);
			if (cameraRadio.Checked)
			{
				m_camera.saturationValue = val;
				m_camera.SetSaturation(val);
			}
			else
			{
				m_capBoard.saturationValue = val;
				m_capBoard.SetSaturation(val);
			}
			saturationText.Text = val.ToString();
		}

		private void saturationText_Leave(object sender, System.EventArgs e)
		{
			TextBox tb = saturationText;
			short val;
			if (cameraRadio.Checked)
			{
				val = m_camera.saturation.val;
				if (m_miscRoutines.CheckValidNum(tb.Text, ref val, m_camera.saturation.min, m_camera.saturation.max) == false)
				{
					MessageBox.Show(m_resources.GetString("invalidValue.Text"), "CCUREID Config", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					saturationText.Text = val.ToString();
					saturationText.Focus();
				}
				// update the scrollbar
				m_camera.saturationValue = val;
				saturationHScroll.Value = val;
				m_camera.SetSaturation(val);
			}
			else
			{
				val = m_capBoard.saturation.val;
				if (m_miscRoutines.CheckValidNum(tb.Text, ref val, m_capBoard.saturation.min, m_capBoard.saturation.max) == false)
				{
					MessageBox.Show(m_resources.GetString("invalidValue.Text"), "CCUREID Config", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					saturationText.Text = val.ToString();
					saturationText.Focus();
				}
				// update the scrollbar
				m_capBoard.saturationValue = val;
				saturationHScroll.Value = val;
				m_capBoard.SetSaturation(val);
			}
		}

		private void brightnessHScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// update the textbox
			short val = Convert.ToInt16(brightnessHScroll.Value);
			if (cameraRadio.Checked)
			{
				m_camera.brightnessValue = val;
				m_camera.SetBrightness(val);
			}
			else
			{
				m_capBoard.brightnessValue = val;
				m_capBoard.SetBrightness(val);
			}
			brightnessText.Text = val.ToString();
		}

		private void brightnessText_Leave(object sender, System.EventArgs e)
		{
			TextBox tb = brightnessText;
			short val;
			if (cameraRadio.Checked)
			{
				val = m_camera.brightness.val;
				if (m_miscRoutines.CheckValidNum(tb.Text, ref val, m_camera.brightness.min, m_camera.brightness.max) == false)
				{
					MessageBox.Show(m_resources.GetString("invalidValue.Text"), "CCUREID Config", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					brightnessText.Text = val.ToString();
					brightnessText.Focus();
				}
				// update the scrollbar
				m_camera.brightnessValue = val;
				brightnessHScroll.Value = val;
				m_camera.SetBrightness(val);
			}
			else
			{
				val = m_capBoard.brightness.val;
				if (m_miscRoutines.CheckValidNum(tb.Text, ref val, m_capBoard.brightness.min, m_capBoard.brightness.max) == false)
				{
					MessageBox.Show(m_resources.GetString("invalidValue.Text"), "CCUREID Config", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					brightnessText.Text = val.ToString();
					brightnessText.Focus();
				}
				// update the scrollbar
				m_capBoard.brightnessValue = val;
				brightnessHScroll.Value = val;
				m_capBoard.SetBrightness(val);
			}
		}

		private void contrastHScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// update the textbox
			short val = Convert.ToInt16(contrastHScroll.Value);
			if (cameraRadio.Checked)
			{
				m_camera.contrastValue = val;
				m_camera.SetContrast(val);
			}
			else
			{
				m_capBoard.contrastValue = val;
				m_capBoard.SetContrast(val);
			}
			contrastText.Text = val.ToString();
		}

		private void contrastText_Leave(object sender, System.EventArgs e)
		{
			TextBox tb = contrastText;
			short val;
			if (cameraRadio.Checked)
			{
				val = m_camera.contrast.val;
				if (m_miscRoutines.CheckValidNum(tb.Text, ref val, m_camera.contrast.min, m_camera.contrast.max) == false)
				{
					MessageBox.Show(m_resources.GetString("invalidValue.Text"), "CCUREID Config", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					contrastText.Text = val.ToString();
					contrastText.Focus();
				}
				// update the scrollbar
				m_camera.contrastValue = val;
				contrastHScroll.Value = val;
				m_camera.SetContrast(val);
			}
			else
			{
				val = m_capBoard.contrast.val;
				if (m_miscRoutines.CheckValidNum(tb.Text, ref val, m_capBoard.contrast.min, m_capBoard.contrast.max) == false)
				{
					MessageBox.Show(m_resources.GetString("invalidValue.Text"), "CCUREID Config", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					contrastText.Text = val.ToString();
					contrastText.Focus();
				}
				// update the scrollbar
				m_capBoard.contrastValue = val;
				contrastHScroll.Value = val;
				m_capBoard.SetContrast(val);
			}
		}

		private void gainHScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// update the textbox
			short val = Convert.ToInt16(gainHScroll.Value);
			m_capBoard.gainValue = val;
			m_capBoard.SetGain(val);
			gainText.Text = val.ToString();
		}

		private void gainText_Leave(object sender, System.EventArgs e)
		{
			TextBox tb = gainText;
			short val = m_capBoard.gain.val;
			if (m_miscRoutines.CheckValidNum(tb.Text, ref val, m_capBoard.gain.min, 
				m_capBoard.gain.max) == false)
			{
				MessageBox.Show(m_resources.GetString("invalidValue.Text"), "CCUREID Config", 
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				gainText.Text = val.ToString();
				gainText.Focus();
			}
			// update the scrollbar
			m_capBoard.gainValue = val;
			gainHScroll.Value = val;
			m_capBoard.SetGain(val);
		}

		private void cameraRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cameraRadio.Checked)
			{
				SetColorTabControlVisibilty();
				SetColorTabControlMinMax();
				SetColorTabControlValues();
			}
		}

		private void videoRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (videoRadio.Checked)
			{
				SetColorTabControlVisibilty();
				SetColorTabControlMinMax();
				SetColorTabControlValues();
			}
		}

		private void resetButton_Click(object sender, System.EventArgs e)
		{
			// reset to defaults
			if (videoRadio.Checked)
			{
				// capture board
				m_capBoard.hueValue = 0;
				m_capBoard.saturationValue = 32;
				m_capBoard.brightnessValue = 34;
				m_capBoard.contrastValue = 35;
				m_capBoard.gainValue = 10;

				hueHScroll.Value = m_capBoard.hue.val;
				saturationHScroll.Value = m_capBoard.saturation.val;
				brightnessHScroll.Value = m_capBoard.brightness.val;
				contrastHScroll.Value = m_capBoard.contrast.val;
				gainHScroll.Value = m_capBoard.gain.val;

				m_capBoard.SetHue((short)m_capBoard.hue.val);
				m_capBoard.SetSaturation((short)m_capBoard.saturation.val);
				m_capBoard.SetBrightness((short)m_capBoard.brightness.val);
				m_capBoard.SetContrast((short)m_capBoard.contrast.val);
				m_capBoard.SetGain((short)m_capBoard.gain.val);

				gainText.Text = m_capBoard.gain.val.ToString();
			}
			else
			{
				// camera
				m_camera.hueValue = 0;
				m_camera.saturationValue = 0;
				m_camera.brightnessValue = 15;
				m_camera.contrastValue = 0;;

				hueHScroll.Value = m_camera.hue.val;
				saturationHScroll.Value = m_camera.saturation.val;
				brightnessHScroll.Value = m_camera.brightness.val;
				contrastHScroll.Value = m_camera.contrast.val;

				m_camera.SetHue(m_camera.hue.val);
				m_camera.SetSaturation(m_camera.saturation.val);
				m_camera.SetBrightness(m_camera.brightness.val);
				m_camera.SetContrast(m_camera.contrast.val);			
			}

			// reset the text boxes
			hueText.Text = hueHScroll.Value.ToString();
			saturationText.Text = saturationHScroll.Value.ToString();
			brightnessText.Text = brightnessHScroll.Value.ToString();
			contrastText.Text = contrastHScroll.Value.ToString();
		}

		private void input1Radio_CheckedChange(object sender, System.EventArgs e)
		{
			if (input1Radio.Checked)
			{
				m_capBoard.sourceValue = 0;
				m_capBoard.SetupInput();
			}
		}

		private void input2Radio_CheckedChange(object sender, System.EventArgs e)
		{
			if (input2Radio.Checked)
			{
				m_capBoard.sourceValue = 1;
				m_capBoard.SetupInput();
			}
		}

		private void input3Radio_CheckedChange(object sender, System.EventArgs e)
		{
			if (input3Radio.Checked)
			{
				m_capBoard.sourceValue = 2;
				m_capBoard.SetupInput();
			}
		}

		private void input4Radio_CheckedChange(object sender, System.EventArgs e)
		{
			if (input4Radio.Checked)
			{
				m_capBoard.sourceValue = 3;
				m_capBoard.SetupInput();
			}
		}

		private void input5Radio_CheckedChange(object sender, System.EventArgs e)
		{
			if (input5Radio.Checked)
			{
				m_capBoard.sourceValue = 4;
				m_capBoard.SetupInput();
			}
		}

		private void input6Radio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (input6Radio.Checked)
			{
				m_capBoard.sourceValue = 5;
				m_capBoard.SetupInput();
			}
		}

		private void ntscRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ntscRadio.Checked)
			{
				m_capBoard.standardValue = 0;
				m_capBoard.SetupInput();
			}
		}

		private void palRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (palRadio.Checked)
			{
				m_capBoard.standardValue = 1;
				m_capBoard.SetupInput();
			}
		}

		private void compositeRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (compositeRadio.Checked)
			{
				m_capBoard.formatValue = 0;
				m_capBoard.SetupInput();
				SetVideoTabControlVisibilty();
			}
		}

		private void svideoRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (svideoRadio.Checked)
			{
				m_capBoard.formatValue = 1;
				m_capBoard.SetupInput();
				SetVideoTabControlVisibilty();
			}
		}

		private void rgbRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rgbRadio.Checked)
			{
				m_capBoard.formatValue = 2;
				m_capBoard.SetupInput();
				SetVideoTabControlVisibilty();
			}
		}

		private void ioCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_capBoard.baseAddress = Convert.ToString(ioCombo.SelectedItem);
			m_capBoard.SetupSerial();
		}

		private void baudCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_capBoard.baudValue = Convert.ToInt16(baudCombo.SelectedIndex);
			m_capBoard.SetupSerial();
		}

		private void parityCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_capBoard.parityValue = Convert.ToInt16(parityCombo.SelectedIndex);
			m_capBoard.SetupSerial();
		}

		private void bitsCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_capBoard.dataBitsValue = Convert.ToInt16(bitsCombo.SelectedIndex);
			m_capBoard.SetupSerial();
		}

		private void stop1Radio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (stop1Radio.Checked)
			{
				m_capBoard.stopBitsValue = Convert.ToInt16(CaptureBoardLib.FlashPoint.Stop_Bits.STOP1);
				m_capBoard.SetupSerial();
			}
		}

		private void stop2Radio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (stop2Radio.Checked)
			{
				m_capBoard.stopBitsValue = Convert.ToInt16(CaptureBoardLib.FlashPoint.Stop_Bits.STOP2);
				m_capBoard.SetupSerial();
			}
		}

		private void irqCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_capBoard.irqValue = Convert.ToInt16(irqCombo.SelectedIndex);
			m_capBoard.SetupSerial();
		}

		private void flashTypeCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_camera.flashTypeValue = Convert.ToInt16(flashTypeCombo.SelectedIndex);
		}

		private void fieldHScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// update the textbox
			short val = Convert.ToInt16(fieldHScroll.Value);
			m_camera.fDelayValue = val;
			fieldText.Text = val.ToString();
		}

		private void fieldText_Leave(object sender, System.EventArgs e)
		{
			TextBox tb = fieldText;
			short val = m_camera.fDelay.val;
			if (m_miscRoutines.CheckValidNum(tb.Text, ref val, m_camera.fDelay.min, m_camera.fDelay.max) == false)
			{
				MessageBox.Show(m_resources.GetString("invalidValue.Text"), "CCUREID Config", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				fieldText.Text = val.ToString();
				fieldText.Focus();
			}
			// update the scrollbar
			m_camera.fDelayValue = val;
			fieldHScroll.Value = val;
		}

		private void lineHScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// update the textbox
			short val = Convert.ToInt16(lineHScroll.Value);
			m_camera.lDelayValue = val;
			lineText.Text = val.ToString();
		}

		private void lineText_Leave(object sender, System.EventArgs e)
		{
			TextBox tb = lineText;
			short val = m_camera.lDelay.val;
			if (m_miscRoutines.CheckValidNum(tb.Text, ref val, m_camera.lDelay.min, m_camera.lDelay.max) == false)
			{
				MessageBox.Show(m_resources.GetString("invalidValue.Text"), "CCUREID Config", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				lineText.Text = val.ToString();
				lineText.Focus();
			}
			// update the scrollbar
			m_camera.lDelayValue = val;
			lineHScroll.Value = val;
		}

		private void alignCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_camera.alignValue = Convert.ToInt16(alignCombo.SelectedIndex);
		}

		private void defaultsButton_Click(object sender, System.EventArgs e)
		{
			ioCombo.SelectedIndex = 0;
			m_capBoard.baseAddress = Convert.ToString(ioCombo.Items[0]);
			baudCombo.SelectedIndex = 11;
			m_capBoard.baudValue = 11;
			parityCombo.SelectedIndex = 0;
			m_capBoard.parityValue = 0;
			bitsCombo.SelectedIndex = 3;
			m_capBoard.dataBitsValue = 3;
			stop1Radio.Checked = true;
			m_capBoard.stopBitsValue = 0;
			irqCombo.SelectedIndex = 0;
			m_capBoard.irqValue = 0;
			flashTypeCombo.SelectedIndex = 1;
			m_camera.flashTypeValue = 1;
			fieldText.Text = "2";
			fieldHScroll.Value = 2;
			m_camera.fDelayValue = 2;
			lineText.Text = "0";
			lineHScroll.Value = 0;
			m_camera.lDelayValue = 0;
			alignCombo.SelectedIndex = 1;
			m_camera.alignValue = 1;
		}

		private void SetGeneralTabControlVisibilty()
		{
			switch (m_cameraType)
			{
				case "2000":		// CCD2000
					wizardGroup.Enabled = false;
					break;

				case "VA":		// Video Assoc.
					liveLabel.Enabled = false;
					liveHScroll.Enabled = false;
					liveText.Enabled = false;
					irisHScroll.Enabled = false;
					irisText.Enabled = false;
					irisLabel.Enabled = false;

					wizardGroup.Enabled = false;
					detailGroup.Enabled = false;
					break;

				case "1000":		// CCD1000
					break;

				default:		// treat as VA
					liveLabel.Enabled = false;
					liveHScroll.Enabled = false;
					liveText.Enabled = false;
					irisHScroll.Enabled = false;
					irisText.Enabled = false;
					irisLabel.Enabled = false;

					wizardGroup.Enabled = false;
					detailGroup.Enabled = false;
					break;
			}

			// turn off unused controls when not focusing because this is a radio button that
			// needs to always be visible for maintaining focus
			if (m_camera.focusMode.val == 0)
			{
				nButton.Visible = false;
				fButton.Visible = false;
			}

			SetCameraIrisVisibility();
		}

		private void SetCameraIrisVisibility()
		{
			// turn off the iris input controls if Flash is not 
			// enabled (portrait or light)
			if (m_camera.lightingType.val == Convert.ToInt16(VideoCamera.UsesFlash.FLASH))
			{
				irisLabel.Visible = true;
				irisHScroll.Visible = true;
				irisText.Visible = true;
				flashLabel.Visible = true;
				flashHScroll.Visible = true;
				flashText.Visible = true;
				testButton.Visible = true;
			}
			else
			{
				irisLabel.Visible = false;
				irisHScroll.Visible = false;
				irisText.Visible = false;
				flashLabel.Visible = false;
				flashHScroll.Visible = false;
				flashText.Visible = false;
				testButton.Visible = false;
			}
		}

		private void SetColorTabControlVisibilty()
		{
			if (cameraRadio.Checked)
			{
				// if generic camera selected
				// turn off controls not supported
				switch (m_cameraType)
				{
					case "1000":		// CCD1000
						hueHScroll.Enabled = true;
						hueText.Enabled = true;
						saturationHScroll.Enabled = true;
						saturationText.Enabled = true;
						brightnessHScroll.Enabled = true;
						brightnessText.Enabled = true;
						contrastHScroll.Enabled = true;
						contrastText.Enabled = true;
						gainHScroll.Enabled = false;
						gainText.Enabled = false;
						break;

					case "2000":	// CCD2000
						hueHScroll.Enabled = false;
						hueText.Enabled = false;
						saturationHScroll.Enabled = false;
						saturationText.Enabled = false;
						brightnessHScroll.Enabled = true;
						brightnessText.Enabled = true;
						contrastHScroll.Enabled = false;
						contrastText.Enabled = false;
						gainHScroll.Enabled = false;
						gainText.Enabled = false;
						break;

					case "VA":		// Video Assoc.
						hueHScroll.Enabled = false;
						hueText.Enabled = false;
						saturationHScroll.Enabled = false;
						saturationText.Enabled = false;
						brightnessHScroll.Enabled = true;
						brightnessText.Enabled = true;
						contrastHScroll.Enabled = false;
						contrastText.Enabled = false;
						gainHScroll.Enabled = false;
						gainText.Enabled = false;
						break;

					default:		// treat as VA
						hueHScroll.Enabled = false;
						hueText.Enabled = false;
						saturationHScroll.Enabled = false;
						saturationText.Enabled = false;
						brightnessHScroll.Enabled = false;
						brightnessText.Enabled = false;
						contrastHScroll.Enabled = false;
						contrastText.Enabled = false;
						gainHScroll.Enabled = false;
						gainText.Enabled = false;
						break;
				}
			}
			else
			{
				hueHScroll.Enabled = true;
				hueText.Enabled = true;
				saturationHScroll.Enabled = true;
				saturationText.Enabled = true;
				brightnessHScroll.Enabled = true;
				brightnessText.Enabled = true;
				contrastHScroll.Enabled = true;
				contrastText.Enabled = true;
				gainHScroll.Enabled = true;
				gainText.Enabled = true;
			}
		}

		private void SetVideoTabControlVisibilty()
		{
			if (svideoRadio.Checked)
			{
				input1Radio.Visible = true;
				input2Radio.Visible = true;
				input3Radio.Visible = true;
				input4Radio.Visible = false;
				input5Radio.Visible = false;
				input6Radio.Visible = false;
			}
			else if (compositeRadio.Checked)
			{
				input1Radio.Visible = true;
				input2Radio.Visible = true;
				input3Radio.Visible = true;
				input4Radio.Visible = true;
				input5Radio.Visible = true;
				input6Radio.Visible = true;
			}
			else if (rgbRadio.Checked)
			{
				input1Radio.Visible = true;
				input2Radio.Visible = false;
				input3Radio.Visible = false;
				input4Radio.Visible = false;
				input5Radio.Visible = false;
				input6Radio.Visible = false;
			}

		}

		private void SetGeneralTabControlMinMax()
		{
			liveHScroll.Minimum = m_camera.liveIris.min;
			liveHScroll.Maximum = m_camera.liveIris.max;
			irisHScroll.Minimum = m_camera.flashIris.min;
			irisHScroll.Maximum = m_camera.flashIris.max;
			flashHScroll.Minimum = m_camera.flashIrisDelay.min;
			flashHScroll.Maximum = m_camera.flashIrisDelay.max;
			backlightHScroll.Minimum = m_camera.backLight.min;
			backlightHScroll.Maximum = m_camera.backLight.max;
			detailHScroll.Minimum = m_camera.detail.min;
			detailHScroll.Maximum = m_camera.detail.max;
		}

		private void SetColorTabControlMinMax()
		{
			if (m_camera == null ||m_capBoard == null)
				return;

			if (videoRadio.Checked)
			{
				hueHScroll.Minimum = m_capBoard.hue.min;
				hueHScroll.Maximum = m_capBoard.hue.max;
				saturationHScroll.Minimum = m_capBoard.saturation.min;
				saturationHScroll.Maximum = m_capBoard.saturation.max;
				brightnessHScroll.Minimum = m_capBoard.brightness.min;
				brightnessHScroll.Maximum = m_capBoard.brightness.max;
				contrastHScroll.Minimum = m_capBoard.contrast.min;
				contrastHScroll.Maximum = m_capBoard.contrast.max;
				gainHScroll.Minimum = m_capBoard.gain.min;
				gainHScroll.Maximum = m_capBoard.gain.max;
			}
			else
			{
				hueHScroll.Minimum = m_camera.hue.min;
				hueHScroll.Maximum = m_camera.hue.max;
				saturationHScroll.Minimum = m_camera.saturation.min;
				saturationHScroll.Maximum = m_camera.saturation.max;
				brightnessHScroll.Minimum = m_camera.brightness.min;
				brightnessHScroll.Maximum = m_camera.brightness.max;
				contrastHScroll.Minimum = m_camera.contrast.min;
				contrastHScroll.Maximum = m_camera.contrast.max;
			}
		}

		private void SetVideoTabControlMinMax()
		{
		}

		private void SetAdvancedTabControlMinMax()
		{
			fieldHScroll.Minimum = m_camera.fDelay.min;
			fieldHScroll.Maximum = m_camera.fDelay.max;
			lineHScroll.Minimum = m_camera.lDelay.min;
			lineHScroll.Maximum = m_camera.lDelay.max;
		}

		private void SetGeneralTabControlValues()
		{
			if (m_camera.focusMode.val == 0)
			{
				autoRadio.Checked = true;
			}
			else
			{
				manRadio.Checked = true;
			}

			// set the defaults
			if (m_camera.lightingType.val == Convert.ToInt16(VideoCamera.UsesFlash.PORTRAIT))
			{
				portraitRadio.Checked = true;
			}
			else if (m_camera.lightingType.val == Convert.ToInt16(VideoCamera.UsesFlash.FLASH))
			{
				flashRadio.Checked = true;
			}
			else if (m_camera.lightingType.val == Convert.ToInt16(VideoCamera.UsesFlash.LIGHT))
			{
				lightRadio.Checked = true;
			}

			liveHScroll.Value = m_camera.liveIris.val;
			liveText.Text = m_camera.liveIris.val.ToString();
			irisHScroll.Value = m_camera.flashIris.val;
			irisText.Text = m_camera.flashIris.val.ToString();
			flashHScroll.Value = m_camera.flashIrisDelay.val;
			flashText.Text = m_camera.flashIrisDelay.val.ToString();
			backlightHScroll.Value = m_camera.backLight.val;
			backlightText.Text = m_camera.backLight.val.ToString();
			detailHScroll.Value = m_camera.detail.val;
			detailText.Text = m_camera.detail.val.ToString();
		}

		private void SetColorTabControlValues()
		{

			if (cameraRadio.Checked)
			{
				if (m_camera != null)
				{
					hueHScroll.Value = m_camera.hue.val;
					hueText.Text = m_camera.hue.val.ToString();
					saturationHScroll.Value = m_camera.saturation.val;
					saturationText.Text = m_camera.saturation.val.ToString();
					brightnessHScroll.Value = m_camera.brightness.val;
					brightnessText.Text = m_camera.brightness.val.ToString();
					contrastHScroll.Value = m_camera.contrast.val;
					contrastText.Text = m_camera.contrast.val.ToString();
				}
			}
			else
			{
				if (m_capBoard != null)
				{
					hueHScroll.Value = m_capBoard.hue.val;
					hueText.Text = m_capBoard.hue.val.ToString();
					saturationHScroll.Value = m_capBoard.saturation.val;
					saturationText.Text = m_capBoard.saturation.val.ToString();
					brightnessHScroll.Value = m_capBoard.brightness.val;
					brightnessText.Text = m_capBoard.brightness.val.ToString();
					contrastHScroll.Value = m_capBoard.contrast.val;
					contrastText.Text = m_capBoard.contrast.val.ToString();
					gainHScroll.Value = m_capBoard.gain.val;
					gainText.Text = m_capBoard.gain.val.ToString();
				}
			}
		}

		private void SetVideoTabControlValues()
		{
			switch (m_capBoard.source.val)
			{
				case 0:
					input1Radio.Checked = true;
					break;

				case 1:
					input2Radio.Checked = true;
					break;

				case 2:
					input3Radio.Checked = true;
					break;

				case 3:
					input4Radio.Checked = true;
					break;

				case 4:
					input5Radio.Checked = true;
					break;

				case 5:
					input6Radio.Checked = true;
					break;
			}

			if (m_capBoard.standard.val == 0)
			{
				ntscRadio.Checked = true;
			}
			else
			{
				palRadio.Checked = true;
			}

			switch (m_capBoard.format.val)
			{
				case (short)(VideoCameraLib.VideoCamera.Format.CVBS):
					compositeRadio.Checked = true;
					break;

				case (short)(VideoCameraLib.VideoCamera.Format.SVIDEO):
					svideoRadio.Checked = true;
					break;

				case (short)(VideoCameraLib.VideoCamera.Format.RGB):
					rgbRadio.Checked = true;
					break;
			}
		}

		private void SetAdvancedTabControlValues()
		{
			int i;
			for (i = 0; i <= m_capBoard.IOAddressArray.GetUpperBound(0); i++)
			{
				ioCombo.Items.Add((object)m_capBoard.IOAddressArray[i]);
			}

			int index = ioCombo.FindString(m_capBoard.baseAddress);
			ioCombo.SelectedIndex = index; 

			for (i = 0; i <= m_capBoard.BaudRateArray.GetUpperBound(0); i++)
			{
				baudCombo.Items.Add((object)m_capBoard.BaudRateArray[i]);
			}
			baudCombo.SelectedIndex = m_capBoard.baud.val;

			for (i = 0; i <= m_capBoard.ParityArray.GetUpperBound(0); i++)
			{
				parityCombo.Items.Add((object)m_capBoard.ParityArray[i]);
			}
			parityCombo.SelectedIndex = m_capBoard.parity.val;

			for (i = 0; i <= m_capBoard.DataBitsArray.GetUpperBound(0); i++)
			{
				bitsCombo.Items.Add((object)m_capBoard.DataBitsArray[i]);
			}
			bitsCombo.SelectedIndex = m_capBoard.dataBits.val;

			for (i = 0; i <= m_capBoard.IRQArray.GetUpperBound(0); i++)
			{
				irqCombo.Items.Add((object)m_capBoard.IRQArray[i]);
			}
			irqCombo.SelectedIndex = m_capBoard.irq.val;

			for (i = 0; i <= m_camera.FlashTypeArray.GetUpperBound(0); i++)
			{
				flashTypeCombo.Items.Add((object)m_camera.FlashTypeArray[i]);
			}
			flashTypeCombo.SelectedIndex = m_camera.flashType.val;

			for (i = 0; i <= m_camera.AlignArray.GetUpperBound(0); i++)
			{
				alignCombo.Items.Add((object)m_camera.AlignArray[i]);
			}
			alignCombo.SelectedIndex = m_camera.align.val;

			if (m_capBoard.stopBits.val == Convert.ToInt16(CaptureBoardLib.FlashPoint.Stop_Bits.STOP1))
			{
				stop1Radio.Checked = true;
			}
			else
			{
				stop2Radio.Checked = true;
			}

			fieldText.Text = m_camera.fDelay.val.ToString();
			fieldHScroll.Value = m_camera.fDelay.val;
			lineText.Text = m_camera.lDelay.val.ToString();
			lineHScroll.Value = m_camera.lDelay.val;
		}

		private int ConvertHexStrToINT(string hexString)
		{
			int intValue;
			string cmpStr;
			string upString = hexString.ToUpper();
			int len = upString.IndexOf("X");
			if (len > 0)
			{
				cmpStr = upString.Substring(len+1);
			}
			else
			{
				cmpStr = upString;
			}
			switch (cmpStr)
			{
				case "200":
					intValue = 0;
					break;
				case "220":
					intValue = 1;
					break;
				case "240":
					intValue = 2;
					break;
				case "260":
					intValue = 3;
					break;
				case "280":
					intValue = 4;
					break;
				case "2A0":
					intValue = 5;
					break;
				case "2C0":
					intValue = 6;
					break;
				case "2E0":
					intValue = 7;
					break;
				default:
					intValue = 0;
					break;
			}
			return intValue;
		}

		private void DisplayVersionInfo()
		{
			string infoString = "";

			// add the serial number only if the board reports it
			if (Convert.ToDouble(m_capBoard.serialNumber) != 0)
			{
				infoString = "Serial # : " + m_capBoard.serialNumber + "\n";
			}

			// add the board revision only if the board reports it
			if (Convert.ToDouble(m_capBoard.boardRevision) != 0)
			{
				infoString = infoString + "Board    : " + m_capBoard.boardRevision + "\n";
			}

			// add the host bus type
			infoString = infoString + "FlashPoint " + m_capBoard.busType;

			// add the ram size only if the size is reported
			if (Convert.ToDouble(m_capBoard.vgaMemory) != 0)
			{
				infoString = infoString + " VGA RAM " + m_capBoard.vgaMemory;
			}
			infoString = infoString + "\n";

			infoString = infoString + "Version  : " + m_capBoard.version + "\n";

            string imageType = m_paramsFile.imageTypeName;
            infoString = infoString + "Settings saved in : \n   " +
				            m_filePaths.idInfoFile + "\n";
            infoString = infoString + "Section : " + imageType;

			infoLabel.Text = infoString;
		}
	}
}
