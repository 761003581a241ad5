/*
 * A predefined string value that starts as the empty string, so it displays as "Empty".
 */
using System;

namespace LanneDex.CrossFire.Common.ReportServiceLayer.Parameters 
{
	public class StringValue : PredefinedValue<String> 
	{
		public StringValue() : base("") {}
	}
}
