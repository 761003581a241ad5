using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Client.ClientComponents.Query;
using LanneDex.CrossFire.Client.ClientComponents.EventAssessViewer;
using LanneDex.CrossFire.Common.VideoObjects;


namespace LanneDex.CrossFire.Client.ClientComponents
{
    /// <summary>
    /// This Client Component builds up the viewer for an event assess target of type TourView
    /// </summary>
    [ClassDescription(typeof(EventAssessBuilderTargetObject), "EventAssessLiveVideoTargetDescription")]
    public class EventAssessLiveVideoTarget : EventAssessBuilderTargetObject
    {
        /// <summary>
        /// Accepts only links whose target is assignable to TourView.
        /// </summary>
        public EventAssessLiveVideoTarget()
            : base(typeof(TourView))
        {
            
        }
    }
}
