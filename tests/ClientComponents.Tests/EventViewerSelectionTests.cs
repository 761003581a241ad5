using LanneDex.CrossFire.Client.ClientComponents.EventViewer;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace ClientComponents.Tests
{
    /// <summary>
    /// The event viewer pane lists the events that its viewer's Include settings select (066
    /// EventViewerViewer, over the events' own XFEventInfo.IsAckNeeded / IsClearNeeded).
    /// </summary>
    public class EventViewerSelectionTests
    {
        [Fact]
        public void EachIncludeSettingListsItsOwnKindOfEvent()
        {
            // a new viewer includes every kind: waiting for an acknowledgement, for a clear, or for nothing
            EventViewer viewer = new EventViewer();
            Assert.True(EventViewerViewer.IsIncluded(viewer, true, false));
            Assert.True(EventViewerViewer.IsIncluded(viewer, false, true));
            Assert.True(EventViewerViewer.IsIncluded(viewer, false, false));

            viewer.IncludePendingAck = false;
            Assert.False(EventViewerViewer.IsIncluded(viewer, true, false));
            Assert.True(EventViewerViewer.IsIncluded(viewer, false, true));
            Assert.True(EventViewerViewer.IsIncluded(viewer, false, false));

            viewer.IncludePendingAck = true;
            viewer.IncludePendingClear = false;
            Assert.True(EventViewerViewer.IsIncluded(viewer, true, false));
            Assert.False(EventViewerViewer.IsIncluded(viewer, false, true));

            viewer.IncludePendingClear = true;
            viewer.IncludeRequireNoAction = false;
            Assert.False(EventViewerViewer.IsIncluded(viewer, false, false));
            Assert.True(EventViewerViewer.IsIncluded(viewer, true, false));
            Assert.True(EventViewerViewer.IsIncluded(viewer, false, true));
        }
    }
}
