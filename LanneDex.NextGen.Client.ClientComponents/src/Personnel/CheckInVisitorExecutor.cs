/*
 * Adds a check-in command for one selected person. It is offered only when the operator passes the
 * visit permission check and the person has a visit pairing that is not yet checked in or was
 * checked out after the start of yesterday. When run, it refuses anyone already checked in, then
 * fetches the person's visits through GetVisitsForToday and picks one. It then opens a modeless
 * check-in form with the person preselected. If no visit qualifies, the user may switch to the
 * find-visits command on the same component. ClientComponent must be set first, because Execute
 * and ShowOnContextMenu both read its selected keys.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Client.ClientComponents.VisitorManagement;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using System.Linq;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    public class CheckInVisitorExecutor : IExecutor, IPromptExecutor
    {
        private IClientComponent _component;

        public string DisplayName
        {
            get { return Properties.Resources.CheckInVerb; }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        public bool Separator
        {
            get { return false; }
        }

        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }
            set
            {
                // The value is stored before the null check, so assigning null leaves the field
                // null and then throws ArgumentException.
                _component = value;
                if (_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        /// <summary>
        /// Always returns null; the result is the form or message box it shows, and nothing happens
        /// when CanExecute refuses the operator.
        /// </summary>
        public object Execute(EventArgs args)
        {
            if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
            {
                Cursor currentCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    // Only the first selected key is used; if it is not an ObjectKey the command
                    // does nothing.
                    var visitorKey = ClientComponent.DataObjectKeys[0] as ObjectKey;
                    if (null != visitorKey)
                    {
                        var personnel = DataUtilities.Downcast<IPersonnel>(ClientServerConnection.Instance.FindObject(visitorKey, false));
                        // A CheckedInVisitID above zero marks a person who is already checked in,
                        // so a second check-in is refused with an error box.
                        if (null != personnel && personnel.CheckedInVisitID > 0)
                        {
                            MessageBox.Show(Properties.Resources.VisitCheckInErrorAlreadyChecked, Properties.Resources.CheckInFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return null;
                        }

                        var visits = GetVisitsForToday(visitorKey);
                        ObjectKey visitKey = null;

                        // A single visit is taken as is, whatever its start and end times.
                        if (null != visits && visits.Count() == 1)
                        {
                            var visit = visits.First();
                            visitKey = visit.ObjectKey;
                        }
                        else if (null != visits && visits.Count() > 1)
                        {
                            // With several visits, the earliest-starting one that is under way or
                            // still to come wins: at 10:00, of visits 08:00–09:00, 09:30–11:00 and
                            // 13:00–14:00 this picks 09:30–11:00.
                            var currentTime = DateTime.Now;
                            var visit = visits.OrderBy(visitItem => visitItem.VisitStart).FirstOrDefault((visitItem) => { return visitItem.VisitEnd >= currentTime && visitItem.VisitStart < currentTime || visitItem.VisitStart >= currentTime; });
                            if (null == visit)
                            {
                                // If every visit is over, the one that ended most recently is used
                                // instead: at 10:00, of 08:00–09:00 and 09:00–09:45 this picks
                                // 09:00–09:45.
                                visit = visits.OrderBy(visitItem => visitItem.VisitEnd).LastOrDefault((visitItem) => { return visitItem.VisitEnd <= currentTime; });
                            }
                            if (null != visit)
                            {
                                visitKey = visit.ObjectKey;
                            }
                        }

                        if (visitKey != null)
                        {
                            VisitCheckInOutForm visitCheckInOutForm = new VisitCheckInOutForm(visitKey, CheckInOutType.CheckIn, Properties.Resources.CheckInFormTitle, false);
                            // The form is modeless and owned by the first open application form,
                            // and the visitor is selected in it only after it has been shown.
                            visitCheckInOutForm.Show(Application.OpenForms[0]);
                            visitCheckInOutForm.SelectVisitor(visitorKey, true);
                            Cursor.Current = currentCursor;
                        } else if (DialogResult.Yes == MessageBox.Show(Properties.Resources.VisitCheckInErrorNoVisits, Properties.Resources.CheckInFormTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)) {
                            // Runs FindVisitsExecutor by its full type name on the same component,
                            // so the user can browse this person's visits.
                            ClientComponent.ExecuteVerb(typeof(FindVisitsExecutor).FullName, null);
                        }
                    }
                }
                finally
                {
                    // Runs on every exit, including the early return for a checked-in person, and
                    // resets to the default cursor, not the one saved earlier.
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
                var show = false;

                // The entry is only offered when exactly one item is selected.
                if (ClientComponent.DataObjectKeys.Count != 1)
                {
                    return false;
                }

                // Midnight at the start of yesterday, so a checkout at any time yesterday or today
                // still counts.
                var yesterday = DateTime.Today.AddDays(-1);

                var visitorKey = ClientComponent.DataObjectKeys[0] as ObjectKey;
                if (null == visitorKey)
                {
                    return false;
                }

                var component = ClientComponentsManager.GetComponent(typeof(Visit));
                // The permission check uses the visit component's type name; if no component is
                // registered, a null name is passed.
                show = ClientComponentsManager.TheCurrentOperator.CanDo(component?.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess", (ObjectKey)null);

                if (show)
                {
                    // Matches pairings for this person that are not checked in, or were checked
                    // out after yesterday's midnight and after their check-in; for example, a
                    // pairing checked in at 09:00 and out at 17:00 yesterday still shows the
                    // entry. The collection is disposed once counted.
                    using (IDataServiceCollection visits = ClientServerConnection.Instance.FindCollection(typeof(VisitVisitorPair), "PersonnelID = ? and (CheckInTime is null or (CheckOutTime > ? and CheckOutTime > CheckInTime))", new Object[] { visitorKey.Values[0], yesterday }, null, CollectionOptions.Lazy) as IDataServiceCollection)
                    {
                        show = visits != null && visits.Count > 0;
                    }
                }
                return show;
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
        /// Builds a visit query limited to this person and returns the matches as an array, or null
        /// when the query service returns nothing.
        /// </summary>
        public IEnumerable<IVisit> GetVisitsForToday(ObjectKey visitorKey) {
            var queryService = new DataQueryService();
            QueryExpression query = new QueryExpression(typeof(Visit), null);

            DateTime now = DateTime.Now;
            
            // The date conditions are placed between these two marker criteria: a relative "today"
            // test on VisitStart, one on VisitEnd, or a start at or after now. VisitEnd at or
            // before now is combined with And_Not_In.
            query.AppendCriteria(new CriteriaExpression(true), false);
            query.AppendCriteria(new CriteriaExpression(CriteriaOperator.None, typeof(Visit), "VisitStart", QueryOperator.RelativeDateTimeGreaterThan, DateRange.Today), false);
            query.AppendCriteria(new CriteriaExpression(CriteriaOperator.Or, typeof(Visit), "VisitEnd", QueryOperator.RelativeDateTimeGreaterThan, DateRange.Today), false);
            query.AppendCriteria(new CriteriaExpression(CriteriaOperator.Or, typeof(Visit), "VisitStart", QueryOperator.GreaterThanEqual, now), false);
            query.AppendCriteria(new CriteriaExpression(CriteriaOperator.And_Not_In, typeof(Visit), "VisitEnd", QueryOperator.LessThanEqual, now), false);
            query.AppendCriteria(new CriteriaExpression(false), false);
            // Joins each visit to its visitor pairings and keeps those whose PersonnelID equals
            // the key; Name is set only when the key's first value is a string.
            query.AppendCriteria(new CriteriaExpression(CriteriaOperator.And, typeof(VisitVisitorPair), "PersonnelKey",
                QueryOperator.Equals, new QueryObjectKey(visitorKey) { Field = "PersonnelID", Name = (visitorKey.Values[0] as string) })
                { TableName = DataDescriptor.MakeTableQName(typeof(Visit).FullName, typeof(VisitVisitorPair).FullName) }, false);

            IDataServiceCollection resultItems = queryService.FetchQueryData(query);
            if (null == resultItems)
            {
                return null;
            }
            // OfType drops any result that is not an IVisit, and ToArray runs the enumeration
            // once, so the Count and OrderBy calls in Execute reuse the same items.
            return resultItems.OfType<IVisit>().ToArray();
        }
    }
}
