using System;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Client.VideoNavigation;
using LanneDex.CrossFire.Common.VideoObjects;
using Xunit;

namespace VideoEdge4Navigation.Tests
{
    public class VideoPaneTests
    {
        // the video pane tells its pane container which type is active: the event carries the new type,
        // the pane already reports it to the handler, and setting the same type again raises it again,
        // which the container takes as its cue to refresh its buttons
        [Fact]
        public void ActiveType_IsReportedToThePaneContainer_AlsoWhenUnchanged()
        {
            // not disposed: disposing the tree unregisters its server callbacks, and there is no server here
            ICustomNavigationPane pane = new VideoPane();
            int raised = 0;
            pane.ActiveTypeChanged += (sender, e) =>
            {
                raised++;
                Assert.Same(pane, sender);
                Assert.Equal(typeof(VideoTour), e.NewActiveType);
                Assert.Equal(typeof(VideoTour), pane.ActiveType);
            };

            pane.ActiveType = typeof(VideoTour);
            pane.ActiveType = typeof(VideoTour);

            Assert.Equal(2, raised);
        }
    }
}
