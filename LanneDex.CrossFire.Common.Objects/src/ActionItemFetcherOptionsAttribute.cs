/*
 * Narrows a fetcher's query so that only records whose SourceType begins with the ManualAction
 * type's full name are returned.
 */
using System;
using TORLEVO.Enterprise.Common.EventManagement;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Actions;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Generates query criteria for fetching <see cref="ManualAction"/> only.
    /// </summary>
     public class ActionItemFetcherOptionsAttribute : DataFetcherOptionsAttribute
    {
        public override QueryExpression AdjustQueryExpression(QueryExpression queryExpression)
        {
            QueryExpression qe = queryExpression;
            // A null expression is returned as null, with no criteria added.
            if (queryExpression != null)
            {
                // The criterion is built against the type that TypeManager resolves for the
                // query's primary object type.
                Type primaryObjType = TypeManager.Instance[queryExpression.PrimaryObjectType];

                CriteriaExpression crit = new CriteriaExpression(
                    CriteriaOperator.All,
                    primaryObjType,
                    "SourceType",
                    QueryOperator.StartsWith,
                    typeof(ManualAction).FullName);

                // A new expression is built from the given one, and the SourceType criterion is
                // appended to that new expression.
                qe = new QueryExpression(queryExpression);
                qe.AppendCriteria(crit, true);
            }

            return qe;
        }
    }
}
