/*
 * A named report parameter that adds a category, a description and a list of predefined values to
 * the IValue pair.
 */
using System.Collections.Generic;
using System.Collections;

namespace LanneDex.CrossFire.Common.ReportServiceLayer 
{
	public interface IParameter : IValue
	{
		string Name { get; set; }
		string Category { get; set; }
		IList PredefinedValues { get; }
		string Description { get; set; }
	}
}
