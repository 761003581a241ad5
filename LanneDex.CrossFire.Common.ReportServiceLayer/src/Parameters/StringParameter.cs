/*
 * A string report parameter for editing in a property grid. The default constructor gives it a
 * placeholder name, an empty default and an empty List<StringValue>, and its properties read and
 * write through the base members RawValue and PredefinedValues.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace LanneDex.CrossFire.Common.ReportServiceLayer.Parameters 
{
	public class StringParameter : Parameter
	{
		public StringParameter() : 
			base("$NewStingParam", "", new List<StringValue>())
		{
		}

		/// <summary>
		/// This constructor passes no List&lt;StringValue&gt;, so PredefinedStringValues yields
		/// null unless PredefinedValues holds one.
		/// </summary>
		public StringParameter(string name, string rawValue) : base(name, rawValue)
		{
		}

		[Browsable(true)]
		[DesignOnly(true)]
		[Category("Parameter")]
		[DisplayName("Default Value")]
		public string StrValue
		{
			// The cast throws if RawValue holds a non-string; null passes through.
			get { return (string) RawValue; }
			set { RawValue = value; }
		}

		[Browsable(true)]
		[Category("Parameter")]
		[DesignOnly(true)]
		[DisplayName("Predefined Values")]
		[Editor(typeof(System.ComponentModel.Design.CollectionEditor), typeof(UITypeEditor))]
		public List<StringValue> PredefinedStringValues
		{
			get { return PredefinedValues as List<StringValue>; }
		}
	}
}
