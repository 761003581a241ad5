/*
 * Shows a stored report result in a tabbed control: its creation time, status, page counts, size,
 * auto-delete date, export settings and a read-only query. Assigning DataObject does most of the
 * work. It binds the result to the ReportResult binding source and restores the user's export
 * settings from XML, or falls back to the report factory's defaults. It then fills the info labels
 * and removes the output and parameters tabs through UpdateState(false). Saved writes the export
 * control's settings back to the user settings so the next DataObject assignment can reload them.
 * Load and UpdateState(true) both read the host form's "nameTextBox" control.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Misc;
using System.Diagnostics;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponents.Query;
using System.Xml.Serialization;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
  /// <summary>
  ///   Control used for a report result.
  /// </summary>
  public class ReportResultControl : UserControl,
    LanneDex.CrossFire.Client.Core.IClientComponentControlBuilder,
    LanneDex.CrossFire.Client.Core.IClientComponentControlEvents
  {
    #region IClientComponentControl Members

    /// <summary>
    ///   Constructor for the control
    /// </summary>
    public ReportResultControl()
    {
      // This call is required by the Windows Form Designer.
      InitializeComponent();

      // turn off design mode of the parameters control, it is only needed when it's wanted, because it uses a lot of memory
      controlParameters.DesignModeEnabled = false;

      // Created here so the DataObject setter can look up the report factory for the result's
      // ReportFactoryType whenever no usable saved export setting exists.
      _reportFactoryEngine = new ReportFactoryEngine();

      // The date picker mirrors its layout only when RightToLeftLayout is set, so it is switched
      // on when this control is right-to-left.
      if (this.DesignMode == false && this.RightToLeft == RightToLeft.Yes)
        this.dateTimeDeleteAt.RightToLeftLayout = true;
    }

    /// <summary>
    ///   Defines which help file (*.chm) this component has.
    /// </summary>
    /// <remarks>
    ///   One control = one CHM file.
    /// </remarks>
    public string HelpNameSpace
    {
      get
      {
        return Utility.GetHelpNameSpace(@"help\MainHelp.chm");
      }
    }

    /// <summary>
    ///   Defines what keyword that is used in the help file
    /// </summary>
    public string HelpKeyWord
    {
      get
      {
        // The keyword uses the compiled-help "file::/topic" form to name a page inside Report.chm,
        // while HelpNameSpace points at MainHelp.chm.
        return "Report.chm::/Report_Result.htm";
      }
    }


    public IDataServiceObject DataObject
    {
      get
      {
        return _reportResultDataObject;
      }
      set
      {
        // Callers must pass an IReportResult: the cast yields null otherwise, and every line below
        // reads members of the cast result.
        _reportResultDataObject = value as IReportResult;

        // bind the data sources

        ReportResult.DataSource = value;

        // Records whether the result has not yet been stored; buttonRun_Click clears it after a
        // run.
        _isNew = _reportResultDataObject.State == ObjectState.New;

        // setup the export settings, and load it up
        string reportExportSetting = _mySettings.ReportExportSetting;
        // Only a non-empty stored string is parsed; null or empty goes straight to the factory
        // defaults in the else branch.
        if (reportExportSetting != null && reportExportSetting.Length > 0)
        {
          try
          {
            StringReader reader = new StringReader(reportExportSetting);
            // The known types and overrides must match those used in Saved, so the XML written
            // there reads back here.
            System.Type[] knownTypes = ReportExportSerializer.GetAllKnownTypes();
            XmlAttributeOverrides overrides = ReportExportSerializer.GetXmlOverrides();
            XmlSerializer serializer = new XmlSerializer(typeof(ReportExportSerializer),
                                                                              overrides,
                                                                              knownTypes,
                                                                              null, null);
            ReportExportSerializer resultObject =
              (ReportExportSerializer)serializer.Deserialize(reader);
            reader.Close();

            controlReportExport.UserSettings = resultObject;
          }
          catch (Exception e)
          {
            // Any failure reading the stored XML is only traced, and the export control then gets
            // the same factory defaults as when nothing was stored.
            System.Diagnostics.Trace.WriteLine(e.Message);
            controlReportExport.SetData(_reportFactoryEngine.GetReportFactory(_reportResultDataObject.ReportFactoryType), _reportResultDataObject.Name);
          }
        }
        else
        {
          controlReportExport.SetData(_reportFactoryEngine.GetReportFactory(_reportResultDataObject.ReportFactoryType), _reportResultDataObject.Name);
        }

        // The UTC-based creation time is shown in local time using the "g" pattern, which gives a
        // short date and a short time.
        textCreatedAt.Text = _reportResultDataObject.CreatedAtTime.ToLocalTime().ToString("g");
        textStatus.Text = string.Format(Reports.Properties.Resources.ReportResultStatus, _reportResultDataObject.Status, _reportResultDataObject.ExecutionProgress);
        textPageCount.Text = string.Format(Reports.Properties.Resources.ReportResultPageCount, _reportResultDataObject.CompletedPageCount, _reportResultDataObject.TotalPageCount);

        // Sizes above 1,000,000 bytes are shown in decimal megabytes as a float, e.g. 2,500,000
        // gives 2.5; exactly 1,000,000 falls to the kilobyte branch and shows 1000.
        if (_reportResultDataObject.Size > 1000000)
        {
          textSize.Text = string.Format(
            Reports.Properties.Resources.ReportResultSizeMB,
            _reportResultDataObject.Size / 1000000f,
            _reportResultDataObject.Size);
        }
        else
        {
          // Rounds to the nearest decimal kilobyte by adding .5 before truncating: 1,499 gives
          // 1.999 and shows 1, while 1,500 gives 2.0 and shows 2.
          textSize.Text = string.Format(
            Reports.Properties.Resources.ReportResultSizeKB,
            (long)(_reportResultDataObject.Size / 1000f + .5),
            _reportResultDataObject.Size);
        }

        // Strips the output and parameters tabs, so after binding only the viewer and query tabs
        // remain.
        UpdateState(false);
      }
    }



    /// <summary>
    /// The error provider that this user control uses to set error icons and messages on the control
    /// </summary>
    public System.Windows.Forms.ErrorProvider ComponentErrorProvider
    {
      get { return ReportErrorProvider; }
    }

    /// <summary>
    ///   Provide our binding source.
    /// </summary>
    public BindingSource ComponentBindingSource
    {
      get { return ReportResult; }
    }

    /// <summary>
    /// HelpProvider property.
    /// </summary>
    public HelpProvider ComponentHelpProvider
    {
      get { return ReportHelpProvider; }
    }

    /// <summary>
    /// ToolTip property.
    /// </summary>
    public ToolTip ComponentToolTip
    {
      get { return ReportToolTip; }
    }

    /// <summary>
    ///   Define the behavior for the WindowControl (e.g. which toolbars to show).
    /// </summary>
    public ClientComponentFormBehavior Behavior
    {
      get
      {

        // A new behavior object is built on each read: resizable, with save-and-new hidden.
        ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
        behavior.Sizable = true;
        behavior.ShowSaveAndNew = false;

        return behavior;
      }
    }

    /// <summary>
    /// Handles the saved event...
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public void Saved(object sender, SaveObjectEventArgs args)
    {
      // Runs after the host has saved; it persists only the export control's current settings, not
      // the report result itself.
      ReportExportSerializer userSettings = controlReportExport.UserSettings;
      // save the export settings...
      System.Type[] knownTypes = ReportExportSerializer.GetAllKnownTypes();
      XmlAttributeOverrides overrides = ReportExportSerializer.GetXmlOverrides();
      XmlSerializer serializer = new XmlSerializer(typeof(ReportExportSerializer),
                                                                        overrides,
                                                                        knownTypes,
                                                                        null, null);
      StringWriter writer = new StringWriter();
      serializer.Serialize(writer,
        userSettings);
      // The XML text becomes the user's stored export setting, and Save persists it for the next
      // DataObject assignment to read.
      _mySettings.ReportExportSetting = writer.ToString();
      _mySettings.Save();
      writer.Close();
    }

    /// <summary>
    /// Handles the saving event...
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public void Saving(object sender, SaveObjectEventArgs args)
    {
    }

    /// <summary>
    /// Handles the cancel event...
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public void Canceled(object sender, System.EventArgs args)
    {
    }

    /// <summary>
    /// Suppresses the default invalidation handling.
    /// </summary>
    /// <param name="e">Event Argument (not used).</param>
    protected override void OnInvalidated(InvalidateEventArgs e)
    {
    }

    private void UserControl_Resize(object sender, System.EventArgs e)
    {
    }

    private void LoadData(object sender, System.EventArgs e)
    {
    }

    private void OnError(Exception e)
    {
      // Uses the exception's Source as the dialog caption.
      MessageBox.Show(e.Message, e.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>
    /// With saveData true, takes the trimmed name from the host form and warns when it is blank. It
    /// still writes the name, even an empty one, into the result, then returns false so callers
    /// skip running. With false, removes the output and parameters tabs and returns true.
    /// </summary>
    private bool UpdateState(bool saveData)
    {
      bool valid = true;
      // do these things when the form is saved, or just initially
      if (saveData)
      {
        // save the name out to the report settings.
        Form p = this.ParentForm;
        // The parent form's own Controls must hold one keyed "nameTextBox"; the string indexer
        // searches only that collection and the result is used without a null check.
        string name = p.Controls["nameTextBox"].Text.Trim();
        if (name.Equals(string.Empty))
        {
          MessageBox.Show(ClientComponents.Properties.Resources.NoReportName, ClientComponents.Properties.Resources.SelectReportName, MessageBoxButtons.OK, MessageBoxIcon.Error);
          valid = false;
        }
        _reportResultDataObject.Name = name;
      }
      else
      {
        // strip off the results and parameters tabs
        tabMain.TabPages.Remove(pageOutput);
        tabMain.TabPages.Remove(pageParameters);
      }

      return valid;
    }

    private void RunReport(bool waitCompletion)
    {
 
    }

    private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Forces any pending repaint to happen at once when the user switches tabs.
      this.Update();
    }

    private void buttonRun_Click(object sender, EventArgs e)
    {
      // Runs only when the name check passes, then marks the result as no longer new, strips the
      // tabs again and shows the viewer tab.
      if (UpdateState(true))
      {
        RunReport(true);
        _isNew = false;
        UpdateState(false);

        tabMain.SelectedTab = pageViewer;
      }
    }

    private void buttonExport_Click(object sender, EventArgs e)
    {

    }

    private void ReportResultControl_Load(object sender, EventArgs e)
    {
      // save the name out to the report settings.
      Form p = this.ParentForm;
      // Same lookup as in UpdateState, so Load also requires the host form's "nameTextBox".
      string name = p.Controls["nameTextBox"].Text.Trim();
      if (name.Equals(string.Empty))
      {
        MessageBox.Show(ClientComponents.Properties.Resources.NoReportName, ClientComponents.Properties.Resources.SelectReportName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        // On a blank name the export file name keeps its designer default "Output".
        return;
      }
      controlReportExport.FileName = name;
    }

    private void checkBoxAllowDelete_CheckedChanged(object sender, EventArgs e)
    {
      // Keeps the picker in step while the user toggles; the picker's Enabled binding to
      // AllowAutoDelete uses update mode Never, so it only reads from the result.
      dateTimeDeleteAt.Enabled = checkBoxAllowDelete.Checked;
    }

    #endregion

    #region IDisposable Members

    protected override void Dispose(bool disposing)
    {
      if (disposing)
        if (components != null)
          components.Dispose();

      // The control owns the object given to DataObject: disposing the control disposes the report
      // result too, so callers must not use it afterwards.
      if (disposing && _reportResultDataObject != null)
        _reportResultDataObject.Dispose();

      base.Dispose(disposing);
    }
    #endregion
    #region Designer Code


    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private LanneDex.CrossFire.Common.ReportServiceLayer.IReportFactoryEngine _reportFactoryEngine;
    /// <summary>
    /// Set only through DataObject; null until then, in which case Dispose skips it.
    /// </summary>
    private IReportResult _reportResultDataObject = null;

    private TabControl tabMain;
    private TabPage pageParameters;
    private System.Windows.Forms.ErrorProvider ReportErrorProvider;
    private System.Windows.Forms.HelpProvider ReportHelpProvider;
    private System.Windows.Forms.ToolTip ReportToolTip;
    private TabPage pageViewer;

    private System.Windows.Forms.Button buttonRun;
    /// <summary>
    /// Source for the date picker, checkbox and query bindings; the designer sets its type to
    /// IReportResult and DataObject supplies the instance.
    /// </summary>
    private System.Windows.Forms.BindingSource ReportResult;
    /// <summary>
    /// The designer enables design mode, and the constructor turns it off straight after
    /// InitializeComponent.
    /// </summary>
    private ReportParametersControl controlParameters;
    private TabPage pageOutput;
    private ReportExportControl controlReportExport;

    private bool _isNew = true;
    private TabPage pageQuery;
    /// <summary>
    /// Read-only, showing the result's XmlEncodedQuery through the binding source.
    /// </summary>
    private QueryControl controlQuery;
    private Button buttonExport;

    /// <summary>
    /// Holds the serialized export setting, read in the DataObject setter and written in Saved.
    /// </summary>
    private UserReportSettings _mySettings = new UserReportSettings();
    private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxAllowDelete;
    private Label textCreatedAt;
    private Label labelCreatedOn;
    /// <summary>
    /// Value is bound to DeleteByDateTime and updates the result on each change; Enabled follows
    /// AllowAutoDelete.
    /// </summary>
    private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker dateTimeDeleteAt;
    private Label labelStatus;
    private Label textStatus;
    private Label textPageCount;
    private Label labelPageCount;
    private Label textSize;
    private Label labelSize;
    private GroupBox groupBoxGeneralInfo;
    private GroupBox groupBoxExpiration;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportResultControl));
      this.tabMain = new System.Windows.Forms.TabControl();
      this.pageViewer = new System.Windows.Forms.TabPage();
      this.textSize = new System.Windows.Forms.Label();
      this.labelSize = new System.Windows.Forms.Label();
      this.textPageCount = new System.Windows.Forms.Label();
      this.labelPageCount = new System.Windows.Forms.Label();
      this.textStatus = new System.Windows.Forms.Label();
      this.labelStatus = new System.Windows.Forms.Label();
      this.textCreatedAt = new System.Windows.Forms.Label();
      this.labelCreatedOn = new System.Windows.Forms.Label();
      this.dateTimeDeleteAt = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker();
      this.ReportResult = new System.Windows.Forms.BindingSource(this.components);
      this.groupBoxGeneralInfo = new System.Windows.Forms.GroupBox();
      this.checkBoxAllowDelete = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
      this.groupBoxExpiration = new System.Windows.Forms.GroupBox();
      this.pageOutput = new System.Windows.Forms.TabPage();
      this.controlReportExport = new LanneDex.CrossFire.Client.ClientComponents.Reports.ReportExportControl();
      this.buttonExport = new System.Windows.Forms.Button();
      this.pageParameters = new System.Windows.Forms.TabPage();
      this.controlParameters = new LanneDex.CrossFire.Client.ClientComponents.Reports.ReportParametersControl();
      this.buttonRun = new System.Windows.Forms.Button();
      this.pageQuery = new System.Windows.Forms.TabPage();
      this.controlQuery = new LanneDex.CrossFire.Client.ClientComponents.Query.QueryControl();
      this.ReportErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.ReportHelpProvider = new System.Windows.Forms.HelpProvider();
      this.ReportToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.tabMain.SuspendLayout();
      this.pageViewer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ReportResult)).BeginInit();
      this.pageOutput.SuspendLayout();
      this.pageParameters.SuspendLayout();
      this.pageQuery.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ReportErrorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // tabMain
      // 
      this.tabMain.Controls.Add(this.pageViewer);
      this.tabMain.Controls.Add(this.pageOutput);
      this.tabMain.Controls.Add(this.pageParameters);
      this.tabMain.Controls.Add(this.pageQuery);
      resources.ApplyResources(this.tabMain, "tabMain");
      this.tabMain.Name = "tabMain";
      this.tabMain.SelectedIndex = 0;
      this.ReportHelpProvider.SetShowHelp(this.tabMain, ((bool)(resources.GetObject("tabMain.ShowHelp"))));
      this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
      // 
      // pageViewer
      // 
      this.pageViewer.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.pageViewer.Controls.Add(this.textSize);
      this.pageViewer.Controls.Add(this.labelSize);
      this.pageViewer.Controls.Add(this.textPageCount);
      this.pageViewer.Controls.Add(this.labelPageCount);
      this.pageViewer.Controls.Add(this.textStatus);
      this.pageViewer.Controls.Add(this.labelStatus);
      this.pageViewer.Controls.Add(this.textCreatedAt);
      this.pageViewer.Controls.Add(this.labelCreatedOn);
      this.pageViewer.Controls.Add(this.dateTimeDeleteAt);
      this.pageViewer.Controls.Add(this.groupBoxGeneralInfo);
      this.pageViewer.Controls.Add(this.checkBoxAllowDelete);
      this.pageViewer.Controls.Add(this.groupBoxExpiration);
      resources.ApplyResources(this.pageViewer, "pageViewer");
      this.pageViewer.Name = "pageViewer";
      this.ReportHelpProvider.SetShowHelp(this.pageViewer, ((bool)(resources.GetObject("pageViewer.ShowHelp"))));
      this.pageViewer.UseVisualStyleBackColor = true;
      // 
      // textSize
      // 
      resources.ApplyResources(this.textSize, "textSize");
      this.textSize.Name = "textSize";
      this.ReportHelpProvider.SetShowHelp(this.textSize, ((bool)(resources.GetObject("textSize.ShowHelp"))));
      // 
      // labelSize
      // 
      resources.ApplyResources(this.labelSize, "labelSize");
      this.labelSize.Name = "labelSize";
      this.ReportHelpProvider.SetShowHelp(this.labelSize, ((bool)(resources.GetObject("labelSize.ShowHelp"))));
      // 
      // textPageCount
      // 
      resources.ApplyResources(this.textPageCount, "textPageCount");
      this.textPageCount.Name = "textPageCount";
      this.ReportHelpProvider.SetShowHelp(this.textPageCount, ((bool)(resources.GetObject("textPageCount.ShowHelp"))));
      // 
      // labelPageCount
      // 
      resources.ApplyResources(this.labelPageCount, "labelPageCount");
      this.labelPageCount.Name = "labelPageCount";
      this.ReportHelpProvider.SetShowHelp(this.labelPageCount, ((bool)(resources.GetObject("labelPageCount.ShowHelp"))));
      // 
      // textStatus
      // 
      resources.ApplyResources(this.textStatus, "textStatus");
      this.textStatus.Name = "textStatus";
      this.ReportHelpProvider.SetShowHelp(this.textStatus, ((bool)(resources.GetObject("textStatus.ShowHelp"))));
      // 
      // labelStatus
      // 
      resources.ApplyResources(this.labelStatus, "labelStatus");
      this.labelStatus.Name = "labelStatus";
      this.ReportHelpProvider.SetShowHelp(this.labelStatus, ((bool)(resources.GetObject("labelStatus.ShowHelp"))));
      // 
      // textCreatedAt
      // 
      resources.ApplyResources(this.textCreatedAt, "textCreatedAt");
      this.textCreatedAt.Name = "textCreatedAt";
      this.ReportHelpProvider.SetShowHelp(this.textCreatedAt, ((bool)(resources.GetObject("textCreatedAt.ShowHelp"))));
      // 
      // labelCreatedOn
      // 
      resources.ApplyResources(this.labelCreatedOn, "labelCreatedOn");
      this.labelCreatedOn.Name = "labelCreatedOn";
      this.ReportHelpProvider.SetShowHelp(this.labelCreatedOn, ((bool)(resources.GetObject("labelCreatedOn.ShowHelp"))));
      // 
      // dateTimeDeleteAt
      // 
      this.dateTimeDeleteAt.AllowDrop = true;
      this.dateTimeDeleteAt.Checked = false;
      resources.ApplyResources(this.dateTimeDeleteAt, "dateTimeDeleteAt");
      this.dateTimeDeleteAt.CustomFormatNonNullDate = "";
      this.dateTimeDeleteAt.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ReportResult, "DeleteByDateTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.dateTimeDeleteAt.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.ReportResult, "AllowAutoDelete", true, System.Windows.Forms.DataSourceUpdateMode.Never));
      this.dateTimeDeleteAt.DateTimePickerControlType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker.DateTimePickerType.Default;
      this.dateTimeDeleteAt.EditingControlDataGridView = null;
      this.dateTimeDeleteAt.EditingControlRowIndex = 0;
      this.dateTimeDeleteAt.EditingControlValueChanged = false;
      this.dateTimeDeleteAt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.dateTimeDeleteAt.Name = "dateTimeDeleteAt";
      this.dateTimeDeleteAt.NullDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
      this.dateTimeDeleteAt.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
      this.ReportHelpProvider.SetShowHelp(this.dateTimeDeleteAt, ((bool)(resources.GetObject("dateTimeDeleteAt.ShowHelp"))));
      this.dateTimeDeleteAt.Value = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
      // 
      // ReportResult
      // 
      this.ReportResult.DataSource = typeof(LanneDex.CrossFire.Common.ObjectDefinitions.IReportResult);
      // 
      // groupBoxGeneralInfo
      // 
      resources.ApplyResources(this.groupBoxGeneralInfo, "groupBoxGeneralInfo");
      this.groupBoxGeneralInfo.Name = "groupBoxGeneralInfo";
      this.ReportHelpProvider.SetShowHelp(this.groupBoxGeneralInfo, ((bool)(resources.GetObject("groupBoxGeneralInfo.ShowHelp"))));
      this.groupBoxGeneralInfo.TabStop = false;
      // 
      // checkBoxAllowDelete
      // 
      resources.ApplyResources(this.checkBoxAllowDelete, "checkBoxAllowDelete");
      this.checkBoxAllowDelete.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.ReportResult, "AllowAutoDelete", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.checkBoxAllowDelete.Name = "checkBoxAllowDelete";
      this.ReportHelpProvider.SetShowHelp(this.checkBoxAllowDelete, ((bool)(resources.GetObject("checkBoxAllowDelete.ShowHelp"))));
      this.checkBoxAllowDelete.CheckedChanged += new System.EventHandler(this.checkBoxAllowDelete_CheckedChanged);
      // 
      // groupBoxExpiration
      // 
      resources.ApplyResources(this.groupBoxExpiration, "groupBoxExpiration");
      this.groupBoxExpiration.Name = "groupBoxExpiration";
      this.ReportHelpProvider.SetShowHelp(this.groupBoxExpiration, ((bool)(resources.GetObject("groupBoxExpiration.ShowHelp"))));
      this.groupBoxExpiration.TabStop = false;
      // 
      // pageOutput
      // 
      this.pageOutput.BackColor = System.Drawing.Color.Transparent;
      this.pageOutput.Controls.Add(this.controlReportExport);
      this.pageOutput.Controls.Add(this.buttonExport);
      resources.ApplyResources(this.pageOutput, "pageOutput");
      this.pageOutput.Name = "pageOutput";
      this.ReportHelpProvider.SetShowHelp(this.pageOutput, ((bool)(resources.GetObject("pageOutput.ShowHelp"))));
      this.pageOutput.UseVisualStyleBackColor = true;
      // 
      // controlReportExport
      // 
      this.controlReportExport.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.controlReportExport, "controlReportExport");
      this.controlReportExport.FileName = "Output";
      this.controlReportExport.Name = "controlReportExport";
      this.ReportHelpProvider.SetShowHelp(this.controlReportExport, ((bool)(resources.GetObject("controlReportExport.ShowHelp"))));
      this.controlReportExport.UserSettings = ((LanneDex.CrossFire.Common.ReportServiceLayer.ReportExportSerializer)(resources.GetObject("controlReportExport.UserSettings")));
      // 
      // buttonExport
      // 
      resources.ApplyResources(this.buttonExport, "buttonExport");
      this.buttonExport.Name = "buttonExport";
      this.ReportHelpProvider.SetShowHelp(this.buttonExport, ((bool)(resources.GetObject("buttonExport.ShowHelp"))));
      this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
      // 
      // pageParameters
      // 
      this.pageParameters.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.pageParameters.Controls.Add(this.controlParameters);
      this.pageParameters.Controls.Add(this.buttonRun);
      resources.ApplyResources(this.pageParameters, "pageParameters");
      this.pageParameters.Name = "pageParameters";
      this.ReportHelpProvider.SetShowHelp(this.pageParameters, ((bool)(resources.GetObject("pageParameters.ShowHelp"))));
      this.pageParameters.UseVisualStyleBackColor = true;
      // 
      // controlParameters
      // 
      this.controlParameters.BackColor = System.Drawing.Color.Transparent;
      this.controlParameters.DesignModeEnabled = true;
      resources.ApplyResources(this.controlParameters, "controlParameters");
      this.controlParameters.Name = "controlParameters";
      this.ReportHelpProvider.SetShowHelp(this.controlParameters, ((bool)(resources.GetObject("controlParameters.ShowHelp"))));
      // 
      // buttonRun
      // 
      resources.ApplyResources(this.buttonRun, "buttonRun");
      this.buttonRun.Name = "buttonRun";
      this.ReportHelpProvider.SetShowHelp(this.buttonRun, ((bool)(resources.GetObject("buttonRun.ShowHelp"))));
      this.ReportToolTip.SetToolTip(this.buttonRun, resources.GetString("buttonRun.ToolTip"));
      this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
      // 
      // pageQuery
      // 
      this.pageQuery.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.pageQuery.Controls.Add(this.controlQuery);
      resources.ApplyResources(this.pageQuery, "pageQuery");
      this.pageQuery.Name = "pageQuery";
      this.ReportHelpProvider.SetShowHelp(this.pageQuery, ((bool)(resources.GetObject("pageQuery.ShowHelp"))));
      this.pageQuery.UseVisualStyleBackColor = true;
      // 
      // controlQuery
      // 
      resources.ApplyResources(this.controlQuery, "controlQuery");
      this.controlQuery.BackColor = System.Drawing.Color.Transparent;
      this.controlQuery.DataBindings.Add(new System.Windows.Forms.Binding("XmlEncodedQuery", this.ReportResult, "XmlEncodedQuery", true));
      this.controlQuery.Mode = LanneDex.CrossFire.Client.ClientComponents.Query.QueryControl.EditingMode.PersistentQuery;
      this.controlQuery.Name = "controlQuery";
      this.controlQuery.ReadOnly = true;
      this.ReportHelpProvider.SetShowHelp(this.controlQuery, ((bool)(resources.GetObject("controlQuery.ShowHelp"))));
      // 
      // ReportErrorProvider
      // 
      this.ReportErrorProvider.ContainerControl = this;
      // 
      // ReportResultControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.tabMain);
      this.Name = "ReportResultControl";
      this.ReportHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.Load += new System.EventHandler(this.ReportResultControl_Load);
      this.tabMain.ResumeLayout(false);
      this.pageViewer.ResumeLayout(false);
      this.pageViewer.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ReportResult)).EndInit();
      this.pageOutput.ResumeLayout(false);
      this.pageParameters.ResumeLayout(false);
      this.pageQuery.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ReportErrorProvider)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

  }
}
