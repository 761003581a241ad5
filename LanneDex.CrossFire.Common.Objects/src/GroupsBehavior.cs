using System;
using System.Linq;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Default group behaviour: no auditing, no membership checks, and a selection filter only for
    /// recurring schedules.
    /// </summary>
    public class GroupsBehavior : IGroupBehavior
    {
        #region IGroupBehavior Members

        /// <summary>
        /// Performs any type of auditing required.
        /// </summary>
        /// <param name="t">the Type of the Group or Group Member being audited.</param>
        /// <param name="messageType">the message to be saved for audit</param>
        /// <param name="ObjectID">the id of the object being audited</param>
        void IGroupBehavior.PerformAudit(Type t, string messageType, int ObjectID)
        {
        }

        /// <summary>
        /// This method is called right before a Group Selection runs.  It passes
        /// in parameters that will be inserted into the 'where' clause.
        /// This method allows the return of a string that will be modified from a where clause
        /// string.  The Type of object is also passed in so the user may have
        /// different behaviors based on Type.
        /// </summary>
        /// <param name="t">the Type of the Group that is being selected.</param>
        /// <param name="whereClause">the WHERE clause to be modified</param>
        /// <returns>the modified where clause as an object array</returns>
        object[] IGroupBehavior.WhereClause(System.Type t, ref string whereClause)
        {
            string sType = t.FullName;

            // The caller's where clause is always overwritten, so every type except
            // RecurringSchedule ends with an empty clause and null parameters.
            whereClause = string.Empty;
            if (t== typeof(RecurringSchedule))
            {
                // The single value 0 binds to the "?" placeholder, so a RecurringSchedule is
                // selectable only when ParentScheduleID is 0 or null.
                object[] parameters1 = { 0 };
                whereClause = "(ParentScheduleID = ? or ParentScheduleID is null)";
                return parameters1;
            }
            return null;
        }

        /// <summary>
        /// This method is called prior to adding a group member into a group.
        /// </summary>
        /// <param name="key">The object key of the candidate source group member.</param>
        /// <returns>
        /// true if the candidate object can be added to a group, false otherwise.
        /// </returns>
        bool IGroupBehavior.CanBeAddedToGroup(LanneDex.CrossFire.Common.Core.ObjectKey key)
        {
            // Membership is never refused here; any restriction has to come from the group's rule.
            return true;
        }
        #endregion
    }
}
