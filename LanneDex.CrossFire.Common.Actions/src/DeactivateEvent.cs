/*
 * Turns a target event inactive. Execute loads the event, unlatches it, resets its activation time
 * to PlatformValues.MinDate, writes the Inactive code into ActiveStatus and persists it.
 * Acknowledgement status, operator ids and context are left as they were, and a missing target or
 * an object that is not an IXFEvent is skipped.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System;
using System.Globalization;

namespace LanneDex.CrossFire.Common.Actions
{
    [Serializable]
    public class DeactivateEvent : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        public DeactivateEvent()
        {
            Property = "ActiveStatus";
            Value = Convert.ToInt32(Enum.Parse(typeof(EventStateCode), EventStateCode.Inactive.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.CrossFire.Client.Actions.DeactivateEvent";
        }

        public override void Execute()
        {
            if (TargetId == -1 || TargetType.Length == 0 || Value == null)
                return;

            var evt = ClientServerConnection.Instance.FindObject(TypeManager.Instance[TargetType], new object[] { TargetId }, false) as IXFEvent;
            if (evt != null)
            {
                evt.LatchEvent = false;
                // Sets the same minimum-date marker that the activate and pulse actions treat as
                // no activation time.
                evt.ActivationDateTime = PlatformValues.MinDate;
                evt.Property[Property] = Value;

                ClientServerConnection.Instance.PersistObject(evt);
            }
        }
    }
}
