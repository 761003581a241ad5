/*
 * Narrows each query passed to AdjustQueryExpression by ANDing on a condition that OperatorID is
 * not equal to 100. The condition is appended to a new QueryExpression built from the incoming
 * one. A null input is returned as null.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using System;

    public class OperatorPrivilegePairFetcherOptionsAttribute : DataFetcherOptionsAttribute
    {
        public override QueryExpression AdjustQueryExpression(QueryExpression queryExpression)
        {
            QueryExpression expression = queryExpression;
            if (queryExpression != null)
            {
                // The condition is built against the query's resolved primary type, so that type
                // must expose an OperatorID property.
                Type primaryObjectType = TypeManager.Instance[queryExpression.PrimaryObjectType];
                CriteriaExpression criteria = new CriteriaExpression(CriteriaOperator.And, primaryObjectType, "OperatorID", QueryOperator.NotEquals, 100);
                expression = new QueryExpression(queryExpression);
                expression.AppendCriteria(criteria, true);
            }
            return expression;
        }
    }
}
