/*
 * Changes a fetcher's query so that VictorRecurringSchedule rows are left out and only rows with
 * ScheduleParentID null or 0 are kept. A null query is returned as it is. Otherwise the criteria
 * are appended to a new QueryExpression built from the input, not to the input itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
    public class ScheduleTimeZonePairFetcherOptionsAttribute : DataFetcherOptionsAttribute
    {
        public override LanneDex.CrossFire.Common.Shared.QueryExpression AdjustQueryExpression(LanneDex.CrossFire.Common.Shared.QueryExpression queryExpression)
        {
            QueryExpression result = queryExpression;

            if (queryExpression != null)
            {
                // The criteria name the queried primary type, so they apply to whatever type the
                // query fetches.
                Type type = LanneDex.CrossFire.Common.Core.TypeManager.Instance[queryExpression.PrimaryObjectType];
                List<CriteriaExpression> criteria = new List<CriteriaExpression>();

                criteria.Add(
                    new CriteriaExpression(CriteriaOperator.And, type, "ScheduleClassType",
                        QueryOperator.NotEquals, typeof(VictorRecurringSchedule).FullName));

                // The true and false markers enclose the two ScheduleParentID tests, and the
                // second of those is joined by Or.
                criteria.Add(new CriteriaExpression(true));

                criteria.Add(
                    new CriteriaExpression(CriteriaOperator.And, type, "ScheduleParentID",
                        QueryOperator.IsNULL, null));
                criteria.Add(
                    new CriteriaExpression(CriteriaOperator.Or, type, "ScheduleParentID",
                        QueryOperator.Equals, 0));

                criteria.Add(new CriteriaExpression(false));

                // The result is a new expression built from the input, and the caller's
                // queryExpression object is not the one extended.
                result = new QueryExpression(queryExpression);

                result.AppendCriteria(criteria.ToArray(), true);

            }

            return result;
        }
    }
}
