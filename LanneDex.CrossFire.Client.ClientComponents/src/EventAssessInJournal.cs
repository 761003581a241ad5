/*
 * Builds an assessment view listing journal log entries for one event. CreateDefaultParameters
 * seeds a history window of 4 hours and BuildParametersEditor lets the operator change it.
 * BuildViewers reads the window back through GetFindInJournalTS and builds a JournalLogBase query
 * limited to entries newer than that window and tied to the event's GUID. The query is wrapped in
 * a viewer control whose privilege callback checks the operator's right to run the find-in-journal
 * action for the event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Event;
using LanneDex.CrossFire.Client.ClientComponents.EventAssessViewer;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents
{
    /// <summary>
    /// Define class that creates event detail assess view to help operator assess incomming event.
    /// </summary>
    [ClassDescription(typeof(EventAssessBuilderTargetObject), "EventAssessInJournalDescription")]
    public class EventAssessInJournal : SimpleEventAssessBuilder
    {
        /// <summary>
        /// Parameter key for the history window, held as a whole number of hours.
        /// </summary>
        public const String PARAM_HISTORY_TIMESPAN = "HistoryTimespan";

        public EventAssessInJournal()
        { }

        #region IEventAssessBuilder overrides

        public override EventAssessParameters CreateDefaultParameters()
        {
            EventAssessParameters parameters = new EventAssessParameters();
            parameters[PARAM_HISTORY_TIMESPAN] = 4;
            return parameters;
        }

        public override IEventAssessParametersEditor BuildParametersEditor(EventAssessParameters parameters)
        {
            return new EventAssessInJournalParameters(parameters);
        }

        public override IEnumerable<Control> BuildViewers(IXFEvent eventObject, EventAssessParameters parameters)
        {
            List<Control> viewers = new List<Control>();

            if (eventObject != null)
            {
                Type eventType = typeof(JournalLogBase);
               
                List<CriteriaExpression> criteria = new List<CriteriaExpression>();

                // Example: with the default of 4 and a current UTC time of 12:00, pastDateTime is
                // 08:00, and only entries with ServerUTC after 08:00 match.
                TimeSpan thePast = GetFindInJournalTS(parameters);
                DateTime now = DateTime.UtcNow;

                DateTime pastDateTime = now - thePast;

                // look for any journal log entry after the date time from now to the past
                criteria.Add(new CriteriaExpression(CriteriaOperator.None, eventType, "ServerUTC", QueryOperator.GreaterThan, pastDateTime));
                
                criteria[criteria.Count - 1].Required = true;

                // and the event ID is the same as the one raising the required operational response
                criteria.Add(new CriteriaExpression(CriteriaOperator.And, eventType, "ObjectIdentity", QueryOperator.Equals, eventObject.GUID));

                QueryExpression searchExpression = new QueryExpression(eventType, criteria.ToArray());

                // Find events in Journal(s) with those criteria
                string journalParameterName = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.FindEventInJournalDisplayName;
                IQuery query = global::LanneDex.CrossFire.Common.Objects.Query.CreateQuery(journalParameterName, searchExpression);
                query.PromptForQuery = false;

                IClientComponent eventComponent = ClientComponentsManager.GetComponent(eventObject.GetType());

                // The callback ignores the component name and key it receives and always checks
                // the event's own component, the FindInJournalLogExecutor menu ID and the event's
                // key.
                viewers.Add(ClientUtilities.CreateViewerControl(delegate(string componentFullName, ObjectKey objectKey)
                                                                    {
                                                                        return ClientComponentsManager.TheCurrentOperator.CanDo(eventComponent.GetType().FullName, LanneDex.CrossFire.Client.ClientComponentsFramework.FindInJournalLogExecutor.MenuID, eventObject.ObjectKey);
                                                                    }, query));

            }
            // A null event yields an empty list, not a message control.
            return viewers;
        }
        #endregion

        /// <summary>
        /// Turns the stored hour count into a TimeSpan. It falls back to 4 hours when the
        /// parameters are null, lack the key, or hold a value that is not a boxed int, because any
        /// exception is swallowed.
        /// </summary>
        private TimeSpan GetFindInJournalTS(EventAssessParameters parameters)
        {
            TimeSpan t = new TimeSpan(4, 0, 0);
            try
            {
                t = new TimeSpan((int)parameters[PARAM_HISTORY_TIMESPAN], 0, 0);
            }
            catch
            {
            }
            return t;
        }
    }
}
