namespace LanneDex.CrossFire.Client.Actions
{
  using System;
  using System.Windows.Forms;
  using LanneDex.CrossFire.Common.Interfaces;
  using LanneDex.CrossFire.Common.Actions;

  /// <summary>
  /// Description of the SendEmail action.
  /// </summary>
  public class SendEmail : IActionConfiguration, IDisposable
  {
    private SendEmailControl _sendEmailControl;
    private LanneDex.CrossFire.Common.Actions.SendEmail _action = new LanneDex.CrossFire.Common.Actions.SendEmail();

    ///<summary>
    /// Actions constructor.
    ///</summary>
    public SendEmail()
    {
      _action.ConfigurationType = typeof(SendEmail).FullName;
      this.ActionObject = _action;
    }

    /// <summary>
    /// Gets or sets the Action executor object.
    /// </summary>
    public IActionExecutor ActionObject
    {
      get { return _action; }
      // Non-matching types leave _action null.
      set { _action = value as LanneDex.CrossFire.Common.Actions.SendEmail; }
    }

    /// <summary>
    /// Gets the details for the control.
    /// </summary>
    public string Details
    {
      get
      {
        // An e-mail address takes precedence; the group name is shown only when the address is
        // null or empty, and may itself be null.
        if (string.IsNullOrEmpty(_action.EmailAddress))
        {
          return _action.GroupName;
        }
        else
        {
          return _action.EmailAddress;
        }
      }
    }

    /// <summary>
    /// Gets the action editor.
    /// </summary>
    public Control Editor
    {
      get
      {
        if (_sendEmailControl == null)
        {
          _sendEmailControl = new SendEmailControl(_action);
        }

        return _sendEmailControl;
      }
    }

    /// <summary>
    /// Saving
    /// </summary>
    /// <returns>boolean</returns>
    public bool Saving()
    {
      // Validation is delegated to the control only once it has been created; an editor never
      // opened has nothing to check, so saving proceeds.
      if (_sendEmailControl != null)
      {
        return _sendEmailControl.Saving();
      }

      return true;
    }

    /// <summary>
    /// Executes the dispose.
    /// </summary>
    public void Dispose()
    {
      if (_sendEmailControl != null)
      {
        _sendEmailControl.Dispose();
      }
      _sendEmailControl = null;
      // No finalizer runs cleanup here, so suppressing finalization only skips a redundant pass.
      GC.SuppressFinalize(this);
    }
  }
}
