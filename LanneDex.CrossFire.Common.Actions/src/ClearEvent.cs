/*
 * Marks a target event as cleared: Execute finds the event, records the clearing operator's id,
 * writes the Cleared code to its Acknowledged property and persists it. AckAndClearEvent runs it
 * right after AckEvent, with the same target and operator key.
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
    public class ClearEvent : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        public ClearEvent()
        {
            Property = "Acknowledged";
            Value = Convert.ToInt32(Enum.Parse(typeof(AcknowledgedStatus), AcknowledgedStatus.Cleared.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        public override void Execute()
        {
            // A null TargetType would throw here, since only its length is checked.
            if (TargetId == -1 || TargetType.Length == 0 || Value == null)
                return;

            // Does the same lookup as AckEvent; without an operator key the clearer id is recorded
            // as 0.
            var evt = ClientServerConnection.Instance.FindObject(TypeManager.Instance[TargetType], new object[] {TargetId}, true) as IXFEvent;
            if (evt != null)
            {
                // The operator key's first value must be an int, or the unboxing cast throws
                // before anything is persisted.
                if (OperatorKey != null)
                    evt.ClearerID = (int) OperatorKey.Values[0];
                else
                    evt.ClearerID = 0;

                // Writes the configured Cleared code whatever the current acknowledged status is.
                evt.Property[Property] = Value;

                // After AckAndClearEvent, this save replaces the Acknowledged status that AckEvent
                // persisted just before.
                ClientServerConnection.Instance.PersistObject(evt);
            }
        }

        /// <summary>
        /// Callers set this before Execute; null is allowed and records clearer id 0.
        /// </summary>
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
