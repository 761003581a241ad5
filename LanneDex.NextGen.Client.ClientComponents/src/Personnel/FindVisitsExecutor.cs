/*
 * Adds a command that lists one selected person's visits. It builds a visit query limited to
 * starts within 30 days either side of today and to visits paired with that person, then titles
 * the query with the person's name. It hands the query to whichever component handles the query
 * type, which opens it in a popup view. The menu entry appears only if the operator passes the
 * visit permission check and the person has at least one visit pairing. The check-in command can
 * also reach this command, by its full type name, when it finds no suitable visit.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    public class FindVisitsExecutor : IExecutor, IPromptExecutor
    {
        private IClientComponent _component;


        public string DisplayName
        {
            get
            {
                return Properties.Resources.FindVisitsVerb;
            }
        }

        public Icon DisplayIcon
        {
            get
            {
                return null;
            }
        }

        public bool Separator
        {
            get
            {
                return false;
            }
        }

        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }
            set
            {
                // Stored before the null test, so assigning null leaves the field null and then
                // throws ArgumentException.
                _component = value;
                if (_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        /// <summary>
        /// Always returns null; its effect is the popup view. If the first key is not an ObjectKey,
        /// nothing happens.
        /// </summary>
        public object Execute(EventArgs args)
        {
            if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
            {
                try
                {
                    ObjectKey visitorObjectKey = ClientComponent.DataObjectKeys[0] as ObjectKey;
                    if (null != visitorObjectKey)
                    {
                        var prevMonthSpan = new TimeSpan(30, 0, 0, 0);
                        // Both bounds are measured from today's midnight: for today at day D, the
                        // range runs from midnight of D−30 to midnight of D+30.
                        var prevMonth = DateTime.Today - prevMonthSpan;

                        var nextMonthSpan = new TimeSpan(30, 0, 0, 0);
                        var nextMonth = DateTime.Today + nextMonthSpan;

                        // The wait cursor is set only after the key check; the finally block
                        // resets it to the default on every path.
                        Cursor.Current = Cursors.WaitCursor;
                        List<CriteriaExpression> criteriaList = new List<CriteriaExpression>();

                        criteriaList.Add(new CriteriaExpression(CriteriaOperator.None, typeof(Visit), "VisitStart", QueryOperator.DateInCustomRange, new CustomDateRange(prevMonth, nextMonth)));
                        // Marks the date-range criterion as Required on the criterion just added.
                        criteriaList[criteriaList.Count - 1].Required = true;

                        // Joins each visit to its visitor pairings and keeps those whose
                        // PersonnelID matches the selected key.
                        criteriaList.Add(new CriteriaExpression(CriteriaOperator.And, typeof(VisitVisitorPair), "PersonnelKey", QueryOperator.Equals, new QueryObjectKey(visitorObjectKey) { Field = "PersonnelID" })
                        { TableName = DataDescriptor.MakeTableQName(typeof(Visit).FullName, typeof(VisitVisitorPair).FullName) });

                        QueryExpression queryExpression = new QueryExpression(typeof(Visit), criteriaList.ToArray());

                        // The resource string is a format with the visitor name as argument 0; the
                        // name may be empty.
                        string queryTitle = string.Format(Properties.Resources.FindVisitsQueryName, Visitorname(visitorObjectKey));
                        IQuery query = Query.CreateQuery(queryTitle, queryExpression);
                        // PromptForQuery is false, so the query is handed over without asking the
                        // user for criteria first.
                        query.PromptForQuery = false;

                        // The component is looked up by the runtime type of the created query; if
                        // none is registered, the query is dropped and nothing is shown.
                        IClientComponent component = ClientComponentsManager.GetComponent(query.GetType());
                        if (null != component)
                        {
                            component.DataObjects.Add(query);
                            // The popup view verb is named by its full type name and runs on the
                            // query component, not on this executor's own component.
                            component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", null);
                        }
                    }
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            return null;
        }

        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get
            {
                // The entry is only offered when exactly one item is selected.
                if (ClientComponent.DataObjectKeys.Count != 1)
                {
                    return false;
                }

                var visitorKey = ClientComponent.DataObjectKeys[0] as ObjectKey;
                if (null == visitorKey)
                {
                    return false;
                }

                var component = ClientComponentsManager.GetComponent(typeof(Visit));
                if (!ClientComponentsManager.TheCurrentOperator.CanDo(component?.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess", (ObjectKey)null))
                {
                    return false;
                }

                // Any pairing for this person, past or future, is enough to show the entry, even
                // one outside the 30-day window that Execute searches.
                using (IDataServiceCollection visits = ClientServerConnection.Instance.FindCollection(typeof(VisitVisitorPair), "PersonnelID = ?", new Object[] { visitorKey.Values[0] }, null, CollectionOptions.Lazy) as IDataServiceCollection)
                {
                    return visits != null && visits.Count > 0;
                }
            }
        }

        public bool ShowElipsis
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns an empty string for a null key, and also when no name is found in the key's tag
        /// or in the stored record.
        /// </summary>
        private string Visitorname(ObjectKey visitorKey)
        {
            string visitorName = "";

            if (null != visitorKey)
            {
                if (visitorKey.Tag.ContainsKey("Name"))
                {
                    // A tag value that is not a string yields null here, which sends the lookup on
                    // to the stored record below.
                    visitorName = visitorKey.Tag["Name"] as string;
                }

                if (string.IsNullOrEmpty(visitorName))
                { 
                    // Only fetched when the tag gave no name, which saves a server round trip when
                    // the key already carries it.
                    IPersonnel visitor = DataUtilities.Downcast<IPersonnel>(ClientServerConnection.Instance.FindObject(visitorKey, false));
                    if (null != visitor)
                    {
                        visitorName = visitor.Name;
                    }
                }
            }

            return visitorName;
        }
    }
}
