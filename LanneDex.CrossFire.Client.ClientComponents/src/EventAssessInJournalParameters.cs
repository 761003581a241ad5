using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents
{
    /// <summary>
    /// The journal assessment's parameter: how many hours back the event's journal entries are
    /// shown.
    /// </summary>
    public class EventAssessInJournalParameters : EventAssessNumberParameterEditor
    {
        public EventAssessInJournalParameters(EventAssessParameters parameters)
            : base(parameters, EventAssessInJournal.PARAM_HISTORY_TIMESPAN, EventAssessInJournal.PARAM_HISTORY_TIMESPAN, 1, 24 * 366, 4)
        {
        }
    }
}
