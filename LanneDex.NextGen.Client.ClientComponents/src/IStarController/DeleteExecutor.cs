/*
 * Chooses the delete confirmation text: each selected key's first value is used as a controller ID
 * to look up XFEvent records, and if any controller has events, a specific controllers warning is
 * returned instead of the base message; any exception falls back to the base message.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
  public class DeleteExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor
  {
    protected override string GetDeleteWarningMessage(int count)
    {
      try
      {
        bool isEvent = false;
        foreach (ObjectKey key in this.ClientComponent.DataObjectKeys)
        {
          // The first key value must box an int, or this cast throws and the catch below returns
          // the base message.
          var controllerId = (int)key.Values[0];
          string filterCmd = "ControllerID = ?";
          object[] paramList = new object[] { controllerId };
          DataServiceCollection xEvents = ClientServerConnection.Instance.FindCollection(typeof(XFEvent), filterCmd, paramList) as DataServiceCollection;
          if (xEvents != null && xEvents.Count > 0)
          {
            isEvent = true;
            // One controller with events is enough, so later keys are not queried.
            break;
          }
        }
        if (isEvent)
        {
          return Properties.Resources.DeleteControllersWarning;
        }
        else
        {
          return base.GetDeleteWarningMessage(count);
        }
      }
      catch
      {
        return base.GetDeleteWarningMessage(count);
      }
    }
  }
}
