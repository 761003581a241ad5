namespace LanneDex.CrossFire.Common.Core
{
	using System;
	using System.Xml.Serialization;
	
	
	/// <summary>
	/// This class is used to add new data to DB.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable=false)]
	public class ObjectData
	{

		#region Instance Variables

			private string typeFullName;
			private string[] properties;
			private object[] values;
			/// <summary>
			/// Minus one means no sequential id index has been set.
			/// </summary>
			private int _seqIndex = -1;
		#endregion Instance Variables

		#region Properties
			/// <summary>
			/// Type full name used to creat the object.
			/// </summary>
			public string TypeFullName 
			{ 
				get {return typeFullName;}
				set{typeFullName = value;}
			}

			/// <summary>
			/// List of properties that should have values.
			/// </summary>
			public string[] Properties
			{ 
				// Properties and Values pair by index, so both arrays should be the same length.
				get {return properties;}
				set{properties = value;}
			}
    
			/// <summary>
			/// Values for the properties.
			/// </summary>
			public object[] Values
			{ 
				get {return values;}
				set{values = value;}
			}

			/// <summary>
			/// True if class supports IsertWithSeq
			/// </summary>
			public bool HasSequentialID { get; set; }

			/// <summary>
			/// Index in the Values array of the sequential ID value.
			/// </summary>
			public int SequentialIDIndex
			{
				get { return _seqIndex; }
				set { _seqIndex = value; }
			}

		#endregion Properties
	}

}
