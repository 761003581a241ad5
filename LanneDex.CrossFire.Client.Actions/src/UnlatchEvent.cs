/*
 * Configures an action that unlatches an XFEvent, reusing the target picker and save check from
 * SetPropertyActionBase.
 */
using System;

using LanneDex.CrossFire.Common.Interfaces;
namespace LanneDex.CrossFire.Client.Actions
{
    [System.Serializable]
    public class UnlatchEvent : SetPropertyActionBase, LanneDex.CrossFire.Common.Interfaces.IActionConfiguration
    {
        public UnlatchEvent()
        {
            //while configuring the action runtime locally
            LanneDex.CrossFire.Common.Actions.UnlatchEvent action = new LanneDex.CrossFire.Common.Actions.UnlatchEvent();

            // Stores assembly-qualified names, unlike the FullName strings used by
            // DeactivateEvent.
            action.TargetType = typeof(LanneDex.CrossFire.Common.Objects.XFEvent).AssemblyQualifiedName;
            action.ConfigurationType = typeof(UnlatchEvent).AssemblyQualifiedName;
            ActionObject = action;
        }
    }
}
