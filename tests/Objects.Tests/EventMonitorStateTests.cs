using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace Objects.Tests
{
    /// <summary>
    /// The event monitor draws an event from its MonitorState; an active event whose acknowledgement
    /// is still owed reads as the alert state that 066's EventClientComponent has an image for.
    /// </summary>
    public class EventMonitorStateTests
    {
        [Fact]
        public void ActiveEventAwaitingAckShowsTheAlertState()
        {
            // reactivated after clearing without RequireAckOnReactivation (076 ActivateEvent leaves it cleared)
            var xfEvent = new XFEvent();
            xfEvent.Enabled = true;
            xfEvent.RequireAck = true;
            xfEvent.ActiveStatus = EventStateCode.Active;
            xfEvent.Acknowledged = AcknowledgedStatus.ClearedUnacknowledged;
            Assert.Equal(EventMonitorState.ActiveAckUnknown, xfEvent.MonitorState);
        }
    }
}
