using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.Actions.Properties;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
  /// <summary>
  /// Client side representation of the check visitors out action. “Check visitors out” will determine any currently checked in visitors and check them out
  /// </summary>
  class CheckVisitorsOutInPartition : IActionConfiguration
  {
    private CheckVisitorsOutInPartitionCommand _action;
    private Control _control;

    /// <summary>
    /// Constructor - create the underlying object reference.
    /// </summary>
    public CheckVisitorsOutInPartition()
    {
      ActionObject = new CheckVisitorsOutInPartitionCommand();
    }

    /// <summary>
    /// Form control for editing the action - a partition control
    /// </summary>
    public Control Editor
    {
      get
      {
        if (_control == null)
        {
          // Create the usual partition control
          _control = new PartitionControl((ActionObject as IUsePartitionControl));
        }
        return _control;
      }
    }

    /// <summary>
    /// Text desciption for the list of actions - should describe the partition to be checked out in.
    /// Will just be the name of the partition for clarity
    /// </summary>
    public string Details
    {
      get
      {
        string details = string.Empty;

        IUsePartitionControl partitionCommand = ActionObject as IUsePartitionControl;
        // PartitionID is nullable, so both null and values of zero or below mean no partition is
        // chosen and Details stays empty.
        if (partitionCommand != null && partitionCommand.PartitionID != null && partitionCommand.PartitionID > 0)
        {
          ClientServerConnection connection = ClientServerConnection.Instance;
          
          // The lookup result is cast with "as", so a missing partition or one not implementing
          // IDataServiceObject also leaves Details empty.
          IDataServiceObject partition = connection.FindObject(typeof(Partition), (int)partitionCommand.PartitionID, false) as IDataServiceObject;
          if (partition != null)
          {
            details = partition.ToString();
          }
        }

        return details;
      }
    }

    #region IActionConfiguration Members
    /// <summary>
    /// Validate any controls here - ensure a partition has been selected
    /// </summary>
    public bool Saving()
    {
      IUsePartitionControl partitionCommand = ActionObject as IUsePartitionControl;
      // Matches the condition in Details: a null command, a null ID or an ID of zero or below
      // counts as unselected.
      if (partitionCommand == null
        || partitionCommand.PartitionID == null
        || partitionCommand.PartitionID <= 0)
      {
        // Validation failure is reported by throwing with the resource message rather than by
        // returning false, so callers must catch it.
        throw new Exception(Resources.PartitionValueRequired);
      }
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
        // Any value that is not a CheckVisitorsOutInPartitionCommand sets the field to null, and
        // Editor and Saving then see no partition.
        _action = value as CheckVisitorsOutInPartitionCommand;
      }
    }
  }
}
