using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace Objects.Tests
{
    /// <summary>
    /// An event viewer keeps its options as XML in Filter; a viewer saved before the include options
    /// existed has no elements for them and still shows every kind of event.
    /// </summary>
    public class EventViewerSettingsTests
    {
        [Fact]
        public void AViewerSavedBeforeTheIncludeOptionsStillShowsPendingEvents()
        {
            var viewer = new EventViewer();
            viewer.Filter = "<EventViewer.ConfigInfo xmlns=\"LanneDex.CrossFire.Common.Objects\">"
                + "<AllowAckAndClear>true</AllowAckAndClear><AllowAckAndClearAll>false</AllowAckAndClearAll>"
                + "<AllowClearAll>false</AllowClearAll><AllowQuickActionOnAll>false</AllowQuickActionOnAll>"
                + "</EventViewer.ConfigInfo>";

            Assert.True(viewer.AllowAckAndClear);
            Assert.True(viewer.IncludePendingAck);
            Assert.True(viewer.IncludePendingClear);
            Assert.True(viewer.IncludeRequireNoAction);
        }
    }
}
