/*
 * Wraps a RunImportCommand so the client can edit, describe and save an import action through
 * IActionConfiguration. The command is created along with the wrapper and stamped with the
 * wrapper's type name. It is shared with an editor control that is built on first access and
 * reused until Dispose releases it. Details looks up the referenced import through the shared
 * server connection and adds the partition name on partitioned systems.
 */
namespace LanneDex.CrossFire.Client.Actions
{
  using System;
  using System.Windows.Forms;
  using LanneDex.CrossFire.Common.Actions;
  using LanneDex.CrossFire.Common.Interfaces;
  using LanneDex.CrossFire.Common.Objects;
  using LanneDex.CrossFire.Common.Misc;
  using LanneDex.CrossFire.Common.ClientInterfaceLayer;

  /// <summary>
  /// Description of the RunImportAction.
  /// </summary>
  public class RunImportAction : IActionConfiguration, IDisposable
  {
    private RunImportControl _control;
    private string _details;
    private RunImportCommand _action = new RunImportCommand();

    ///<summary>
    /// Actions constructor.
    ///</summary>
    public RunImportAction()
    {
      // The command carries the full name of this wrapper type in ConfigurationType.
      _action.ConfigurationType = typeof(RunImportAction).FullName;
      this.ActionObject = _action;
    }

    /// <summary>
    /// Gets the action editor.
    /// </summary>
    public Control Editor
    {
      get
      {
        if (_control == null)
        {
          // Built once and cached; the control is handed the current command object by reference.
          _control = new RunImportControl(_action);
        }
        return _control;
      }
    }

    /// <summary>
    /// Gets the details for the control.
    /// </summary>
    public string Details
    {
      get
      {
        // Reset on every read, so the text always follows the current ImportID rather than an
        // earlier call.
        _details = string.Empty;
        LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject idso = ClientServerConnection.Instance.FindObject(typeof(Import), _action.ImportID) as LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject;
        if (idso != null)
        {
          if (!LanneDex.CrossFire.Common.Misc.Utility.IsPartitionedSystem())
          {
            _details = idso.ToString();
          }
          else
          {
            // Expects the import object to expose PartitionID as a boxed int; a missing or non-int
            // value makes this cast throw.
            int partitionID = (int)idso.Property["PartitionID"];
            Partition p = ClientServerConnection.Instance.FindObject(typeof(Partition), partitionID, false) as Partition;
            if (p != null)
            {
              _details = string.Format(Properties.Resources.NameAndPartition, idso.ToString(), p.Name);
            }
            else
            {
              // If the partition cannot be found, the plain import name is shown without a
              // partition suffix.
              _details = idso.ToString();
            }
          }
        }
        else if (_action.ImportID != 0)
        {
          // An ImportID of 0 leaves Details empty; a nonzero ID whose lookup returned nothing is
          // shown with the NoPrivilege text.
          _details = Properties.Resources.NoPrivilege;
        }

        return _details;
      }
    }

    /// <summary>
    /// Gets or sets the Action executor object.
    /// </summary>
    public IActionExecutor ActionObject
    {
      get { return _action; }
      // Because of the as cast, any value that is not a RunImportCommand stores null.
      set { _action = value as RunImportCommand; }
    }

    /// <summary>
    /// Saving
    /// </summary>
    /// <returns>boolean</returns>
    public bool Saving()
    {
      // No checks run before saving, so this always reports success.
      return true;
    }

    /// <summary>
    /// Executes the dispose.
    /// </summary>
    public void Dispose()
    {
      if (_control != null)
      {
        _control.Dispose();
      }
      // Cleared so a later Editor read builds a fresh control instead of returning the disposed
      // one.
      _control = null;
      GC.SuppressFinalize(this);
    }
  }
}
