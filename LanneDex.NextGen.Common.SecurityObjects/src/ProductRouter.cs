using System.Collections.Generic;
using System;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Extensions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
  public class ProductRouter : ICustomRouter
  {
    #region Private Fields

    private delegate void RouterProcessorForType(INotifier sender, EventArgs e, List<int> returnList);

    private Dictionary<string, RouterProcessorForType> _routerProcessors;
    private List<Type> _typesSupported;

    #endregion

    #region Public Contructors

    public ProductRouter()
    {
      _routerProcessors = new Dictionary<string, RouterProcessorForType>();

      BroadcastTypes = new List<string>();

      BroadcastTypes.Add("LanneDex.NextGen.Common.SecurityObjects.CCureSystemVariables");
    }

    public List<Type> TypesSupported
    {
      get
      {
        if (_typesSupported == null)
        {
          this._typesSupported = 
            (_routerProcessors.Keys).Cast<string>()
            .Select(key => TypeManager.Instance[key]).ToList();
        }

        return _typesSupported;
      }

      set
      {
        _typesSupported = value;
      }
    }

    public List<System.Type> EventArgsNoRedirect { get; set; }

    public List<string> NoRedirectTypes { get; set; }

    public List<string> BroadcastTypes { get; set; }
    #endregion

    /// <summary>
    /// Fills the list of partitions which need to process the event received at the server.
    /// </summary>
    /// <param name="notifier">Notifier for the event.</param>
    /// <param name="e">Event arguement which needs to be processed.</param>
    /// <param name="returnList">List of partition id's to fill.</param>
    public void DestinationPartitions(INotifier notifier, EventArgs e, List<int> returnList)
    {
      string eventArgsType = notifier.NotificationKey as string;

      if (string.IsNullOrEmpty(eventArgsType))
        return;

      if (notifier.ExtractPartitionId() == 1)  // Objects in the Default Partition always need to be in all App Servers
      {
        returnList.Add(1);
        return;
      }

      //Call the subroutine based on the type of the sender object.
      if (_routerProcessors.ContainsKey(eventArgsType))
      {
        _routerProcessors[eventArgsType].Invoke(notifier, e, returnList);
      }
    }
  }

}
