namespace LanneDex.CrossFire.Common.Core
{
	using System;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	
	
	/// <summary>
	/// Class use to get a collection.
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable=false)]
	[DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
	public class InStatementInfo
	{

		#region Constructors
			/// <summary>
			/// Default constructor
			/// </summary>
			public InStatementInfo(){}

			/// <summary>
			/// Constructor to create a in statement.
			/// </summary>
			/// <param name="type">Type to be used in where clause.</param>
			/// <param name="property">Parameter that will be used in in statement.</param>
			/// <param name="values">Allowed parameter values.</param>
			public InStatementInfo(string type, string property, System.Object[] values)
			{
				_inStatementType = type;
				_inStatementProperty = property;
				_inStatementValues = values;
			}

			/// <summary>
			/// Constructor to create a in statement.
			/// </summary>
			/// <param name="type">Type to be used in where clause.</param>
			/// <param name="property">Parameter that will be used in in statement.</param>
			/// <param name="values">Allowed parameter values.</param>
			/// <param name="op">Operand to next criteria.</param>
			public InStatementInfo(string type, string property, System.Object[] values, InStatmentOperator op)
				:this(type, property, values)
			{
				// The operator is stored as its int value, so the enum member order fixes the wire
				// value.
				_operator = (Int32)op;
			}
			#endregion Constructors
    

		#region Instance Variables

			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private System.Object[]  _inStatementValues;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private string  _inStatementProperty;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private string  _inStatementType;
			/// <summary>
			/// Zero by default, which reads back as AND.
			/// </summary>
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private int _operator;
		#endregion Instance Variables

		#region Properties
			/// <summary>
			/// Values to be used in in statement.
			/// </summary>
			public System.Object[] InStatementValues
			{ 
				get {return _inStatementValues;}
				set{_inStatementValues = value;}
			}

			/// <summary>
			/// Date type specified.
			/// </summary>
			public string InStatementPropertyName 
			{ 
				get {return _inStatementProperty;}
				set{_inStatementProperty = value;}
			}

			/// <summary>
			/// In statement type.
			/// </summary>
			public string InStatementType
			{ 
				get {return _inStatementType;}
				set{_inStatementType = value;}
			}
    
			/// <summary>
			/// Operator to be used in criteria.
			/// </summary>
			public InStatmentOperator Operator
			{ 
				get {return (InStatmentOperator)_operator;}
				set{_operator = (int)value;}
			}


			/// <summary>
			/// Reordering or inserting members changes the meaning of serialized int values; AND is
			/// zero and is what a default instance carries.
			/// </summary>
			public enum InStatmentOperator
			{
				AND,
				OR,
				AND_NOT,
				OR_NOT,
				NONE,
        // members used by callers across the parts, added after the original ones
        In = 5,
        NotIn = 6,
        OperatorIN = 7,
        NOT_IN = 8,
        InExclusion = 9,
        PositiveIn = 10,
        Not_Equal = 11,
        any = 14,
        all = 15,
        SimpleInStatment = 17,
        InStatement = 18,
    }
		#endregion Properties

	}
}
