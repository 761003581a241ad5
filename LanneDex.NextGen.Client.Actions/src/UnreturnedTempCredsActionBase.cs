using System;
using System.Windows.Forms;
using LanneDex.NextGen.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.NextGen.Client.Actions
{
  /// <summary>
  /// The new() constraint is what allows the constructor to create T without arguments.
  /// </summary>
  class UnreturnedTempCredsActionBase<T> where T: UnretTempCardBase, new()
  {
    private T _action;
    private Control _control;

    public UnreturnedTempCredsActionBase()
    {
      ActionObject = Activator.CreateInstance<T>();
    }

    /// <summary>
    /// Form control for editing the action - a control for the number of unreturned days
    /// </summary>
    public Control Editor
    {
      get
      {
        if (_control == null)
        {
          // The editor is bound to the command held at first access, so a later ActionObject
          // assignment does not rebind an editor already created.
          _control = new VisitorManagementUnreturnedDaysControl(_action);
        }
        return _control;
      }
    }

    /// <summary>
    /// Text desciption for the list of actions - the configured number of unreturned days
    /// </summary>
    public string Details
    {
      get
      {
        if (_action == null)
        {
          return string.Empty;
        }
        // The summary is just the number, so a value of 7 is shown as "7".
        return _action.UnreturnedDays.ToString(); // The configured days
      }
    }

    #region IActionConfiguration Members
    /// <summary>
    /// Validate any controls here
    /// </summary>
    public bool Saving()
    {
      // No range check is made on the unreturned days here, so saving always succeeds.
      return true;
    }
    #endregion

    /// <summary>
    /// Reference to the underlying action details.
    /// </summary>
    public IActionExecutor ActionObject
    {
      get
      {
        return _action;
      }
      set
      {
        // A value that is not a T leaves the field null, and Details then returns an empty string.
        _action = value as T;
      }
    }
  }
}
