/*
 * Runs an acknowledge action and then a clear action against one target, handing each the same
 * TargetId, TargetType and OperatorKey before calling its Execute. The constructor stores Property
 * and Value as other property-setting actions do, but Execute uses Value only in its guard, so the
 * inner actions do all the writing.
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
    public class AckAndClearEvent : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        public AckAndClearEvent()
        {
            Property = "Acknowledged";
            // Enum.Parse of the member's own name gives the member back, and Convert.ToInt32 turns
            // it into its numeric code, so Value holds that number as an invariant-culture string.
            Value = Convert.ToInt32(Enum.Parse(typeof(AcknowledgedStatus), AcknowledgedStatus.Cleared.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        public override void Execute()
        {
            // A TargetId of -1 or an empty TargetType means no target is set, and then neither
            // inner action runs; a null TargetType would throw on Length.
            if (TargetId == -1 || TargetType.Length == 0 || Value == null)
                return;

            // The ack runs first, so a RequireClear event is Acknowledged and persisted
            // before the clear overwrites it with Cleared.
            AckEvent ackEvent = new AckEvent();
            ackEvent.TargetId = TargetId;
            ackEvent.TargetType = TargetType;
            ackEvent.OperatorKey = OperatorKey;
            ackEvent.Execute();

            ClearEvent clearEvent = new ClearEvent();
            clearEvent.TargetId = TargetId;
            clearEvent.TargetType = TargetType;
            clearEvent.OperatorKey = OperatorKey;
            clearEvent.Execute();
        }

        /// <summary>
        /// May be null; the inner acknowledge action then records acknowledger 0.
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
