/*
 * Checks EventUtilities.EvaluateAckAllowed and EvaluateClearAllowedWithoutOperatorCheck, each
 * given an event and a count of its active causes. Every case starts from the event ActiveEvent
 * builds and changes one property. The result is asserted with zero causes or with a positive
 * count.
 */
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace ClientComponents.Tests
{
    /// <summary>
    /// EventUtilities' rules for the event monitor's Acknowledge and Clear commands, with the
    /// number of active causes already known (as the monitor passes it).
    /// </summary>
    public class EventRulesTests
    {
        // An active event that requires acknowledgment and clearing and has not been acknowledged.
        private static XFEvent ActiveEvent()
        {
            // The baseline: enabled and active, requiring both acknowledgment and clearing, not
            // yet acknowledged, and allowing neither command while causes are active.
            var xfEvent = new XFEvent();
            xfEvent.Enabled = true;
            xfEvent.RequireAck = true;
            xfEvent.RequireClear = true;
            xfEvent.AllowAckWhileActive = false;
            xfEvent.AllowClearWhileActive = false;
            xfEvent.ActiveStatus = EventStateCode.Active;
            xfEvent.Acknowledged = AcknowledgedStatus.RequiresAck;
            return xfEvent;
        }

        [Fact]
        public void AcknowledgeNeedsAnUnacknowledgedActiveEventAndNoActiveCauseUnlessAllowed()
        {
            XFEvent xfEvent = ActiveEvent();
            Assert.True(EventUtilities.EvaluateAckAllowed(xfEvent, 0));
            // Two active causes block the acknowledgment while AllowAckWhileActive is false.
            Assert.False(EventUtilities.EvaluateAckAllowed(xfEvent, 2));
            xfEvent.AllowAckWhileActive = true;
            Assert.True(EventUtilities.EvaluateAckAllowed(xfEvent, 2));

            xfEvent.Acknowledged = AcknowledgedStatus.Acknowledged;
            // With zero causes, an event that is already acknowledged still cannot be acknowledged
            // again.
            Assert.False(EventUtilities.EvaluateAckAllowed(xfEvent, 0));

            // A fresh event keeps the earlier changes from hiding what each of the next two
            // settings does alone.
            xfEvent = ActiveEvent();
            xfEvent.ActiveStatus = EventStateCode.None;
            Assert.False(EventUtilities.EvaluateAckAllowed(xfEvent, 0));

            xfEvent = ActiveEvent();
            xfEvent.RequireAck = false;
            Assert.False(EventUtilities.EvaluateAckAllowed(xfEvent, 0));
        }

        [Fact]
        public void ClearNeedsAnAcknowledgedActiveEventAndNoActiveCauseUnlessAllowed()
        {
            XFEvent xfEvent = ActiveEvent();
            // The baseline is unacknowledged, so clearing is refused even with zero causes.
            Assert.False(EventUtilities.EvaluateClearAllowedWithoutOperatorCheck(xfEvent, 0));

            xfEvent.Acknowledged = AcknowledgedStatus.Acknowledged;
            Assert.True(EventUtilities.EvaluateClearAllowedWithoutOperatorCheck(xfEvent, 0));
            // A single active cause is enough to block the clear.
            Assert.False(EventUtilities.EvaluateClearAllowedWithoutOperatorCheck(xfEvent, 1));
            xfEvent.AllowClearWhileActive = true;
            Assert.True(EventUtilities.EvaluateClearAllowedWithoutOperatorCheck(xfEvent, 1));

            xfEvent.RequireClear = false;
            // With RequireClear off, clearing is refused even when the event is acknowledged, has
            // no causes and allows clearing while active.
            Assert.False(EventUtilities.EvaluateClearAllowedWithoutOperatorCheck(xfEvent, 0));
        }
    }
}
