/*
 * Narrows system-variable queries. The incoming query is copied, and three AND criteria are
 * appended to the copy: the variable type must equal "SystemVariable", the name must not equal
 * "iSTARDialupPassword", and the category must not equal "MapsCustomColors". A null query is
 * returned as null.
 */
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
namespace LanneDex.CrossFire.Common.Objects
{
    public class SystemVariablesFetcherOptionsAttribute : DataFetcherOptionsAttribute
    {
        public override QueryExpression AdjustQueryExpression(QueryExpression queryExpression)
        {
            QueryExpression newQueryExpression = queryExpression;

            if (queryExpression != null)
            {
                // The criteria are built against the type resolved from the query's primary object
                // type name.
                var type = TypeManager.Instance[queryExpression.PrimaryObjectType];
                CriteriaExpression decryptDial = new CriteriaExpression(CriteriaOperator.And, type, "VariableType", QueryOperator.Equals, "SystemVariable");
                CriteriaExpression decryptName = new CriteriaExpression(CriteriaOperator.And, type, "Name", QueryOperator.NotEquals, "iSTARDialupPassword");
                CriteriaExpression decryptCategory = new CriteriaExpression(CriteriaOperator.And, type, "Category", QueryOperator.NotEquals, "MapsCustomColors");

                // The criteria are appended to a copy, not to the query that was passed in.
                newQueryExpression = new QueryExpression(queryExpression);
                newQueryExpression.AppendCriteria(decryptDial, true);
                newQueryExpression.AppendCriteria(decryptName, true);
                newQueryExpression.AppendCriteria(decryptCategory, true);
            }

            return newQueryExpression;
        }
    }
}
