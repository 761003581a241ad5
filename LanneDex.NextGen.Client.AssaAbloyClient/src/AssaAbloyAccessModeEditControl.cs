/*
 * Edit page for an AssaAbloyAccessMode. The host sets DataObject, which binds the object to the
 * binding source (the door and schedule selectors bind through it) and selects the combo position
 * of the stored access mode type; a Template object gets a message and its parent is disposed. On
 * save, Saving writes the combo choice and the chosen door's ID back to the object, then, for
 * non-template objects, flags an empty door or schedule and cancels. Each selector's pressed
 * handler limits its picker to non-template objects. The constructor fills the combo from
 * _accessModeTypes, which both DataObject and Saving use to turn a position into a mode and back.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Client.AssaAbloyClient.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
  public partial class AssaAbloyAccessModeEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
  {
    #region IClientComponentControlBuilder Members
    /// <summary>
    /// Used by the DataObject setter for verbose tracing.
    /// </summary>
    private static TraceSwitch _traceSwitch = new TraceSwitch("AssaAbloyServerComponent", "AssaAbloyAccessMode EditControl Trace Switch");

    private AssaAbloyAccessMode _assaAbloyAccessMode;

    public string HelpNameSpace
    {
      get { return Utility.GetHelpNameSpace("help\\AssaAbloyIntegration.chm");}
    }

    public string HelpKeyWord
    {
      get { return "/BookElements/ConfigAccessMode.htm"; }
    }

    public ErrorProvider ComponentErrorProvider
    {
      get { return AccessModeErrorProvider; }
    }

    public HelpProvider ComponentHelpProvider
    {
      get { return AccessModeHelpProvider; }
    }

    public BindingSource ComponentBindingSource
    {
      get { return AccessModeBindingSource; }
    }

    public ToolTip ComponentToolTip
    {
      get { return AccessModeToolTip; }
    }

    public ClientComponentFormBehavior Behavior
    {
      get
      {
        return new ClientComponentFormBehavior
        {
          PartitionEnabled = true
        };
      }
    }

    public IDataServiceObject DataObject
    {
      get { return _assaAbloyAccessMode; }
      set
      {
        Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New AssaAbloyAccessMode DataObject Set");

        // A value of another type leaves the field null, but the binding source still receives it.
        _assaAbloyAccessMode = (value as AssaAbloyAccessMode);
        AccessModeBindingSource.DataSource = value;
        // The position of the stored mode is selected; a mode the combo does not offer keeps
        // the default selection of 0.
        if (_assaAbloyAccessMode != null && Array.IndexOf(_accessModeTypes, _assaAbloyAccessMode.AccessModeType) >= 0)
        {
          // Example: a stored AutoUnlock is found at index 1, so the second combo entry is
          // selected.
          comboBoxAccessModeType.SelectedIndex = Array.IndexOf(_accessModeTypes, _assaAbloyAccessMode.AccessModeType);
        }

        if (_assaAbloyAccessMode != null && _assaAbloyAccessMode.Template) {
          MessageBox.Show(Resources.TemplateIsNotSupported, Resources.Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
          // Closes the hosting parent, so the template is never edited here.
          this.Parent.Dispose();
        }
      }
    }

    public void Saved(object sender, SaveObjectEventArgs args)
    {
    }

    public void Saving(object sender, SaveObjectEventArgs args)
    {
      try
      {
        if (sender == null)
          throw new ArgumentNullException("sender");
        if (args == null)
          throw new ArgumentNullException("args");

        // The selected position maps back through the same array, e.g. index 1 gives AutoUnlock.
        _assaAbloyAccessMode.AccessModeType = _accessModeTypes[comboBoxAccessModeType.SelectedIndex];

        // Only a key whose class type is AssaAbloyDoor is copied; its first key value, cast to
        // Int32, becomes the door ID.
        if ((selectionControlDoor.Value as ObjectKey)?.ClassType == typeof(AssaAbloyDoor))
        {
          _assaAbloyAccessMode.AssaAbloyDoorID = (Int32)((selectionControlDoor.Value as ObjectKey).Values)[0];
        }

        //don't validate the controls for Template objects.
        if (_assaAbloyAccessMode.Template)
          return;

        // Both checks run before returning, so an empty door and an empty schedule are flagged
        // together; either one cancels the save.
        if (string.IsNullOrWhiteSpace(selectionControlDoor.Text))
        {
          selectionControlDoor.FormErrorProvider?.SetError(selectionControlDoor, Resources.AssaAbloyDoorEmpty);
          args.CancelArgs.Cancel = true;
        }

        if (string.IsNullOrWhiteSpace(selectionControlSchedule.Text))
        {
          selectionControlSchedule.FormErrorProvider?.SetError(selectionControlSchedule, Resources.ScheduleEmpty);
          args.CancelArgs.Cancel = true;
        }
      }
      catch (Exception ex)
      {
        // Any exception, including the null-argument ones above, is shown to the user and not
        // rethrown.
        MessageBox.Show(ex.Message);
      }
    }

    public void Canceled(object sender, EventArgs args)
    {
    }

    #endregion
    #region Constructor, Destructor, Load Event Handler
    // The access mode that each combo position stands for, as the DSR driver reads it: 0 the
    // first person through mode, 1 the unlock mode.
    private static readonly AccessModeType[] _accessModeTypes = { AccessModeType.FirstPersonThrough, AccessModeType.AutoUnlock };

    /// <summary>
    /// Constructor of the AssaAbloyAccessMode edit control.
    /// </summary>
    public AssaAbloyAccessModeEditControl()
    {
      InitializeComponent();

      //Do not execute the code if the control is added in to Designer.
      if (DesignMode)
        return;

      // Items are added in array order, so a combo index equals the array index.
      comboBoxAccessModeType.Items.Clear();
      foreach (var accessModeType in _accessModeTypes)
        comboBoxAccessModeType.Items.Add(accessModeType);

      // Starts on FirstPersonThrough until DataObject selects the stored mode.
      comboBoxAccessModeType.SelectedIndex = 0;
      // Hooked here and unhooked in Dispose.
      Load += AssaAbloyAccessModeEditControl_Load;
    }

    private void AssaAbloyAccessModeEditControl_Load(object sender, System.EventArgs e)
    {
      // 'Enabled' check box in edit UI form page is hidden
      if (ParentForm != null)
        ParentForm.Controls["enabledCheckBox"].Visible = false;
    }

    /// <summary>
    /// Runs when the door picker is pressed; returning true lets the selection continue.
    /// </summary>
    private bool selectionControlDoor_SelectionPressedHandler()
    {
      ClearErrorProvider(selectionControlDoor);

      // Replaces the designer's literal "Template = 0" with a parameter, filled with false on the
      // next line.
      selectionControlDoor.WhereClause = "Template = ?";
      selectionControlDoor.SetCollectionArgs(new object[] { false });

      return true;
    }

    /// <summary>
    /// Same as the door handler, for the schedule picker.
    /// </summary>
    private bool selectionControlSchedule_SelectionPressedHandler()
    {
      ClearErrorProvider(selectionControlSchedule);

      selectionControlSchedule.WhereClause = "Template = ?";
      selectionControlSchedule.SetCollectionArgs(new object[] { false });

      return true;
    }
    
    /// <summary>
    /// The control must implement ICrossfireUserControl, or the cast throws InvalidCastException.
    /// </summary>
    private void ClearErrorProvider(Control control)
    {
      ((ICrossfireUserControl)control).FormErrorProvider?.Clear();
    }
    #endregion

    #region Overrides of UserControl

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          // The Load handler is removed only when components exist, before they are disposed.
          Load -= AssaAbloyAccessModeEditControl_Load;
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    #endregion
  }
}
