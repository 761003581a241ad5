using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.SmartMelvaNorComponent
{
  /// <summary>
  /// Summary description for SmartMelvaNorEditControl.
  /// </summary>
  public class SmartMelvaNorEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
  {
    private static TraceSwitch _traceSwitch = new TraceSwitch("SmartMelvaNorComponent", "SmartMelvaNorEdit Trace Switch");

    private string _serialNumber;
    private string _originalName;
    private string _originalKey;
    private SmartMelvaNor _smartMelvaNor;
    private TextBox nameTextBox;

    private IContainer components;
    private ErrorProvider SmartMelvaNorErrorProvider;
    private HelpProvider SmartMelvaNorHelpProvider;
    private TabPage tabPageGeneral;
    private GroupBox groupBox1;
    private ControlLibrary.Button buttonNew;
    private ControlLibrary.Button buttonEdit;
    private ControlLibrary.TextBox textBox1;
    private TabControl tabControlSmartMelvaNor;
    private ToolTip SmartMelvaNorToolTip;
    private BindingSource SmartMelvaNorBindingSource;

    /// <summary>
    /// Component constructor
    /// </summary>
    public SmartMelvaNorEditControl()
    {
      // This value is overwritten with the licence serial number below; it remains only if
      // construction fails before that.
      _serialNumber = "9-00016";
      _originalName = string.Empty;
      _originalKey = string.Empty;

      Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In SmartMelvaNorEditControl constructor");
      InitializeComponent();
      Load += SmartMelvaNorEditControl_Load;
      // The result is empty when no current licence or licence object is available.
      _serialNumber = GetLicenseSerialNumber();
    }

    /************************************************************
     *                                                          *
     *						IClientComponentControlBuilder      *
     *                                                          *
     ***********************************************************/

    #region Members required for IClientComponentControlBuilder

    /// <summary>
    /// Returns the location of the help file (.chm)
    /// associated with this client component
    /// </summary>
    public string HelpNameSpace
    {
      get
      {
        return Utility.GetHelpNameSpace("help\\MainHelp.chm");
      }
    }

    /// <summary>
    /// Returns the help keyword for this client component
    /// </summary>
    public string HelpKeyWord
    {
      get
      {
        return "MelvaNors.chm::/SmartMelvaNor.htm";
      }
    }

    /// <summary>
    /// Gets or sets the object that has been chosen to define
    /// this client component
    /// </summary>
    public IDataServiceObject DataObject
    {
      set
      {
        Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New SmartMelvaNor DataObject Set");
        // The cast gives null for other object types while the binding still gets the value, so
        // later handlers expect a SmartMelvaNor here.
        _smartMelvaNor = value as SmartMelvaNor;
        SmartMelvaNorBindingSource.DataSource = value;
      }
      get
      {
        return _smartMelvaNor;
      }
    }

    /// <summary>
    /// Returns the Error provider used in this user control.
    /// </summary>
    public ErrorProvider ComponentErrorProvider
    {
      get
      {
        return SmartMelvaNorErrorProvider;
      }
    }

    /// <summary>
    /// Returns the BindingSrouce used in this UserControl.
    /// </summary>
    public BindingSource ComponentBindingSource
    {
      get
      {
        return SmartMelvaNorBindingSource;
      }
    }

    /// <summary>
    /// Returns the HelpProvider used in this UserControl.
    /// </summary>
    public HelpProvider ComponentHelpProvider
    {
      get
      {
        return SmartMelvaNorHelpProvider;
      }
    }

    /// <summary>
    /// Returns the ToolTip used in this UserControl.
    /// </summary>
    public ToolTip ComponentToolTip
    {
      get
      {
        return SmartMelvaNorToolTip;
      }
    }

    /// <summary>
    /// Returns the display behavior
    /// </summary>
    public ClientComponentFormBehavior Behavior
    {
      get
      {
        var returnBehavior = new ClientComponentFormBehavior();
        // Partition selection is enabled because IsValidPartAppServer checks the active partition.
        returnBehavior.PartitionEnabled = true;
        return returnBehavior;
      }
    }

    #endregion

    /************************************************************
     *                                                          *
     *						IClientComponentControlEvents       *
     *                                                          *
     ***********************************************************/

    #region IClientComponentControlEvents Members

    /// <summary>
    /// Defined by IClientComponentControlEvents.  Activated by the parent form or 
    /// container when an object has been saved.
    /// </summary>
    /// <param name="sender">Parent form or container</param>
    /// <param name="args">Save object event arguments.  Client component can change CancelEventArgs if needed</param>
    public void Saved(object sender, SaveObjectEventArgs args)
    {
    }

    /// <summary>
    /// Defined by IClientComponentControlEvents.  Activated by the parent form or container when an object is being
    /// saved.
    /// </summary>
    /// <param name="sender">Object sender</param>
    /// <param name="args">Save object event arguments to possibly cancel save operation</param>
    public void Saving(object sender, SaveObjectEventArgs args)
    {
      // A key cannot be saved without key data, so the save is cancelled and the error is shown on
      // the New button that creates it.
      if (string.IsNullOrEmpty(_smartMelvaNor.KeyData))
      {
        ComponentErrorProvider.SetError(buttonNew, Properties.Resources.NoKeyValueCreated);
        args.CancelArgs.Cancel = true;                       
      }      
    }   

    /// <summary>
    /// Defined by IClientComponentControlEvents to notify the client component 
    /// that a cancel operation has occurred
    /// </summary>
    /// <param name="sender">Object sender</param>
    /// <param name="args">Operation arguments</param>
    public void Canceled(object sender, EventArgs args)
    {
      if (_smartMelvaNor == null)
        return;

      // Work out if we need to do any clean-up
      bool objectNeedsToBeRemoved = false;
      // An empty original key means the key was created in this session (Load leaves _originalKey
      // empty for new objects), so cancelling deletes it instead of restoring it.
      if (String.IsNullOrEmpty(_originalKey))
      {
        // If the Key Value is null, this object needs to be removed.
        _smartMelvaNor.MarkForDeletion = true;
        objectNeedsToBeRemoved = true;

      }
      else
      {
        // The stored copy is compared, not the bound object, because the key tool writes KeyData
        // straight to the server and the bound object may still hold the old value.
        var currentSmartMelvaNor = DataUtilities.Downcast<SmartMelvaNor>(ClientServerConnection.Instance.FindObject(_smartMelvaNor.ObjectKey, false));
        if (String.Compare(currentSmartMelvaNor.KeyData, _originalKey) != 0)
        {
          // Restore the old values.
          _smartMelvaNor.KeyData = _originalKey;
          objectNeedsToBeRemoved = true;
        }
      }

      // If there is some work to do, just do it here...
      if (objectNeedsToBeRemoved)
      {
        // One persist covers both paths: it deletes the marked new object or writes the restored
        // KeyData back.
        ServerResult result = ClientServerConnection.Instance.PersistObject(_smartMelvaNor, null);
      }
    }   

    #endregion
    
    /// <summary>
    /// Return the license serial number
    /// </summary>
    private string GetLicenseSerialNumber()
    {
      string returnValue = string.Empty;
      var currentLicense = ClientComponentsManager.TheCurrentLicense as CurrentProductLicense;
      if (currentLicense != null)
      {
        // The licence object and its wrapper are disposed after the serial number is read; only
        // the string is kept.
        ILicense license = currentLicense.LicenseDataServiceObject;
        if (license != null)
        {
          returnValue = license.SerialNumber;
          ((IDataServiceObject)license).Dispose();
        }
        currentLicense.Dispose();
      }

      return returnValue;
    }

    /// <summary>
    /// Sets up the control, if the appserver selected is multi server authorized 
    /// and the partition selected is also the one where data will be saved
    /// </summary>
    private void SmartMelvaNorEditControl_Load(object sender, EventArgs e)
    {
      // In a multi-server setup the form only opens on the server responsible for the operator's
      // active partition and outside the global partitions; otherwise it is closed.
      if(!IsValidPartAppServer())
      {
        MessageBox.Show(Properties.Resources.SmartMelvaNorInvalidAppserver,
        Properties.Resources.SmartMelvaNor, MessageBoxButtons.OK, MessageBoxIcon.Error);
        ParentForm.Close();        
      }
      // Close does not stop this handler, so the null check guards the rest of the setup.
      if (ParentForm != null)
      {
        // The name box belongs to the parent form, so it is looked up by control name there.
        nameTextBox = ParentForm.Controls["nameTextBox"] as TextBox;
         if(_smartMelvaNor.State == ObjectState.New)
        {
          buttonEdit.Visible = false; 
          buttonNew.Enabled = false;
          // For a new key, New stays disabled until a name is entered, because the key tool and
          // duplicate check need the name.
          nameTextBox.TextChanged += nameTextBox_TextChanged;
        }
        else {
          buttonNew.Visible = false;
          // For an existing key, name and key are captured here so that Canceled can undo key
          // changes made through the tool.
          _originalName = _smartMelvaNor.Name;
          _originalKey = _smartMelvaNor.KeyData;
        }
      }
    }

    /// <summary>
    /// Enabled  or disables the buttonNew Button
    /// </summary>
    private void nameTextBox_TextChanged(object sender, EventArgs e)
    {
      buttonNew.Enabled = !string.IsNullOrEmpty(nameTextBox.Text);
    }

    /// <summary>
    /// Checks if a the entered name has alredy been used, if not then opens the key configuration form
    /// </summary>
    private void buttonEdit_Click(object sender, EventArgs e)
    {
      string whereClause = "Name = ?";
      object[] whereValues = { nameTextBox.Text };
      var smartMelvaNor = ClientServerConnection.Instance.FindObject(typeof(SmartMelvaNor), whereClause, whereValues) as SmartMelvaNor;
      // The matching record is only a duplicate when it is a different object; finding this key's
      // own record is expected.
      if (smartMelvaNor != null && smartMelvaNor.ObjectID != _smartMelvaNor.ObjectID)
      {
        MessageBox.Show(Properties.Resources.SmartMelvaNorDuplicated,
        Properties.Resources.SmartMelvaNor, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      frmKeyConfig frmKeyConfigForm = new frmKeyConfig();
      // The name is put in double quotes so that a name with spaces stays one argument, followed
      // by the serial number, e.g. "Door A" 9-00016.
      string commandLine = String.Format(CultureInfo.InvariantCulture, "{0}{1}{2} {3}", new object[] {'"', _originalName, '"', _serialNumber});
      frmKeyConfigForm._commandLine = commandLine;
      frmKeyConfigForm._isCcure9000 = true;      
      var result = frmKeyConfigForm.ShowDialog();
      if (result == DialogResult.OK)
      {
        // textBox1 acts as a change marker; setting it changes the bound form so the parent sees
        // edits even though KeyData was written by the tool.
        textBox1.Text = "1";
      }
    }

    /// <summary>
    /// Checks if a the entered name has alredy been used, if not then opens the key configuration form
    /// </summary>
    private void buttonNew_Click(object sender, EventArgs e)
    {
      string name = nameTextBox.Text;
       if (!string.IsNullOrEmpty(name))
       {
          string whereClause = "Name = ?";
          object[] whereValues = { name };
          var smartMelvaNor = ClientServerConnection.Instance.FindObject(typeof(SmartMelvaNor), whereClause, whereValues) as SmartMelvaNor;
          if (smartMelvaNor != null)
          {
            // A record with the same name but no KeyData is treated as a leftover from an
            // unfinished creation and is reused, not reported as a duplicate.
            if (string.Compare(smartMelvaNor.Name, _smartMelvaNor.Name) == 0 &&
                !string.IsNullOrEmpty(smartMelvaNor.KeyData))
            {
              MessageBox.Show(Properties.Resources.SmartMelvaNorDuplicated,
                              Properties.Resources.SmartMelvaNor, MessageBoxButtons.OK, MessageBoxIcon.Error);
              return;
            }
          }
          else
          {
            // A name not found on the server is persisted first so that the key tool can find the
            // record by name.
            _smartMelvaNor.Name = name;
            ServerResult persistResult = ClientServerConnection.Instance.PersistObject(_smartMelvaNor, null);
          }
          textBox1.Text = "1";

        frmKeyConfig frmKeyConfigForm = new frmKeyConfig();
        string commandLine = String.Format(CultureInfo.InvariantCulture, "{0}{1}{2} {3}", new object[] {'"', name, '"', _serialNumber});
        frmKeyConfigForm._commandLine = commandLine;
        frmKeyConfigForm._isCcure9000 = true;
        var result = frmKeyConfigForm.ShowDialog();
        // The key tool saves the key itself, so the object is re-read by name after the dialog
        // closes; a KeyData value only counts once it is stored, and the Edit button then replaces
        // New.
        var storedObject = ClientServerConnection.Instance.FindObject(typeof(SmartMelvaNor), whereClause, whereValues);
        if (storedObject == null)
          return;
        _smartMelvaNor = DataUtilities.Downcast<SmartMelvaNor>(storedObject);
        if (!string.IsNullOrEmpty(_smartMelvaNor.KeyData))
        {
          buttonNew.Visible = false;
          buttonEdit.Visible = true;
          _originalName = name;
        }
       }
    }

    /// <summary>
    /// This function returns trues if the appserver selected is multi server autthorized and the 
    /// part manager is in the correct paritition
    /// </summary>
    private bool IsValidPartAppServer()
    {
      // Outside a multi-server environment no server or partition limit applies.
      if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
      {
        int currentPartition = ClientComponentsManager.TheCurrentOperator.ActivePartition;
        var responsibleAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(currentPartition);
        if (responsibleAppServer.ObjectID != ApplicationServerClient.Instance.ApplicationServer.ObjectID)
          return false;

        if (CoreAppServerPartitions.GlobalPartitions.Contains(currentPartition))
          return false;
      }
      return true;

    }

     
    #region Component Designer generated code

    /// <summary>
    /// Required by the Control Designer
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In SmartMelvaNorEditControl Dispose");
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required by the Control Designer
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (SmartMelvaNorEditControl));
      SmartMelvaNorErrorProvider = new ErrorProvider(components);
      SmartMelvaNorHelpProvider = new HelpProvider();
      tabPageGeneral = new TabPage();
      groupBox1 = new GroupBox();
      buttonNew = new ControlLibrary.Button();
      buttonEdit = new ControlLibrary.Button();
      textBox1 = new ControlLibrary.TextBox();
      tabControlSmartMelvaNor = new TabControl();
      SmartMelvaNorToolTip = new ToolTip(components);
      SmartMelvaNorBindingSource = new BindingSource(components);
      ((ISupportInitialize) (SmartMelvaNorErrorProvider)).BeginInit();
      tabPageGeneral.SuspendLayout();
      groupBox1.SuspendLayout();
      tabControlSmartMelvaNor.SuspendLayout();
      ((ISupportInitialize) (SmartMelvaNorBindingSource)).BeginInit();
      SuspendLayout();
      // 
      // SmartMelvaNorErrorProvider
      // 
      SmartMelvaNorErrorProvider.ContainerControl = this;
      // 
      // tabPageGeneral
      // 
      tabPageGeneral.Controls.Add(groupBox1);
      resources.ApplyResources(tabPageGeneral, "tabPageGeneral");
      tabPageGeneral.Name = "tabPageGeneral";
      SmartMelvaNorHelpProvider.SetShowHelp(tabPageGeneral, ((bool) (resources.GetObject("tabPageGeneral.ShowHelp"))));
      tabPageGeneral.UseVisualStyleBackColor = true;
      // 
      // groupBox1
      // 
      groupBox1.Controls.Add(buttonNew);
      groupBox1.Controls.Add(buttonEdit);
      groupBox1.Controls.Add(textBox1);
      resources.ApplyResources(groupBox1, "groupBox1");
      groupBox1.Name = "groupBox1";
      SmartMelvaNorHelpProvider.SetShowHelp(groupBox1, ((bool) (resources.GetObject("groupBox1.ShowHelp"))));
      groupBox1.TabStop = false;
      // 
      // buttonNew
      // 
      resources.ApplyResources(buttonNew, "buttonNew");
      buttonNew.Name = "buttonNew";
      SmartMelvaNorHelpProvider.SetShowHelp(buttonNew, ((bool) (resources.GetObject("buttonNew.ShowHelp"))));
      SmartMelvaNorToolTip.SetToolTip(buttonNew, resources.GetString("buttonNew.ToolTip"));
      buttonNew.UseVisualStyleBackColor = true;
      buttonNew.Click += buttonNew_Click;
      // 
      // buttonEdit
      // 
      resources.ApplyResources(buttonEdit, "buttonEdit");
      buttonEdit.Name = "buttonEdit";
      SmartMelvaNorHelpProvider.SetShowHelp(buttonEdit, ((bool) (resources.GetObject("buttonEdit.ShowHelp"))));
      SmartMelvaNorToolTip.SetToolTip(buttonEdit, resources.GetString("buttonEdit.ToolTip"));
      buttonEdit.UseVisualStyleBackColor = true;
      buttonEdit.Click += buttonEdit_Click;
      // 
      // textBox1
      // 
      resources.ApplyResources(textBox1, "textBox1");
      textBox1.Name = "textBox1";
      textBox1.TabStop = false;
      // 
      // tabControlSmartMelvaNor
      // 
      tabControlSmartMelvaNor.Controls.Add(tabPageGeneral);
      resources.ApplyResources(tabControlSmartMelvaNor, "tabControlSmartMelvaNor");
      tabControlSmartMelvaNor.Name = "tabControlSmartMelvaNor";
      tabControlSmartMelvaNor.SelectedIndex = 0;
      SmartMelvaNorHelpProvider.SetShowHelp(tabControlSmartMelvaNor, ((bool) (resources.GetObject("tabControlSmartMelvaNor.ShowHelp"))));
      // 
      // SmartMelvaNorBindingSource
      // 
      SmartMelvaNorBindingSource.DataSource = (typeof (SmartMelvaNor));
      // 
      // SmartMelvaNorEditControl
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(tabControlSmartMelvaNor);
      Name = "SmartMelvaNorEditControl";
      SmartMelvaNorHelpProvider.SetShowHelp(this, ((bool) (resources.GetObject("$this.ShowHelp"))));
      ((ISupportInitialize) (SmartMelvaNorErrorProvider)).EndInit();
      tabPageGeneral.ResumeLayout(false);
      groupBox1.ResumeLayout(false);
      groupBox1.PerformLayout();
      tabControlSmartMelvaNor.ResumeLayout(false);
      ((ISupportInitialize) (SmartMelvaNorBindingSource)).EndInit();
      ResumeLayout(false);
    }

    #endregion
  }
}
