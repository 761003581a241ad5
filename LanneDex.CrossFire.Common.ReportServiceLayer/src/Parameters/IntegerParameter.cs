/*
 * An integer report parameter for editing in a property grid. The default constructor gives it a
 * placeholder name, a default of long zero and an empty List<IntegerValue>. Both properties read
 * and write through the base members RawValue and PredefinedValues.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace LanneDex.CrossFire.Common.ReportServiceLayer.Parameters
{
	public class IntegerParameter : Parameter
	{
		public IntegerParameter() : 
			base("$NewIntParameter", 0L, new List<IntegerValue>())
		{
		}

		[Browsable(true)]
		[DesignOnly(true)]
		[Category("Parameter")]
		[DisplayName("Default Value")]
		public long IntValue
		{
			// Unboxing requires RawValue to hold a long, so a boxed int or null throws here.
			get { return (long) RawValue; }
			set { RawValue = value; }
		}
		
		[Browsable(true)]
		[DesignOnly(true)]
		[Category("Parameter")]
		[DisplayName("Predefined Values")]
		[Editor(typeof(System.ComponentModel.Design.CollectionEditor), typeof(UITypeEditor))]
		public List<IntegerValue> PredefinedIntegerValues
		{
			get { return PredefinedValues as List<IntegerValue>; }
		}
	}
}
