/*
 * Edits an export definition. The user control loads an IExport object into a data-schema picker,
 * a query selector, a file selector and checkboxes, then writes those choices back before a save
 * or an immediate export run. Setting DataObject runs OnSetDataObject, which decodes the stored
 * XML schema into the picker and sets up the query selector and file dialog; the Load handler then
 * installs the instance column filter and the SchemaChanged handler. The _dataDescriptors
 * collection is shared state, refreshed from the picker on schema changes and saves. Its count
 * decides whether a predefined query applies: only a single-table schema keeps one. Saving and the
 * Export button both run ValidateMe before SaveMe; the button then persists the object, fetches it
 * back and runs the RunExport verb.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Export
{
  public class ExportEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
  {
    #region Object Variables

    /// <summary>
    /// Shared by all instances; the XF trace helpers read its level to decide whether a message is
    /// written.
    /// </summary>
    private static TraceSwitch _traceSwitch = new TraceSwitch("ExportComponent", "ExportEdit Trace Switch");
    /// <summary>
    /// Null when the object given to DataObject does not implement IExport, because the setter uses
    /// an as-cast.
    /// </summary>
    private IExport _dataObject = null;
    /// <summary>
    /// Filled in OnSetDataObject from the ImportExport system option, falling back to the user's
    /// Personal folder when the option is empty; ValidateMe rejects the export while it is an empty
    /// string.
    /// </summary>
    private string defaultExportDirectory;
    /// <summary>
    /// Descriptors of the tables and columns chosen for export. They are refreshed from the picker
    /// on each schema change and each save, and their count decides whether the query selector and
    /// PredefinedQueryID apply.
    /// </summary>
    private ICollection<DataDescriptor> _dataDescriptors;
    /// <summary>
    /// The table name the query selector is currently filtered on; SchemaChanged compares against
    /// it so that an unchanged table does not reset the chosen query.
    /// </summary>
    private string _targetQuerytype = null;
    /// <summary>
    /// Set when the export references properties the operator has no access to; the Load handler
    /// then closes the hosting form instead of showing the control.
    /// </summary>
    private bool _dontDisplay = false;

    #endregion Object Variables

    public ExportEditControl()
      :
      base()
    {
      XFTrace(TraceLevel.Verbose, "In ExportEditControl constructor");
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      if ( !this.DesignMode )
      {

        this.Load += new EventHandler(this.ExportEditControl_Load);
        // Until the Load handler installs the instance ColumnFilter, the picker uses the static
        // filter from the Export object type.
        this.controlExportSchema.SetColumnFilter(new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataSchemaPickerControl.ColumnFilter(LanneDex.CrossFire.Common.Objects.Export.ColumnFilter), false);

        // In right-to-left layouts these controls are re-anchored to the top right so they follow
        // the mirrored edge when the control is resized.
        if (RightToLeft == RightToLeft.Yes)
        {
          this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
          this.selectExportFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
          this.lblQuery.Anchor = AnchorStyles.Top | AnchorStyles.Right;
          this.selectionQuery.Anchor = AnchorStyles.Top | AnchorStyles.Right;
          this.chkConfirmFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
          this.chkTimeStamp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
          this.bttnExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        }

      }


    }

    public string HelpNameSpace
    {
      get { return Utility.GetHelpNameSpace(@"help\MainHelp.chm"); }
    }

    public string HelpKeyWord
    {
      get { return "Configuration.chm::/Export.htm"; }
    }


    #region IClientComponentControlBuilder Members

    /// <summary>
    /// Gets or sets the data object.
    /// </summary>
    /// <value>The data object.</value>
    public IDataServiceObject DataObject
    {
      get { return _dataObject; }
      set
      {
        // The as-cast leaves _dataObject null for a non-IExport value while the binding source
        // still receives the raw value; OnSetDataObject then reads _dataObject, so it expects an
        // IExport value.
        _dataObject = value as IExport;
        ExportBindingSource.DataSource = value;
        OnSetDataObject();
      }
    }

    public ErrorProvider ComponentErrorProvider
    {
      get { return ExportErrorProvider; }
    }

    public BindingSource ComponentBindingSource
    {
      get { return ExportBindingSource; }
    }

    public HelpProvider ComponentHelpProvider
    {
      get { return ExportHelpProvider; }
    }

    public ToolTip ComponentToolTip
    {
      get { return ExportToolTip; }
    }

    public ClientComponentFormBehavior Behavior
    {
      get
      {
        // A new behavior object is built on every get, so changes made to a returned instance are
        // not kept.
        ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();

        behavior.Sizable = true;
        behavior.ShowDefaultControls = true;
        behavior.ShowToolBar = true;
        behavior.ShowSaveAndNew = true;
        behavior.PartitionEnabled = true;

        return behavior;
      }
    }

    public void Saved( object sender, SaveObjectEventArgs args )
    {
    }

    public void Saving(Object sender, SaveObjectEventArgs args)
    {
      // On validation failure the save is cancelled through the event args when they are given,
      // and the data object is left unchanged.
      if (!ValidateMe())
      {
        if ((args != null))
          args.CancelArgs.Cancel = true;
        return;
      }

      // A missing key and a key value of 0 both mean no predefined query. SaveMe runs next and
      // recomputes PredefinedQueryID from the descriptor count, so with two exported tables a
      // selected query 5 ends up as 0.
      ObjectKey queryKey = selectionQuery.Value as ObjectKey;
      if ((queryKey == null) || ((int)queryKey.Values[0]) == 0)
      {
        _dataObject.PredefinedQueryID = 0;
      }
      else
      {
        _dataObject.PredefinedQueryID = (int)queryKey.Values[0];
      }
      SaveMe();
    }

    public void Canceled(Object sender, EventArgs args)
    {
    }

    #endregion IClientComponentControlBuilder Members

    protected override void OnInvalidated(InvalidateEventArgs e)
    {
    }

    #region Helper Methods

    private bool ValidateMe()
    {
      this.ComponentErrorProvider.Clear();
      // Checks run in order and stop at the first failure, so only one error is shown at a time.
      // Only an empty string fails here; a null directory from a failed option lookup passes this
      // check.
      if (defaultExportDirectory== "")
      {
        this.selectExportFile.FormErrorProvider.SetError(this.selectExportFile, Resources.NotDefined);
        return false;
      }
      if (Utilities.IsValidFileName(selectExportFile.SelectedText.Text) == false)
      {
        this.selectExportFile.FormErrorProvider.SetError(this.selectExportFile, Resources.FileNameRequired);
        return false;
      }

      // An empty schema is reported on the picker. CheckDataSchemaSelection then also requires the
      // main tables to be selected and shows a message box if they are not.
      if (this._dataDescriptors.Count == 0)
      {
        this.controlExportSchema.FormErrorProvider.SetError(controlExportSchema, Resources.SelectExportFields);
        return false;
      }
      if (!CheckDataSchemaSelection())
        return false;

      return true;
    }

    private void SelectQueryObject( string targetType, int queryID )
    {
      try
      {
        // int.MinValue is treated like 0, which means no query is selected.
        if (queryID == int.MinValue)
          queryID = 0;
        selectionQuery.Value = new ObjectKey( typeof( LanneDex.CrossFire.Common.Objects.Query ), queryID );

        // Single quotes in the table name are doubled so it stays a valid literal, e.g. Type'A
        // becomes Type''A, and a null type formats as an empty literal. The selector then lists
        // only queries that target that table.
        string where = string.Format( CultureInfo.InvariantCulture, "Query.QueryTargetType = '{0}'", targetType == null ? null : targetType.Replace( "'", "''" ) );
        selectionQuery.WhereClause = where;
        // Recorded only after the selector was updated; any exception keeps the previous target
        // and is swallowed.
        _targetQuerytype = targetType;
      }
      catch ( Exception )
      {
      }
    }

    private string getSystemOptionString(string category, string OptionName)
    {
      try
      {
        // Any failure of the lookup yields null, which OnSetDataObject treats differently from an
        // empty string.
        return SystemVariables.GetSystemVariableString(category, OptionName);
      }
      catch (Exception)
      {
        return null;
      }

    }
    private void SaveMe()
    {
      //populate fields with date from UI
      SaveDataDescriptor();
      // SaveDataDescriptor has just refreshed _dataDescriptors from the picker, so the count
      // checked below reflects the current UI.
      IOperator op = ClientComponentsManager.TheCurrentOperator.DataServiceObject;
      _dataObject.LastModifiedByID = op.ObjectID;
      
      // A predefined query applies only to a single-table export; with several tables or none it
      // is cleared to 0.
      if (_dataDescriptors.Count == 1)
      {
        ObjectKey queryKey = selectionQuery.Value as ObjectKey;
        if (queryKey == null)
        {
          _dataObject.PredefinedQueryID = 0;
          return;
        }
        _dataObject.PredefinedQueryID = (int)queryKey.Values[0];
      }
      else
      {
        _dataObject.PredefinedQueryID = 0;
      }
    }
   
    private void InitializeData()
    {
      //
      // Show All selected
      //
      DataObject.Property["ShowAllProperties"] = 1;
      // Restricts the selector to Query objects before SelectQueryObject narrows it further by
      // target table.
      selectionQuery.ObjectType = typeof(LanneDex.CrossFire.Common.Objects.Query);
      // Subscribed from the Load handler, so each Load adds another handler.
      this.controlExportSchema.SchemaChanged += 
        new System.EventHandler<EventArgs>(controlExportSchema_SchemaChanged);
    }

    private void selectionQuery_AcceptHandler(object sender, EventArgs e)
    {
      // Only the selected query is saved; works for both single and multiple selections
      if (this.selectionQuery.SelectedCount > 0)
      {
        ObjectKey queryKey = this.selectionQuery.SelectedList[0].Tag as ObjectKey;
        this.selectionQuery.Value = queryKey;
      }
      else
      {//no items selected;
        // Key value 0 is the same no-query value that Saving and SaveMe store as
        // PredefinedQueryID.
        this.selectionQuery.Value = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Query), 0);
      }
    }

    private void controlExportSchema_SchemaChanged(object sender, EventArgs e)
    {
      // The picker's current data replaces the shared descriptors before their count is read.
      _dataDescriptors = controlExportSchema.GetData();
      ComponentErrorProvider.Clear();

      // The query selector and its label are visible only for a single-table schema.
      if (_dataDescriptors.Count == 1)
      {
        selectionQuery.Visible = true;
        lblQuery.Visible = true;

        foreach (DataDescriptor dataDescriptor in _dataDescriptors)
        {
          // The query is re-targeted, with its selection reset to 0, only when the table differs
          // from the current target. For example, a target of Person and a new main table Asset
          // gives SelectQueryObject("Asset", 0), while Person again keeps the chosen query.
          if (_targetQuerytype != null)
          {
            if (string.Compare(_targetQuerytype, dataDescriptor.MainTable) != 0)
            {
              SelectQueryObject(dataDescriptor.MainTable, 0);
            }
          }
          else
          {
            SelectQueryObject(dataDescriptor.MainTable, 0);
          }
        }
      }
      else
      {
        selectionQuery.Visible = false;
        lblQuery.Visible = false;
      }
    }

    private bool CheckDataSchemaSelection()
    {
      bool selected = IsDataSchemaSelected();
      if (!selected)
      {
        // Unlike the other checks, this warns in a message box and moves focus to the picker
        // instead of using the error provider.
        MessageBox.Show(Resources.SelectExportFields, Resources.Warning,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
        controlExportSchema.Focus();
      }
      return selected;
    }


    private bool IsDataSchemaSelected()
    {
      return controlExportSchema.AreMainTablesSelected();
    }

    private void SaveDataDescriptor()
    {
      // DataQueryService does the XML encoding here; OnSetDataObject decodes the stored schema
      // with the same service.
      IDataDescriptorSerializer dataDescriptorSerializer = new DataQueryService();

      _dataDescriptors = controlExportSchema.GetData();
      _dataObject.XmlEncodedDataSchema = dataDescriptorSerializer.XmlEncodeDescriptors(_dataDescriptors);
    }

    private ICollection<Type> GetExportableTypes()
    {
      // Only data service object types that DataUtilities marks as exportable are offered to the
      // picker as browsable tables.
      IEnumerable<Type> tables = TypeManager.Instance.FindTypesByInterface(typeof(IDataServiceObject));
      List<Type> exportableTypes = new List<Type>();

      foreach (Type type in tables)
      {
        if (DataUtilities.IsExportable(type))
        {
          exportableTypes.Add(type);
        }
      }
      
      return exportableTypes;
    }

    private void OnSetDataObject()
    {
      // An empty option falls back to the user's Personal folder; a null result from a failed
      // lookup stays null.
      defaultExportDirectory = getSystemOptionString("ImportExport", "DefaultExportDirectory");
      if (defaultExportDirectory =="")
      {
        defaultExportDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString();
      }
      if (controlExportSchema != null)
      {
        controlExportSchema.BrowsableTypes = GetExportableTypes();
      }

      bool mainTablesSelected = false;

      IDataDescriptorSerializer dataDescriptorSerializer = new DataQueryService();
      // A null result means there is no stored schema, and the picker is cleared instead.
      _dataDescriptors = dataDescriptorSerializer.XmlDecodeDescriptors(_dataObject.XmlEncodedDataSchema);


      if (_dataDescriptors != null)
      {
          controlExportSchema.SetData(_dataDescriptors);
          controlExportSchema.ShowClassType = false;

          // Filled by GetInvalidProperties with the properties the operator cannot access.
          string noAccessProperties="";
          //Check for valid properties in Export

          string invalidExportProperty = _dataObject.GetInvalidProperties(ref noAccessProperties);
          // Invalid properties only trigger a warning; inaccessible ones also set _dontDisplay so
          // that the Load handler closes the form.
          if (invalidExportProperty != null)
          {
              string invalidFieldsFormat = Resources.InvalidFieldsInExport;
              string invalidFieldsMessage = string.Format(invalidFieldsFormat, invalidExportProperty);

              MessageBox.Show(invalidFieldsMessage, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }

          if (noAccessProperties.Length>0)
          {

              string noAccessFormat = Resources.NoAccessFieldsInExport;
              string noAccessMessage = string.Format(noAccessFormat, noAccessProperties);
              MessageBox.Show(noAccessMessage, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
              _dontDisplay = true;
          }
          
          // A single table restores the saved PredefinedQueryID into the selector and counts as a
          // main-table selection for the later visibility check.
          if(this._dataDescriptors.Count == 1)
          {
            foreach (DataDescriptor dataDescriptor in _dataDescriptors)
            {
              SelectQueryObject( dataDescriptor.MainTable, _dataObject.PredefinedQueryID );
            }
            mainTablesSelected = true;
          }
          else
          {
            selectionQuery.Visible = false;
            lblQuery.Visible = false;
          }
      }
      else
      {
        controlExportSchema.Clear();
      }

      // The file selector is configured as a Save dialog, so its dialog is used here as a
      // SaveFileDialog.
      SaveFileDialog saveFileDialog = selectExportFile.Dialog as SaveFileDialog;
      saveFileDialog.FileName = _dataObject.ExportFileName;

      // Saved definitions can be exported straight away; the method returns here, so the
      // file-dialog defaults below apply only to new definitions.
      if ( _dataObject.State != ObjectState.New )
      {
        bttnExport.Enabled = true;

        // For saved definitions the Show All checkbox mirrors the stored ShowAllProperties flag.
        if (_dataObject.ShowAllProperties)
        {
          chkShowAll.Checked = true;
        }
        else
        {
          chkShowAll.Checked = false;
        }
        return;
      }
      else
      {
        // The export button stays disabled until the new definition is saved.
        bttnExport.Enabled = false;
        // New definitions without a single-table schema keep the query selector hidden.
        if (!mainTablesSelected)
        {
          selectionQuery.Visible = false;
          lblQuery.Visible = false;
        }
      }

      // With no file name and a known default directory, the dialog starts in that directory and
      // adds an .xml extension; otherwise only the text is cleared.
      if (string.IsNullOrEmpty(_dataObject.ExportFileName))
      {
        if (!string.IsNullOrEmpty(defaultExportDirectory))
        {
          selectExportFile.Text = string.Empty;
          saveFileDialog.InitialDirectory = defaultExportDirectory;
          saveFileDialog.Filter = Resources.XMLFileFilter;
          saveFileDialog.DefaultExt = "xml";
          saveFileDialog.CheckPathExists = true;
          saveFileDialog.AddExtension = true;
          return;
        }
        selectExportFile.Text = string.Empty;
      }


    }

    /// <summary>
    /// Check if export allows us to show this field
    /// </summary>
    /// <param name="descriptor"></param>
    /// <param name="column"></param>
    /// <returns></returns>
    private bool ColumnFilter(DataDescriptor descriptor, ExtendedDataColumn column)
    {
      // Exportable columns pass; without Show All they must also be user selectable, and selected
      // columns always pass. For example, an exportable but not user-selectable column is hidden
      // when Show All is off and shown when it is on; a selected column passes even if it is not
      // exportable.
      bool showAllProperties = chkShowAll.Checked;
      bool show = column.IsExportable;

      // without 'show all properties' only user selectable columns are shown
      if (showAllProperties == false)
      {
        show = show && column.IsUserSelectable;
      }
      // columns already selected are always shown
      show = show || column.IsSelected;
      return show;
    }

 
    #endregion

    private void selectExportFile_AcceptHandler(object sender, EventArgs e)
    {
      // A new ToolTip is created on every accept so that hovering shows the full chosen path;
      // accepting also clears any validation errors.
      ToolTip t = new System.Windows.Forms.ToolTip();
      ComponentErrorProvider.Clear();
      t.SetToolTip(this.selectExportFile, this.selectExportFile.Text);
      this.selectExportFile.FormToolTip = t;
    }

    internal void ExportEditControl_Load(object sender, EventArgs e)
    {
      // When OnSetDataObject found inaccessible properties, a FormTemplate parent is closed with
      // DialogResult.Ignore; under any other parent the control loads normally.
      if (_dontDisplay)
      {
        FormTemplate temp = this.Parent as FormTemplate;
        if (temp != null)
        {
          temp.DialogResult = DialogResult.Ignore;
          temp.Close();
          return;
        }
      }
      if (!this.DesignMode)
        InitializeData();
      // Replaces the static filter set in the constructor with the instance ColumnFilter, which
      // depends on the Show All checkbox.
      this.controlExportSchema.SetColumnFilter(new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataSchemaPickerControl.ColumnFilter(this.ColumnFilter), true);
      this.controlExportSchema.HideGripStyle();
      this.controlExportSchema.AddBtnTooltip(LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.AddBtnTooltip);
      this.controlExportSchema.RemoveBtnTooltip(LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.RemoveBtnTooltip);
      this.controlExportSchema.MoveUpTooltip(LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.MoveUpTooltip);
      this.controlExportSchema.MoveDownTooltip(LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.MoveDownTooltip);
    }



    #region Export

    private void bttnExport_Click(object sender, EventArgs e)
    {
      try
      {
        // The UI values are copied into the data object before SaveMe because the export runs from
        // the persisted object.
        if (!ValidateMe())
          return;

        _dataObject.ExportFileName = selectExportFile.SelectedText.Text;
        _dataObject.GenerateConfirmFile = chkConfirmFile.Checked;
        _dataObject.AddTimeStamp = chkTimeStamp.Checked;
        SaveMe();

        //NOTE: This Object has been potentially changed by the server during the persists action
        //The UpdatedToken has been resolved and _dataObject is now resynced with the server
        ClientServerConnection.Instance.PersistObject(_dataObject, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
        // The persisted object is fetched back so that the remaining steps use the server's copy
        // and its key.
        _dataObject = DataUtilities.Downcast<IExport>(ClientServerConnection.Instance.FindObject(_dataObject.ObjectKey));

        //Find the IClientComponent instance
        IClientComponent component = ClientComponentsManager.GetComponent(_dataObject.GetType());
        // Without a registered component the error is traced and no export runs.
        if (component == null)
        {
          Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Missing component: ", _dataObject.GetType().ToString());
          return;
        }
        // Add the returned DataQuery so the executor will use _dataObject and not try to reload it from DB again
        component.DataObjectKeys.Add(_dataObject.ObjectKey);
        // Then execute the RunExport verb on the Query
        ExecutorEventArgs args = new ExecutorEventArgs();
        // The verb is named by the full name of the executor type.
        component.ExecuteVerb(typeof(RunExportExecutor).ToString(), args);
      }
      catch (System.Xml.XmlException exp)
      {
        // Only XML errors are caught and shown; other exceptions propagate to the caller.
        MessageBox.Show(exp.Message);
      }
    }

    #endregion

    private void chkShowAll_CheckedChanged(object sender, EventArgs e)
    {
      // The wait cursor covers the picker refresh. ColumnFilter reads chkShowAll on each call, so
      // the new state applies when the picker filters again; the GetData result is discarded.
      Cursor.Current = Cursors.WaitCursor;
      controlExportSchema.GetData();
      this.controlExportSchema.Refresh();
      Cursor.Current = Cursors.Default;
    }

    #region Utility Methods

    /// <summary>
    /// Prints a formatted string to the listeners if the specified level is defined.
    /// </summary>
    /// <param name="level"></param>
    /// <param name="format"></param>
    /// <param name="args"></param>
    static private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
    {
      bool enabled = false;
      // TraceLevel.Off matches no case, so such messages are never written.
      switch (level)
      {
        case TraceLevel.Info: enabled = _traceSwitch.TraceInfo; break;
        case TraceLevel.Warning: enabled = _traceSwitch.TraceWarning; break;
        case TraceLevel.Error: enabled = _traceSwitch.TraceError; break;
        case TraceLevel.Verbose: enabled = _traceSwitch.TraceVerbose; break;
      }
      if (enabled == true)
      {
        // Formatting uses the invariant culture, so the trace text does not vary with locale.
        string msg = String.Format(CultureInfo.InvariantCulture, format, args );
        Trace.WriteLine(msg);
      }
    }

    /// <summary>
    /// Prints a string array to the listeners if the specified level is defined.
    /// </summary>
    /// <param name="level"></param>
    /// <param name="source"></param>
    static private void XFTrace(TraceLevel level, params object[] source)
    {
      bool enabled = false;
      switch (level)
      {
        case TraceLevel.Info: enabled = _traceSwitch.TraceInfo; break;
        case TraceLevel.Warning: enabled = _traceSwitch.TraceWarning; break;
        case TraceLevel.Error: enabled = _traceSwitch.TraceError; break;
        case TraceLevel.Verbose: enabled = _traceSwitch.TraceVerbose; break;
      }
      if (enabled == true)
      {
        StringBuilder strBld = new StringBuilder();
        // Parts are joined with no separator; for example, ("Missing: ", "Type") writes "Missing:
        // Type".
        foreach (object o in source) strBld.Append(o.ToString());
        Trace.WriteLine(strBld.ToString());
      }
    }

    #endregion

    #region Dispose Methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      XFTrace(TraceLevel.Verbose, "In ExportEditControl Dispose" );
      // Designer-created components are disposed only on explicit disposal, not when called from a
      // finalizer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Component Designer generated code

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ErrorProvider ExportErrorProvider;
    private System.Windows.Forms.HelpProvider ExportHelpProvider;
    private System.Windows.Forms.ToolTip ExportToolTip;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage GeneralPage;
    private System.Windows.Forms.Button bttnExport;
    private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectExportFile;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label labelDataSchemaGroup;
    /// <summary>
    /// The designer binds chkConfirmFile, chkTimeStamp and selectExportFile to GenerateConfirmFile,
    /// AddTimeStamp and ExportFileName through this source, and the DataObject setter points it at
    /// the live object.
    /// </summary>
    private System.Windows.Forms.BindingSource ExportBindingSource;
    private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataSchemaPickerControl controlExportSchema;
    private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkTimeStamp;
    private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox chkConfirmFile;
    /// <summary>
    /// Starts checked from the designer; OnSetDataObject sets it from ShowAllProperties for saved
    /// definitions.
    /// </summary>
    private System.Windows.Forms.CheckBox chkShowAll;
    private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionQuery;
    private System.Windows.Forms.Label lblQuery;
    private System.Windows.Forms.Label labelPropertySelector;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportEditControl));
      this.ExportErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.ExportHelpProvider = new System.Windows.Forms.HelpProvider();
      this.bttnExport = new System.Windows.Forms.Button();
      this.chkShowAll = new System.Windows.Forms.CheckBox();
      this.tabControl = new System.Windows.Forms.TabControl();
      this.GeneralPage = new System.Windows.Forms.TabPage();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.labelPropertySelector = new System.Windows.Forms.Label();
      this.lblQuery = new System.Windows.Forms.Label();
      this.selectionQuery = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
      this.chkConfirmFile = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
      this.ExportBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.chkTimeStamp = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
      this.controlExportSchema = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataSchemaPickerControl();
      this.selectExportFile = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
      this.label1 = new System.Windows.Forms.Label();
      this.labelDataSchemaGroup = new System.Windows.Forms.Label();
      this.ExportToolTip = new System.Windows.Forms.ToolTip(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.ExportErrorProvider)).BeginInit();
      this.tabControl.SuspendLayout();
      this.GeneralPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ExportBindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // ExportErrorProvider
      // 
      this.ExportErrorProvider.ContainerControl = this;
      // 
      // bttnExport
      // 
      resources.ApplyResources(this.bttnExport, "bttnExport");
      this.bttnExport.Name = "bttnExport";
      this.ExportHelpProvider.SetShowHelp(this.bttnExport, ((bool)(resources.GetObject("bttnExport.ShowHelp"))));
      this.ExportToolTip.SetToolTip(this.bttnExport, resources.GetString("bttnExport.ToolTip"));
      this.bttnExport.Click += new System.EventHandler(this.bttnExport_Click);
      // 
      // chkShowAll
      // 
      resources.ApplyResources(this.chkShowAll, "chkShowAll");
      this.chkShowAll.Checked = true;
      this.chkShowAll.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkShowAll.Name = "chkShowAll";
      this.ExportHelpProvider.SetShowHelp(this.chkShowAll, ((bool)(resources.GetObject("chkShowAll.ShowHelp"))));
      this.ExportToolTip.SetToolTip(this.chkShowAll, resources.GetString("chkShowAll.ToolTip"));
      this.chkShowAll.UseVisualStyleBackColor = true;
      this.chkShowAll.CheckedChanged += new System.EventHandler(this.chkShowAll_CheckedChanged);
      // 
      // tabControl
      // 
      this.tabControl.Controls.Add(this.GeneralPage);
      resources.ApplyResources(this.tabControl, "tabControl");
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.ExportHelpProvider.SetShowHelp(this.tabControl, ((bool)(resources.GetObject("tabControl.ShowHelp"))));
      // 
      // GeneralPage
      // 
      this.GeneralPage.Controls.Add(this.label4);
      this.GeneralPage.Controls.Add(this.label3);
      this.GeneralPage.Controls.Add(this.labelPropertySelector);
      this.GeneralPage.Controls.Add(this.lblQuery);
      this.GeneralPage.Controls.Add(this.selectionQuery);
      this.GeneralPage.Controls.Add(this.chkShowAll);
      this.GeneralPage.Controls.Add(this.chkConfirmFile);
      this.GeneralPage.Controls.Add(this.chkTimeStamp);
      this.GeneralPage.Controls.Add(this.controlExportSchema);
      this.GeneralPage.Controls.Add(this.bttnExport);
      this.GeneralPage.Controls.Add(this.selectExportFile);
      this.GeneralPage.Controls.Add(this.label1);
      this.GeneralPage.Controls.Add(this.labelDataSchemaGroup);
      resources.ApplyResources(this.GeneralPage, "GeneralPage");
      this.GeneralPage.Name = "GeneralPage";
      this.ExportHelpProvider.SetShowHelp(this.GeneralPage, ((bool)(resources.GetObject("GeneralPage.ShowHelp"))));
      this.GeneralPage.UseVisualStyleBackColor = true;
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      this.ExportHelpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      this.ExportHelpProvider.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
      // 
      // labelPropertySelector
      // 
      resources.ApplyResources(this.labelPropertySelector, "labelPropertySelector");
      this.labelPropertySelector.Name = "labelPropertySelector";
      this.ExportHelpProvider.SetShowHelp(this.labelPropertySelector, ((bool)(resources.GetObject("labelPropertySelector.ShowHelp"))));
      // 
      // lblQuery
      // 
      resources.ApplyResources(this.lblQuery, "lblQuery");
      this.lblQuery.Name = "lblQuery";
      this.ExportHelpProvider.SetShowHelp(this.lblQuery, ((bool)(resources.GetObject("lblQuery.ShowHelp"))));
      // 
      // selectionQuery
      // 
      this.selectionQuery.ClientComp = null;
      this.selectionQuery.DisableNewOption = false;
      this.selectionQuery.EnableGroupToolbar = true;
      this.selectionQuery.EnableNewButton = true;
      this.selectionQuery.GlobalOnlyOverride = false;
      this.selectionQuery.GroupsEnabled = false;
      this.selectionQuery.GroupWhereClause = null;
      this.selectionQuery.Info = null;
      resources.ApplyResources(this.selectionQuery, "selectionQuery");
      this.selectionQuery.Name = "selectionQuery";
      this.selectionQuery.ObjectCountThreshold = 2500;
      this.selectionQuery.ObjectsEnabled = true;
      this.selectionQuery.ReadOnly = false;
      this.selectionQuery.SelectionColumns = null;
      this.ExportHelpProvider.SetShowHelp(this.selectionQuery, ((bool)(resources.GetObject("selectionQuery.ShowHelp"))));
      this.selectionQuery.StaticDisplayList = null;
      this.ExportToolTip.SetToolTip(this.selectionQuery, resources.GetString("selectionQuery.ToolTip"));
      this.selectionQuery.ValidPropertyList = new string[0];
      this.selectionQuery.AcceptHandler += new System.EventHandler(this.selectionQuery_AcceptHandler);
      // 
      // chkConfirmFile
      // 
      this.chkConfirmFile.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.ExportBindingSource, "GenerateConfirmFile", true));
      this.chkConfirmFile.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.ExportBindingSource, "GenerateConfirmFile", true));
      resources.ApplyResources(this.chkConfirmFile, "chkConfirmFile");
      this.chkConfirmFile.Name = "chkConfirmFile";
      this.chkConfirmFile.ReadOnlyProperty = false;
      this.ExportHelpProvider.SetShowHelp(this.chkConfirmFile, ((bool)(resources.GetObject("chkConfirmFile.ShowHelp"))));
      this.ExportToolTip.SetToolTip(this.chkConfirmFile, resources.GetString("chkConfirmFile.ToolTip"));
      // 
      // ExportBindingSource
      // 
      this.ExportBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.Export);
      // 
      // chkTimeStamp
      // 
      this.chkTimeStamp.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.ExportBindingSource, "AddTimeStamp", true));
      this.chkTimeStamp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.ExportBindingSource, "AddTimeStamp", true));
      resources.ApplyResources(this.chkTimeStamp, "chkTimeStamp");
      this.chkTimeStamp.Name = "chkTimeStamp";
      this.chkTimeStamp.ReadOnlyProperty = false;
      this.ExportHelpProvider.SetShowHelp(this.chkTimeStamp, ((bool)(resources.GetObject("chkTimeStamp.ShowHelp"))));
      this.ExportToolTip.SetToolTip(this.chkTimeStamp, resources.GetString("chkTimeStamp.ToolTip"));
      // 
      // controlExportSchema
      // 
      this.controlExportSchema.AccessLevel = LanneDex.CrossFire.Common.DataServiceLayer.ChildCollectionAccess.Exportable;
      resources.ApplyResources(this.controlExportSchema, "controlExportSchema");
      this.controlExportSchema.DataFetcherType = "LanneDex.CrossFire.Common.Objects.DataQuery";
      this.controlExportSchema.DataObject = null;
      this.controlExportSchema.FormErrorProvider = null;
      this.controlExportSchema.FormHelpProvider = null;
      this.controlExportSchema.FormToolTip = null;
      this.controlExportSchema.Name = "controlExportSchema";
      this.controlExportSchema.ShowClassType = false;
      this.ExportHelpProvider.SetShowHelp(this.controlExportSchema, ((bool)(resources.GetObject("controlExportSchema.ShowHelp"))));
      this.controlExportSchema.ShowLinked = false;
      this.controlExportSchema.ShowMatchable = true;
      this.controlExportSchema.ShowObjectKey = false;
      this.controlExportSchema.ShowPersistent = true;
      this.controlExportSchema.ShowPrimaryKey = true;
      // 
      // selectExportFile
      // 
      this.selectExportFile.ClientComp = null;
      this.selectExportFile.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ExportBindingSource, "ExportFileName", true));
      this.selectExportFile.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.Save;
      this.selectExportFile.DisableNewOption = false;
      this.selectExportFile.EnableGroupToolbar = true;
      this.selectExportFile.GlobalOnlyOverride = false;
      this.selectExportFile.GroupsEnabled = false;
      this.selectExportFile.GroupWhereClause = null;
      this.selectExportFile.Info = null;
      resources.ApplyResources(this.selectExportFile, "selectExportFile");
      this.selectExportFile.Name = "selectExportFile";
      this.selectExportFile.ObjectCountThreshold = 2500;
      this.selectExportFile.ObjectsEnabled = true;
      this.selectExportFile.ReadOnly = false;
      this.selectExportFile.SelectionColumns = null;
      this.ExportHelpProvider.SetShowHelp(this.selectExportFile, ((bool)(resources.GetObject("selectExportFile.ShowHelp"))));
      this.selectExportFile.StaticDisplayList = null;
      this.ExportToolTip.SetToolTip(this.selectExportFile, resources.GetString("selectExportFile.ToolTip"));
      this.selectExportFile.ValidPropertyList = new string[0];
      this.selectExportFile.AcceptHandler += new System.EventHandler(this.selectExportFile_AcceptHandler);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      this.ExportHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
      // 
      // labelDataSchemaGroup
      // 
      resources.ApplyResources(this.labelDataSchemaGroup, "labelDataSchemaGroup");
      this.labelDataSchemaGroup.Name = "labelDataSchemaGroup";
      this.ExportHelpProvider.SetShowHelp(this.labelDataSchemaGroup, ((bool)(resources.GetObject("labelDataSchemaGroup.ShowHelp"))));
      // 
      // ExportEditControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tabControl);
      this.Name = "ExportEditControl";
      this.ExportHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      ((System.ComponentModel.ISupportInitialize)(this.ExportErrorProvider)).EndInit();
      this.tabControl.ResumeLayout(false);
      this.GeneralPage.ResumeLayout(false);
      this.GeneralPage.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ExportBindingSource)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
