using LanneDex.CrossFire.Common.Interfaces;
using System.Windows.Forms;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
  /// <summary>
  /// Client side representation of the check visitors out action. “Check visitors out” will determine any currently checked in visitors and check them out
  /// </summary>
  class CheckVisitorsOut : IActionConfiguration
  {
    private CheckVisitorsOutCommand _action;
    private Control _control;

    /// <summary>
    /// Constructor - this will create the underlying object for us to use.
    /// </summary>
    public CheckVisitorsOut()
    {
      // Assigned through the property so the same type check applies to the initial command as to
      // later assignments.
      ActionObject = new CheckVisitorsOutCommand();
    }

    /// <summary>
    /// Form control for editing the action
    /// It is not editable, and can simply return a blank control
    /// </summary>
    public Control Editor
    {
      get
      {
        // Created lazily once and reused, so every caller of Editor gets the same control
        // instance.
        if (_control == null)
        {
          // Create a blank control
          _control = new Control();
        }
        return _control;
      }
    }

    /// <summary>
    /// Text desciption for the list of actions
    /// No details can be added in this case, so we simply return an empty string.
    /// </summary>
    public string Details
    {
      get { return string.Empty; }
    }

    #region IActionConfiguration Members
    /// <summary>
    /// Nothing configurable, so just return, and validate nothing :-)
    /// </summary>
    public bool Saving()
    {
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
        return (_action);
      }
      set
      {
        // The "as" cast means assigning any other executor type leaves the field null rather than
        // throwing, so the getter then returns null.
        _action = value as CheckVisitorsOutCommand;
      }
    }
  }
}
