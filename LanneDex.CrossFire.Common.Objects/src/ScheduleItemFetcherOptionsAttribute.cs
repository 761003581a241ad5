using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
	#region ScheduleItemFetcherOptionsAttribute

	public class ScheduleItemFetcherOptionsAttribute : DataFetcherOptionsAttribute
	{
		#region Pubic Methods

		/// <summary>
		/// Adjusts the query expression.
		/// -Since the ScheduleItem has self-referencing Parent property - need to read only
		/// top level objects. Rest of the objects will be read after needed.
		/// </summary>
		/// <param name="queryExpression">The query expression.</param>
		/// <returns>Results of the method.</returns>
		public override QueryExpression AdjustQueryExpression(QueryExpression queryExpression)
		{
			var expression = queryExpression;
			if (expression != null)
			{
				var type = TypeManager.Instance[expression.PrimaryObjectType];
				var expressions = new List<CriteriaExpression>();
				// The true and false markers appear to open and close a group, so the check reads
				// as (ParentScheduleID is null or equals 0) when combined with the existing
				// criteria.
				expressions.Add(new CriteriaExpression(true));
				expressions.Add(new CriteriaExpression(CriteriaOperator.And, type, "ParentScheduleID", QueryOperator.IsNULL, null));
				// Both null and zero count as having no parent.
				expressions.Add(new CriteriaExpression(CriteriaOperator.Or, type, "ParentScheduleID", QueryOperator.Equals, 0));
				expressions.Add(new CriteriaExpression(false));

				// The criteria go onto a new expression built from the passed one, and that new
				// one is returned. A null input is returned as null.
				expression = new QueryExpression(queryExpression);
				expression.AppendCriteria(expressions.ToArray(), true);
			}
			return expression;
		}
		
		#endregion
	}
	
	#endregion ScheduleItemFetcherOptionsAttribute
}
