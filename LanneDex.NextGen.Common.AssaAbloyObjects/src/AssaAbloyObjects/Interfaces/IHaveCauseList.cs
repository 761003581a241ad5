/*
 * Defines a single-method contract that returns a list of CauseListPropertyInfo entries.
 */
namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    using System.Collections.Generic;

	public interface IHaveCauseList
	{
		List<CauseListPropertyInfo> GetCauseListProperties();
	}
}
