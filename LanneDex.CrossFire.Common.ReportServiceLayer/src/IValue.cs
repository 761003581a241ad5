/*
 * A value held as a raw object, with a read-only string form.
 */
using System;

namespace LanneDex.CrossFire.Common.ReportServiceLayer 
{
	public interface IValue
	{
		string Value { get; }
		Object RawValue { get; set; }
	}
}
