/*
 * Offers the base operator list for query values, with EndsWith removed.
 */
using System;
using System.Linq;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
	public class UdfTimeOnlyQieryAdapter : SimpleQueryValueAdapter
	{
		public override Enum[] AdjustOperatorList(Enum[] operators)
		{
			// Filtering keeps the base order and passes every other operator through unchanged.
			var newOperators = base.AdjustOperatorList(operators)
							   .Where(oper => !oper.Equals(QueryOperator.EndsWith)); // ID48104
			return newOperators.ToArray();
		}
	}
}
