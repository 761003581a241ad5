using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Objects
{
  /// <summary>
  /// Custom fetcher options to return all internal system variables that are used to set up custom colors on maps.
  /// </summary>
  /// 
  /// <endpointKind>
  ///   <applicationEndpoint/>
  /// </endpointKind>
  /// 
  public class InternalSystemVariablesFetcherOptionsAttribute : DataFetcherOptionsAttribute
  {
    /// <summary>
    /// Modifies the queryExpression
    /// </summary>
    /// 
    /// <param name="queryExpression">The query expression that is to be adjusted</param>
    /// 
    /// <returns>The modified query expression</returns>
    /// 
    public override QueryExpression AdjustQueryExpression(QueryExpression queryExpression)
    {
      // A null query is returned unchanged.
      QueryExpression newQuery = queryExpression;

      if (queryExpression != null)
      {
        Type objectType = TypeManager.Instance[queryExpression.PrimaryObjectType];

        // Add our criteria
        CriteriaExpression criteria1 = new CriteriaExpression(CriteriaOperator.And, objectType, "VariableType", QueryOperator.Equals, InternalCCureSystemVariables.InternalCCureVariableType.InternalSystemVariable);
        // "Like" against "MapsCustomColors" keeps only the internal variables whose category
        // matches that pattern, which are the map colour settings.
        CriteriaExpression criteria2 = new CriteriaExpression(CriteriaOperator.And, objectType, "Category", QueryOperator.Contains, "MapsCustomColors");

        // Clone the query input so we do not change the input to existing calls to the DS.
        newQuery = new QueryExpression(queryExpression);
        // Both criteria are joined with And, so results must satisfy the caller's criteria and
        // these two.
        newQuery.AppendCriteria(criteria1, true);
        newQuery.AppendCriteria(criteria2, true);
      }

      return newQuery;
    }
  }
}
