/*
 * Carries a culture and a time zone together as one value, marked for both XML and data-contract
 * serialization. The two fields are read and written only through plain properties, with no checks
 * or defaults.
 */
namespace LanneDex.CrossFire.Common.Core
{
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	
	
	/// <summary>
	/// Information about culture and time zone.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable=false)]
	[DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
	public class LocalizationInfo
	{
		#region Constructors
			/// <summary>
			/// Default constructor.
			/// </summary>
			public LocalizationInfo(){}
			/// <summary>
			/// Constructor used to copy data.
			/// </summary>
			public LocalizationInfo(System.Globalization.CultureInfo culture, TimeZone timeZone)
			{
				// Stores the given objects themselves, so later changes the caller makes to them
				// show through here; either one may be null.
				_culture = culture;
				_timeZone = timeZone;
			}
		#endregion Constructors

		#region Instance Variables

			/// <summary>
			/// Both fields are data members, so these two values are what travels when the object
			/// is serialized.
			/// </summary>
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private System.Globalization.CultureInfo  _culture;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private TimeZone _timeZone;
		#endregion Instance Variables

		#region Properties
			/// <summary>
			/// Culture.
			/// </summary>
			public System.Globalization.CultureInfo Culture 
			{ 
				get {return _culture;}
				set{_culture = value;}
			}
    
			/// <summary>
			/// Time zone.
			/// </summary>
			public TimeZone TimeZone
			{ 
				get {return _timeZone;}
				set{_timeZone = value;}
			}
		#endregion Properties
	}
}
