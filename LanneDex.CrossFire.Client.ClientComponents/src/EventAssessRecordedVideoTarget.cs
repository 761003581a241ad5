/*
 * Builds an assessment view showing one recorded video clip of an event. The clip is picked by a
 * stored recording index, which CreateDefaultParameters seeds as 0 and
 * EventAssessRecordedVideoParameters lets the operator edit. BuildViewers passes that index to
 * EventUtilities.FindRequestedRecordVideoForEvent and shows the single RecordVideo it returns.
 */
using System;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using System.Windows.Forms;
using System.Collections.Generic;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Client.ClientComponents.Query;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.ClientComponents.EventAssessViewer;
using LanneDex.CrossFire.Common.VideoObjects;


namespace LanneDex.CrossFire.Client.ClientComponents
{

    /// <summary>
    /// This Client Component builds up the viewer for an event assess target of type RecordVideo
    /// </summary>
    [ClassDescription(typeof(EventAssessBuilderTargetObject), "EventAssessRecordedVideoTargetDescription")]
    public class EventAssessRecordedVideoTarget : SimpleEventAssessBuilder
    {
        /// <summary>
        /// Parameter key for the index of the recording to show; BuildViewers casts its value
        /// directly to int.
        /// </summary>
        public const String PARAM_RECORDING_INDEX = "RecordingIndex";


        public EventAssessRecordedVideoTarget()
        { }

        #region SimpleEventAssessBuilder overrides

        public override EventAssessParameters CreateDefaultParameters()
        {
            EventAssessParameters parameters = new EventAssessParameters();
            parameters[PARAM_RECORDING_INDEX] = 0;
            return parameters;
        }

        public override IEventAssessParametersEditor BuildParametersEditor(EventAssessParameters parameters)
        {
            return new EventAssessRecordedVideoParameters(parameters);
        }

        /// <summary>
        /// Must override to prevent clicking in event assess returning all of the recordings for the event with no limit
        /// </summary>
        public override IEnumerable<Control> BuildViewers(IXFEvent eventObject, EventAssessParameters parameters)
        {

            if (eventObject != null)
            {
                // Find the requested record video in the container, and open the record video

                EventUtilities.RecordVideoInfo videoInfo = EventUtilities.FindRequestedRecordVideoForEvent(eventObject, (int)parameters[PARAM_RECORDING_INDEX]);

                // The helper's result carries both the record and the key whose ClassType is used
                // for the viewer below.
                RecordVideo recordVideo = videoInfo.recordVideoRecord;

                // An empty GUID on the returned record is taken to mean no clip was found, so a
                // message control is returned instead of a viewer.
                if (recordVideo.GUID == Guid.Empty)
                {
                    return new Control[] { ClientUtilities.CreateMessageControl(Properties.Resources.NoRecordedVideoClipsForThisCamera) };
                }
                else
                {
                    // The viewer is created from the record and the class type of the key returned
                    // with it.
                    return new Control [] { ClientUtilities.CreateViewerControl(recordVideo, videoInfo.key.ClassType)};
                }

            }
            else
            {
                return new Control [] { ClientUtilities.CreateMessageControl(LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.EventIsNotSpecified) };
            }

        }
        #endregion
    }
}
