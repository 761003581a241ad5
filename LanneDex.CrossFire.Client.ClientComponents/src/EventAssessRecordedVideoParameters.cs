using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents
{
    /// <summary>
    /// The recorded video assessment's parameter: which of the event's recordings is shown (from 0).
    /// </summary>
    public class EventAssessRecordedVideoParameters : EventAssessNumberParameterEditor
    {
        public EventAssessRecordedVideoParameters(EventAssessParameters parameters)
            : base(parameters, EventAssessRecordedVideoTarget.PARAM_RECORDING_INDEX, EventAssessRecordedVideoTarget.PARAM_RECORDING_INDEX, 0, int.MaxValue, 0)
        {
        }
    }
}
