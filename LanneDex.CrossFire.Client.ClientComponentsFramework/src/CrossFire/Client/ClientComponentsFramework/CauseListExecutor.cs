namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Globalization;
  using System.ServiceModel;
  using System.Windows.Forms;
  using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
  using LanneDex.CrossFire.Client.ClientResources;
  using LanneDex.CrossFire.Client.Core;
  using LanneDex.CrossFire.Common.ClientInterfaceLayer;
  using LanneDex.CrossFire.Common.Core;
  using LanneDex.CrossFire.Common.DataServiceLayer;
  using LanneDex.CrossFire.Common.Objects;
  using LanneDex.CrossFire.Common.Shared;

  using TORLEVO.Enterprise.Common.Services;

  /// <summary>
  /// This class represents functionality responding to issuing Cause List command
  /// </summary>
  public class CauseListExecutor : ICauseListExecutor, IExecutor
  {
    #region Constructor

    /// <summary>
    /// Constructor of CauseListExecutor initializes all internal structures 
    /// using given parameters
    /// </summary>
    /// <param name="displayName">The name of the Cause List</param>
    /// <param name="displayIcon">The icon to display aside the name of the Cause List</param>
    /// <param name="separator">If true than executor display a separator in its GUI</param>
    /// <param name="propertyName">The name of the property to displayed in the Cause List</param>   
    /// <param name="manualActions">An array of ManualActions</param>
    /// <param name="_statePropertyNames">The property names for state fields that'll be shown with data about the last cause state.</param>
    /// <exception cref="ArgumentException">
    /// If the passed displayName has zero length.
    /// </exception>
    /// <exception cref="ArgumentException">
    /// If the passed propertyName has zero length.
    /// </exception>
    public CauseListExecutor(string displayName, Icon displayIcon, bool separator, string propertyName, ManualActionExecutor[] manualActions, string[] _statePropertyNames)
    {
      // A null displayName throws NullReferenceException here rather than ArgumentException; only
      // an empty string is rejected with the documented exception.
      if (displayName.Length == 0)
      {
        throw new ArgumentException("displayName");
      }
      if (propertyName.Length == 0)
      {
        throw new ArgumentException("propertyName");
      }
      this._displayIcon = displayIcon;
      this._statePropertyNames = _statePropertyNames;
      _displayName = displayName;
      _separator = separator;
      _propertyName = propertyName;
      _manualActions = manualActions;
    }

    /// <summary>
    /// Constructor of CauseListExecutor initializes all internal structures 
    /// using given parameters
    /// </summary>
    /// <param name="displayName">The name of the Cause List</param>
    /// <param name="displayIcon">The icon to display aside the name of the Cause List</param>
    /// <param name="separator">If true than executor display a separator in its GUI</param>    
    /// <exception cref="ArgumentException">
    /// If the passed displayName has zero length.
    /// </exception>  
    public CauseListExecutor(string displayName, Icon displayIcon, bool separator)
    {
      // This overload leaves the property name and manual actions null, so CauseDescriptors
      // returns an empty array and Execute throws InvalidOperationException.
      if (displayName.Length == 0)
      {
        throw new ArgumentException("displayName");
      }
      this._displayIcon = displayIcon;
      _displayName = displayName;
      _separator = separator;
    }
    #endregion

    #region IExecutor Implementation
    /// <summary>
    /// Gets the list of the cause lists described by <see cref="CauseListDescriptor">CauseListDescriptors</see>
    /// </summary>
    public virtual IEnumerable<CauseListDescriptor> CauseDescriptors
    {
      get
      {
        // Requires ClientComponent to be set first; with no component this throws
        // NullReferenceException.
        Type type = _component.ObjectClass;

        // Yields at most one descriptor; with no data object keys the descriptor gets a null key,
        // which makes it unavailable.
        return this._propertyName != null ? new CauseListDescriptor[] { new CauseListDescriptor(CoreUtilities.GetTranslatedStringFromResourceId(type, this._propertyName), this._propertyName, _component.DataObjectKeys.Count > 0 ? _component.DataObjectKeys[0] as ObjectKey : null, this._manualActions, true) } : new CauseListDescriptor[0];
      }
    }

    /// <summary>
    /// Gets the name used to display the Cause List
    /// </summary>
    public string DisplayName
    {
      get { return _displayName; }
    }

    /// <summary>
    /// Gets the icon used to display the Cause List
    /// </summary>
    public Icon DisplayIcon
    {
      get { return _displayIcon; }
    }

    /// <summary>
    /// Indicates if the command can be visible in a context menu
    /// </summary>
    public virtual bool ShowOnContextMenu
    {
      get
      {
        // Shown only for exactly one selected object that is not a Group; the null check must stay
        // first because Count is read next.
        bool showOnContextMenu = _component.DataObjectKeys != null && _component.DataObjectKeys.Count == 1
          && !(_component.DataObjectKeys[0] as ObjectKey).ClassType.Equals(typeof(Group));
        if (showOnContextMenu)
        {
          // With the count fixed at one, this loop checks just that single key; objects in any
          // other enabled state hide the command.
          foreach (ObjectKey key in _component.DataObjectKeys)
          {
            if (key.EnabledState != ObjectEnabledState.Enabled && key.EnabledState != ObjectEnabledState.EnabledWithRestrictedOperatorVisibility)
            {
              showOnContextMenu = false;
              break;
            }
          }
        }
        return showOnContextMenu;
      }
    }

    /// <summary>
    /// Gets the Separator value
    /// </summary>
    public bool Separator
    {
      get { return _separator; }
    }

    /// <summary>
    /// Gets and sets the ClientComponentsFramework.IClientComponent value
    /// </summary>
    public IClientComponent ClientComponent
    {
      get { return _component; }
      set { _component = value; }
    }
    #endregion
    #region Execution Related Methods
    /// <summary>
    /// Checks if the command can be executed by the logged operator
    /// </summary>
    /// <returns>True if the operator can use the command</returns>
    protected virtual bool CanExecute()
    {
      return ClientComponentsManager.TheCurrentOperator.CanExecute(this);
    }

    /// <summary>
    /// Executes the command
    /// </summary>
    /// <param name="sender">Required introduced interface but no used</param>              
    /// <param name="args">Not used</param>       
    public void Execute(object sender, EventArgs args)
    {
      Execute(args);
    }

    /// <summary>
    /// Executes the command
    /// </summary>
    /// <param name="args">Not used</param>       
    /// <returns>Always null.</returns>
    public virtual object Execute(EventArgs args)
    {
      // Without a property name and manual actions the command cannot run, so the caller gets an
      // exception rather than a silent no-op.
      if (this._manualActions != null && _propertyName.Length > 0)
      {
        // A denied operator gets no dialog and no message, just the null return.
        if (this.CanExecute())
        {
          using (Form causeListForm = new Form())
          {
            try
            {
              this.InitializeCauseListForm(causeListForm);
              CauseListControl causeListControl = new CauseListControl();
              // Uses the first data object key only; an empty key list throws here, before the
              // dialog is shown.
              causeListControl.Key = (ClientComponent.DataObjectKeys[0] as ObjectKey);
              causeListControl.ManualActionExecutors = this._manualActions;
              causeListControl.PropertyName = this._propertyName;
              causeListControl.StatePropertyNames = _statePropertyNames;
              causeListForm.Controls.Add(causeListControl);
              causeListForm.AutoSize = true;

              Form form = null;
              // The first open form becomes the owner so the dialog stays modal over the
              // application; with no open forms it has no owner.
              if (Application.OpenForms.Count > 0)
              {
                form = Application.OpenForms[0];
              }

              causeListForm.ShowDialog(form);
              causeListForm.Dispose();
            }
            catch (CommunicationException)
            {
              // Only WCF communication failures are caught and shown as a routing error; other
              // exceptions reach the caller.
              MessageBox.Show(RouterUtilities.RoutingErrorMessage, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }
        }
        return null;
      }
      else
      {
        throw new InvalidOperationException();
      }
    }

    /// <summary>
    /// Initializes the causeListForm
    /// </summary>
    /// <param name="causeListForm">The CauseListForm to be initialized</param>
    protected void InitializeCauseListForm(Form causeListForm)
    {
      // The form is initialised from a server lookup, so a connection failure here surfaces as the
      // CommunicationException caught in Execute.
      IDataServiceObject dataServiceObject = DataUtilities.Downcast<IDataServiceObject>(ClientServerConnection.Instance.FindObject(this._component.DataObjectKeys[0] as ObjectKey));

      // A missing object only writes a trace line; the dialog is still shown, untitled and
      // undecorated.
      if (dataServiceObject == null)
      {
        if (CauseListExecutor._trace.TraceError)
        {
          System.Diagnostics.Trace.WriteLine("Object not found");
        }
      }
      else
      {
        // Form Initialization
        causeListForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        causeListForm.ShowInTaskbar = false;

        // Set the form text
        causeListForm.Text = Properties.Resources.CauseList;
        if (_displayIcon != null)
        {
          causeListForm.Icon = _displayIcon;
        }
        if (dataServiceObject.Property.Contains("Name"))
        {
          string objectName = (string) dataServiceObject.Property["Name"];
          // The object's name is appended with the invariant culture; the operator part below uses
          // the current culture.
          causeListForm.Text += string.Format(CultureInfo.InvariantCulture, " - {0}", objectName);
        }
        causeListForm.Text += string.Format(CultureInfo.CurrentCulture, " ({0}: {1})", Properties.Resources.CurrentOperator, (ClientComponentsManager.TheCurrentOperator.DataServiceObject).Name);

        // Right To Left
        CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
        bool isRightToLeft = culture.TextInfo.IsRightToLeft;

        // Right-to-left is taken from the UI culture of the current thread, and mirroring needs
        // both RightToLeft and RightToLeftLayout set.
        if (culture.TextInfo.IsRightToLeft)
        {
          causeListForm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
          causeListForm.RightToLeftLayout = true;
        }
      }
    }
    #endregion

    #region Private fields
    private IClientComponent _component;
    private ManualActionExecutor[] _manualActions;

    private string _propertyName;
    private bool _separator;
    private Icon _displayIcon;
    private string _displayName;
    private string[] _statePropertyNames;
    /// <summary>
    /// Tracing is controlled through the switch name "CauseList executor" in the application's
    /// configuration.
    /// </summary>
    private static System.Diagnostics.TraceSwitch _trace = new System.Diagnostics.TraceSwitch("CauseList executor", "CauseList executor Trace switch");
    #endregion
  }
}
