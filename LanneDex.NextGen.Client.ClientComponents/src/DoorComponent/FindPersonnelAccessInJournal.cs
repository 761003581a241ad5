/*
 * For the door selected in the owning client component, builds a journal query for granted or
 * denied transactions on that door within the last 30 days and opens it in a popup viewer. The
 * true and false criteria bracket the two Or terms, so they act as one group ANDed with the door
 * and date terms. ClientComponent must be set before Execute runs, because Execute reads its first
 * data object key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public class FindPersonnelAccessInJournal : IPromptExecutor
    {
        private IClientComponent _component;

        public void Execute(object sender, EventArgs args)
        {
            // Event-handler form; the result is discarded.
            Execute(args);
        }

        public Object Execute(EventArgs args)
        {
            // Only the first key of the component's data objects is used.
            var key = _component.DataObjectKeys[0] as ObjectKey;

            // If the lookup gives null or a non-DataServiceObject, nothing is shown and null is
            // returned.
            var door = ClientServerConnection.Instance.FindObject(key, false) as DataServiceObject;

            if (door != null)
            {
                // Uses the key of the fetched door, so the query matches that object's identity.
                key = door.ObjectKey;

                Cursor.Current = Cursors.WaitCursor;

                //Build query criteria 
                var queryExpression = new QueryExpression
                {
                    DataFetcherType = typeof(DataQuery).FullName,
                    PrimaryObjectType = typeof(JournalLogBase).FullName,
                    //Build journal criterias of type:
                    //  WHERE MessageType in (TransactionGranted, TransactionDenied) and SecondaryObjectIdentity == thisDoor Guid and MessageUTC in last 30 days
                    Criteria = new[]
                    {
                        new CriteriaExpression(true),

                        new CriteriaExpression(CriteriaOperator.Or,
                            typeof(JournalLogBase), "MessageType",
                            QueryOperator.Equals, JournalLogMessageTypes.TransactionGranted.ToString()),

                        new CriteriaExpression(CriteriaOperator.Or,
                            typeof(JournalLogBase), "MessageType",
                            QueryOperator.Equals, JournalLogMessageTypes.TransactionDenied.ToString()),

                        new CriteriaExpression(false),

                        new CriteriaExpression(CriteriaOperator.And,
                            typeof(JournalLogBase), "SecondaryObjectIdentity",
                            QueryOperator.Equals, new QueryObjectKey(key).Guid),

                        new CriteriaExpression(CriteriaOperator.And,
                            typeof(JournalLogBase), "MessageUTC",
                            QueryOperator.DateInRange, DateRange.Last30Days)
                        { Required = true }
                    }
                };

                // The resource template is filled with the door's Name property to title the
                // query.
                var queryName = string.Format(Properties.Resources.FindPersonnelAccessInJournalQueryName, door.Property["Name"]);
                var query = Query.CreateQuery(queryName, queryExpression);
                // Runs the query with the built criteria instead of prompting the user to edit
                // them.
                query.PromptForQuery = false;

                // The viewer is chosen by the query's runtime type; if none is registered, nothing
                // is displayed.
                var journalExViewer = ClientComponentsManager.GetComponent(query.GetType());
                if (journalExViewer != null)
                {
                    journalExViewer.DataObjects.Add(query);
                    journalExViewer.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", null);
                }
            }
            // Always returns null, whether or not a viewer was opened.
            return null;
        }
        public string DisplayName
        {
            get { return Properties.Resources.FindPersonnelAccessInJournalVerb; }
        }
        public Icon DisplayIcon
        {
            // No icon accompanies the menu entry.
            get { return null; }
        }

        public bool ShowOnContextMenu
        {
            get { return true; }
        }

        public bool Separator
        {
            get { return true; }
        }

        public bool ShowElipsis
        {
            get { return true; }
        }

        public IClientComponent ClientComponent
        {
            get { return _component; }
            // The value is stored before the null check, so a null assignment clears the field and
            // then throws.
            set
            {
                _component = value;
                if (_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }
    }
}
