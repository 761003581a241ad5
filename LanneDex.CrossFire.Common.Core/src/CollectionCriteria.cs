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
	public class CollectionCriteria
	{
		#region Constructors
			/// <summary>
			/// Default constructor
			/// </summary>
			public CollectionCriteria() {}

			/// <summary>
			/// Constructor to create a criteria.
			/// </summary>
			/// <param name="typeFullName">Start creteria on this type.</param>
			/// <param name="whereClause">Where criteria to the query in format "Prop = ?1 and Prop2 = ?2".</param>
			/// <param name="arguments">Arguments for the whereclause.</param>
			public CollectionCriteria(string typeFullName, string whereClause, params object[] arguments)
			{
				// Stored as given; the where clause uses ?1, ?2 placeholders that map by position
				// to the arguments.
				_type = typeFullName;
				_whereClause = whereClause;
				_arguments = arguments;
			}

			/// <summary>
			/// Constructor to create a criteria.
			/// </summary>
			/// <param name="type">Start creteria on this type.</param>
			/// <param name="whereClause">Where criteria to the query in format "Prop = ?1 and Prop2 = ?2".</param>
			/// <param name="arguments">Arguments for the whereclause.</param>
			public CollectionCriteria(Type type, string whereClause, params object[] arguments)
				: this(type.FullName, whereClause, arguments){}

			/// <summary>
			/// Constructor to create a criteria.
			/// </summary>
			/// <param name="typeFullName">Start creteria on this type.</param>
			/// <param name="whereClause">Where criteria to the query in format "Prop = ?1 and Prop2 = ?2".</param>
			/// <param name="arguments">Arguments for the whereclause.</param>
			/// <param name="requestedProperties">Return only these properties.</param>
			public CollectionCriteria(string typeFullName, string whereClause, object[] arguments, string[] requestedProperties)
				: this(typeFullName, whereClause, arguments)
			{
				_requestedProperties = requestedProperties;
			}

			/// <summary>
			/// Constructor to create a criteria.
			/// </summary>
			/// <param name="type">Start creteria on this type.</param>
			/// <param name="whereClause">Where criteria to the query in format "Prop = ?1 and Prop2 = ?2".</param>
			/// <param name="arguments">Arguments for the whereclause.</param>
			/// <param name="requestedProperties">Return only these properties.</param>
			public CollectionCriteria(Type type, string whereClause, object[] arguments, string[] requestedProperties)
				: this(type.FullName, whereClause, arguments, requestedProperties){}

			/// <summary>
			/// Constructor to create a criteria.
			/// </summary>
			/// <param name="typeFullName">Start creteria on this type.</param>
			/// <param name="whereClause">Where criteria to the query in format "Prop = ?1 and Prop2 = ?2".</param>
			/// <param name="arguments">Arguments for the whereclause.</param>
			/// <param name="requestedProperties">Return only these properties.</param>
			/// <param name="options">Criteria options.</param>
			public CollectionCriteria(string typeFullName, string whereClause, object[] arguments, string[] requestedProperties, CollectionOptions options):
				this(typeFullName, whereClause, arguments, requestedProperties)
			{
				_optionsAsInt = (int)options;
			}

			/// <summary>
			/// Constructor to create a criteria.
			/// </summary>
			/// <param name="type">Start creteria on this type.</param>
			/// <param name="whereClause">Where criteria to the query in format "Prop = ?1 and Prop2 = ?2".</param>
			/// <param name="arguments">Arguments for the whereclause.</param>
			/// <param name="requestedProperties">Return only these properties.</param>
			/// <param name="options">Criteria options.</param>
			public CollectionCriteria(Type type, string whereClause, object[] arguments, string[] requestedProperties, CollectionOptions options)
				: this(type.FullName, whereClause, arguments, requestedProperties, options){}

			/// <summary>
			/// Constructor to create a criteria.
			/// </summary>
			/// <param name="typeFullName">Start criteria on this type.</param>
			/// <param name="whereClause">Where criteria to the query in format "Prop = ?1 and Prop2 = ?2".</param>
			/// <param name="arguments">Arguments for the whereclause.</param>
			/// <param name="requestedProperties">Return only these properties.</param>
			/// <param name="options">Criteria options.</param>
			/// <param name="sort">Sorting property.</param>
			/// <param name="rowLimit">Maximum number of rows to return.</param>
			public CollectionCriteria(string typeFullName, string whereClause, object[] arguments, string[] requestedProperties, CollectionOptions options, string sort, int rowLimit)
				: this(typeFullName, whereClause, arguments, requestedProperties, options)
			{
				_sort = sort;
				// Zero is the default when the shorter constructors are used.
				_rowLimit = rowLimit;
			}

			/// <summary>
			/// Constructor to create a criteria.
			/// </summary>
			/// <param name="type">Start creteria on this type.</param>
			/// <param name="whereClause">Where criteria to the query in format "Prop = ?1 and Prop2 = ?2".</param>
			/// <param name="arguments">Arguments for the whereclause.</param>
			/// <param name="requestedProperties">Return only these properties.</param>
			/// <param name="options">Criteria options.</param>
			/// <param name="sort">Sort criteria.</param>
			/// <param name="rowLimit">Maximum number of rows to return.</param>
			public CollectionCriteria(Type type, string whereClause, object[] arguments, string[] requestedProperties, CollectionOptions options, string sort, int rowLimit)
				: this(type.FullName, whereClause, arguments, requestedProperties, options, sort, rowLimit){}

			/// <summary>
			/// Copies through properties, so null Arguments and Properties come out as empty arrays
			/// in the copy. LoadBalancer, CustomDatabase and JournalViewName are not copied.
			/// </summary>
			public CollectionCriteria(CollectionCriteria criteria)
				: this(criteria.TypeFullName, criteria.WhereClause, criteria.Arguments, criteria.Properties, criteria.CollectionOptions, criteria.Sort, criteria.ReturnRowLimit)
			{
				// Set InStatement info
				this.InStatementInfo = criteria.InStatementInfo;
				this.PageNumber = criteria.PageNumber;
				this.PageSize = criteria.PageSize;
				this.QueryObjectID = criteria.QueryObjectID;
				this.TransactionTimeout = criteria.TransactionTimeout;
				this.RemoteProxyOption = criteria.RemoteProxyOption;
				this.ServiceRequestOverride = criteria.ServiceRequestOverride;
			}
		#endregion Constructors

		#region Instance Variables

			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private string _type;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private string _whereClause;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private object[] _arguments;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private string[] _requestedProperties;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private string _sort;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private int _rowLimit;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private int _optionsAsInt;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private int _proxyOptionsAsInt;
			/// <summary>
			/// Minus one is the default for both QueryObjectID and TransactionTimeout, and the copy
			/// constructor carries it over.
			/// </summary>
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private int _queryObjectID = -1;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private int _transactionTimeout = -1;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private InStatementInfo _inStatementInfo;
		#endregion Instance Variables

		#region Properties
			/// <summary>
			/// Type from which the collection will start.
			/// </summary>
			public string TypeFullName 
			{ 
				get {return _type;}
				set{_type = value;}
			}

			/// <summary>
			/// Criteria to apply.
			/// </summary>
			public string WhereClause 
			{ 
				get {return _whereClause;}
				set{_whereClause = value;}
			}

			/// <summary>
			/// Arguments to be applied to Criteria.
			/// </summary>
			public System.Object[] Arguments
			{ 
				// Never returns null: a missing array is replaced by an empty one and kept, so the
				// getter also alters state.
				get 
				{
					if (_arguments == null) _arguments = new object[]{};
					return _arguments;
				}
				set{_arguments = value;}
			}
    
			/// <summary>
			/// Properties for partial retrieving.
			/// 
			/// You should always return all primary keys. If you don't return all keys, you get duplicated rows in the result. The following
			/// example shows how you can specify the columns from different business objects.
			/// e.g. select EventObjectOwner.EventObjectOwnerID, EventObjectOwner.EventObjectOwnerName, Sorter.SorterID, Sorter.SorterName
			///</summary>
			public virtual string[] Properties
			{ 
				// Same lazy replacement as Arguments; after a read, an unset list serializes as an
				// empty array instead of null.
				get 
				{
					if (_requestedProperties==null)
						_requestedProperties = new string[]{};
					return _requestedProperties;
				}
				set{_requestedProperties = value;}
			}

			/// <summary>
			/// Options for collection retrieval.
			/// </summary>
			public virtual CollectionOptions CollectionOptions
			{ 
				// Options are stored as an int so the data member stays a plain integer; any
				// combined or unknown value casts back without checking.
				get {return (CollectionOptions)_optionsAsInt;}
				// Convert.ChangeType turns the enum into its underlying int; the culture has no
				// effect on enum conversion.
				set {_optionsAsInt = (int)Convert.ChangeType(value, typeof(int), System.Globalization.CultureInfo.CurrentCulture);}
			}

			/// <summary>
			/// Max number of rows to return.
			/// </summary>
			public virtual int ReturnRowLimit
			{ 
				get {return _rowLimit;}
				set{_rowLimit = value;}
			}

			/// <summary>
			/// Field by whitch sort will be applied.
			/// </summary>
			public string Sort
			{ 
				get {return _sort;}
				set{_sort = value;}
			}

			public int QueryObjectID
			{
				get { return _queryObjectID; }
				set { _queryObjectID = value; }
			}

			public InStatementInfo InStatementInfo
			{
				get { return _inStatementInfo; }
				set { _inStatementInfo = value; }
			}

			[DataMember()]
			public int[] LoadBalancer { get; set; }

			[DataMember()]
			public int PageNumber { get; set; }

			[DataMember()]
			public int PageSize { get; set; }

			/// <summary>
			/// Stored as an int in _proxyOptionsAsInt, which is the serialized member; the enum
			/// property itself is not a data member.
			/// </summary>
			public RemoteProxyOption RemoteProxyOption
			{
				get { return (RemoteProxyOption)_proxyOptionsAsInt; }
				set { _proxyOptionsAsInt = (int)Convert.ChangeType(value, typeof(int), System.Globalization.CultureInfo.CurrentCulture); }
			}

			public int TransactionTimeout
			{
				get { return _transactionTimeout; }
				set { _transactionTimeout = value; }
			}

			[DataMember()]
			public string ServiceRequestOverride { get; set; }

			[DataMember(IsRequired = false)]
			public string CustomDatabase { get; set; }

			[DataMember(IsRequired = false)]
			public string JournalViewName { get; set; }
		#endregion Properties
	}
}
