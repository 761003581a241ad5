using System;
using System.Drawing;
using System.Diagnostics;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.ManualAction
{
  /// <summary>
  /// Runtime Details Executor.
  /// </summary>
  public class ManualActionDetailsExecutor : IExecutor
  {
    private static TraceSwitch _trace =
      new TraceSwitch("Manual Action Details", "Manual Action details trace switch");

    private IClientComponent _component = null;
    #region IExecutor Members

    /// <summary>
    /// Executors display name.
    /// </summary>
    public string DisplayName
    {
      get { return Properties.Resources.Details; }
    }

    /// <summary>
    /// The icon to be use in context menu.
    /// </summary>
    public Icon DisplayIcon
    {
      get { return null; }
    }

    /// <summary>
    /// Tells the context manu whether or not this executor can be shown.
    /// </summary>
    public bool ShowOnContextMenu
    {
      get 
      { 
        // Details open only for exactly one selected object that is not a group.
        return (_component.DataObjectKeys != null && _component.DataObjectKeys.Count == 1 &&
               ((_component.DataObjectKeys[0] as ObjectKey).ClassType != typeof(Group))); 
      }
    }

    /// <summary>
    /// Show a separtor line on the context manu?
    /// </summary>
    public bool Separator
    {
      get {  return true;  }
    }

    /// <summary>
    /// Reference to the client component.
    /// </summary>
    public IClientComponent ClientComponent
    {
      get
      {
        return _component;

      }
      set
      {
        _component = value;
      }
    }

    /// <summary>
    /// Executore the details.
    /// </summary>
    public void Execute(object sender, EventArgs args)
    {
      Execute(args);
    }

    /// <summary>
    /// Run the details exec.
    /// </summary>
    public object Execute(EventArgs args)
    {
      try
      {
        // Only the first selected key is shown; argument errors from the details dialog are traced
        // and swallowed.
        ManualActionDetails details = new ManualActionDetails(_component.DataObjectKeys[0] as ObjectKey);
        details.ShowDialog();
      }
      catch (ArgumentNullException)
      {
        if (_trace.TraceError)
        {
          Trace.WriteLine("The object key for the manual action details is null");
        }
      }
      catch (ArgumentException)
      {
        if (_trace.TraceError)
        {
          Trace.WriteLine("The object key for the manual action details is null");
        }

      }

      return null;
    }

    #endregion


  }
}
