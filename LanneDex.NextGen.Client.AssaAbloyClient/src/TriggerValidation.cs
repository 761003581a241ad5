using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    /// <summary>
    /// The trigger check of the AssaAbloy editors (door service router, reader, door). These objects
    /// are run by the server's AssaAbloy driver, so a trigger may not activate an event that runs in a
    /// controller (a panel event, ControllerID above 0).
    /// </summary>
    internal static class TriggerValidation
    {
        /// <summary>
        /// Returns false at the first trigger of the object that activates a panel event, with the
        /// error shown on its row; earlier activating rows have their errors cleared.
        /// </summary>
        internal static bool ValidateTriggers(IDataServiceObject dataObject, ActionControl triggers)
        {
            foreach (IDataServiceObject item in dataObject.Container)
            {
                IActionItem actionItem = item as IActionItem;
                ActivateEvent activateEvent = actionItem?.ActionObject as ActivateEvent;
                if (activateEvent == null || item.MarkForDeletion || activateEvent.TargetType != "LanneDex.CrossFire.Common.Objects.XFEvent")
                {
                    continue;
                }

                triggers.SetErrorInGrid(actionItem, string.Empty);
                IXFEvent target = ClientServerConnection.Instance.FindObject(
                    new ObjectKey(activateEvent.TargetType, new object[] { activateEvent.TargetId }), false) as IXFEvent;
                if (target != null && target.ControllerID > 0)
                {
                    triggers.SetErrorInGrid(actionItem, Properties.Resources.PanelEventTrigger);
                    return false;
                }
            }

            return true;
        }
    }
}
