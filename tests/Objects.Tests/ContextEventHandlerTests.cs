using System;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace Objects.Tests
{
    /// <summary>
    /// A screen subscribes one handler, through ContextEventHandler, to several notifications and
    /// unsubscribes it from each when it closes; afterwards the handler no longer runs.
    /// </summary>
    public class ContextEventHandlerTests
    {
        private event EventHandler Changed;

        private event EventHandler Deleted;

        [Fact]
        public void AHandlerDetachedFromBothEventsItWasAttachedToNoLongerRuns()
        {
            int calls = 0;
            EventHandler handler = (sender, args) => calls++;
            Changed += ContextEventHandler.Attach(handler);
            Deleted += ContextEventHandler.Attach(handler);

            Changed -= ContextEventHandler.Detach(handler);
            Deleted -= ContextEventHandler.Detach(handler);
            Changed?.Invoke(this, EventArgs.Empty);
            Deleted?.Invoke(this, EventArgs.Empty);

            Assert.Equal(0, calls);
        }
    }
}
