/*
 * A typed value that can be picked from a parameter's predefined list. The value is stored as an
 * object, so RawValue and DefaultValue read and write the same field, and Name shows the ToString
 * text in lists.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace LanneDex.CrossFire.Common.ReportServiceLayer.Parameters 
{
	public class PredefinedValue<TValue> : IValue 
	{
		protected const string DEF_CATEGORY = "Value";

		private object _value;
		private string _description;

		[Browsable(false)]
		public object RawValue 
		{
			get { return _value; }
			// The cast throws InvalidCastException for a value that is not a TValue; the protected
			// constructor stores its value without this check.
			set { _value = (TValue) value; }
		}

		[Browsable(false)]
		public string Value
		{
			get 
			{
				if (_value == null) 
				{
					return null;
				}
				return _value.ToString();
			}
		}

		[Browsable(false)]
		public string Name
		{
            // Gives the same text as ToString, so a list shows the value and its description.
            get {
                return ToString();
            }
		}

		[Browsable(true)]
		[Category(DEF_CATEGORY)]
		[DisplayName("Value")]
		[DesignOnly(true)]
		[XmlElement]
        public TValue DefaultValue
		{
			get { return (TValue) _value; }
			set { _value = value; }
		}

		[Category(DEF_CATEGORY)]
		[DisplayName("Value Description")]
		[XmlElement]
		public string Description 
		{
			get { return _description; }
			set { _description = value; }
		}

		/// <summary>
		/// Example: value "5" with the starting description gives "5 (Predefined value)"; a null or
		/// empty value gives "Empty" whatever the description is.
		/// </summary>
		public override string ToString() 
		{
		    string strVal = "Empty";
			if (Value != null && !string.Empty.Equals(Value)) 
			{
				strVal = Value;
				if (Description != null && !(Description.Equals(string.Empty))) 
				{
					strVal = strVal + " (" + Description + ")";
				}
			}
			return strVal;
		}

		protected PredefinedValue(object value) 
		{
			_value = value;
		    // Every instance starts with this description, so ToString appends it until the
		    // description is changed or emptied.
		    _description = "Predefined value";
		}
	}
}
