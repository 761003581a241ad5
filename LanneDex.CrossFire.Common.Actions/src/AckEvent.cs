/*
 * Marks one event acknowledged. Execute loads the event named by TargetType and TargetId through
 * the shared client-server connection, records who acknowledged it, and writes an acknowledgement
 * code into the property named by Property. It then persists the event. When the lookup finds
 * nothing, or finds an object that is not an IXFEvent, it does nothing at all.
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
    public class AckEvent : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        public AckEvent()
        {
            Property = "Acknowledged";
            // The numeric code of AcknowledgedStatus.Acknowledged, kept as an invariant-culture
            // string.
            Value = Convert.ToInt32(Enum.Parse(typeof(AcknowledgedStatus), AcknowledgedStatus.Acknowledged.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        public override void Execute()
        {
            if (TargetId == -1 || TargetType.Length == 0 || Value == null)
                return;

            var evt = ClientServerConnection.Instance.FindObject(TypeManager.Instance[TargetType], new object[] {TargetId}, true) as IXFEvent;
            if (evt != null)
            {
                // The first key value is unboxed as the operator's integer id, so it must hold a
                // boxed int or the cast throws; a null key records acknowledger 0.
                if (OperatorKey != null)
                    evt.AcknowledgerID = (int) OperatorKey.Values[0];
                else
                    evt.AcknowledgerID = 0;

                // Events that require clearing become Acknowledged (still to be cleared, as the
                // clear check accepts) instead of the configured value.
                if (evt.RequireClear)
                {
                    evt.Property[Property] = Convert.ToInt32(Enum.Parse(typeof(AcknowledgedStatus), AcknowledgedStatus.Acknowledged.ToString()), CultureInfo.InvariantCulture);
                }
                else
                {
                    // Events without RequireClear take the configured Value, which is Acknowledged
                    // unless a caller has changed it.
                    evt.Property[Property] = Value;
                }

                ClientServerConnection.Instance.PersistObject(evt);
            }
        }

        private ObjectKey _operatorKey;
        public ObjectKey OperatorKey
        {
            get
            {
                return _operatorKey;
            }
            set
            {
                _operatorKey = value;
            }
        }
    }
}
