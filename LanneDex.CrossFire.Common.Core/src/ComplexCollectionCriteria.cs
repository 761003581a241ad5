namespace LanneDex.CrossFire.Common.Core
{
	using System;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	
	
	/// <summary>
	/// Complex criteria is used to created a reports that have many levels of nesting.
	///
	///
	/// This is an experimental feature.	we don't know all existing combinations, used for some small amount of cases, use with caution
	/// ComplexCollectionCriteria example for customized result set
	///
	/// SomeType PExample = new SomeType(1);
	///	FlatCollectionDataSetRequest request = new FlatCollectionDataSetRequest();
	///request.ComplexCollectionCriteria = new ComplexCollectionCriteria(
	///	typeof(SomeType).FullName,
	///	new String[]{"SomeType2ProjectSelection","SomeType2ProjectSelection.SomeOtherType","SomeOtherType"},
	///	new string[][]{new string[]{"profileID","uid"},new string[]{"profileID","groupID"},new String[]{"groupID","celebrationDay"}},
	///	"profileName = ?1",
	///	new Object[]{"TestProfile"});
	///request.ComplexCollectionCriteria.NestedRelations =true;
	///request.ComplexCollectionCriteria.CollectionCriteria.Properties = new string[]{"SomeOtherType.selectionCategoryID",
	/// "SomeType2ProjectSelection.SomeOtherType1.systemMessageID" };
	///FlatCollectionDataSet requestResult;
	///// send the request to the server and get results.
	///	requestResult = remoteProxy.GetDataSet(request) as FlatCollectionDataSet;
	///	For fetching up a large amount of data we might need to limit the result set, flow resembling the same logic as in the BOViewer
	///	( with datagrid vertical scrollbar invoking notifications for new fetch as you go along the record list)
	///
	///	First request set up sort and enough paging data and WantsToCacheResult=true, use this request to also acquire a pagingGuid
	///
	///	we need to set up table sort and a reasonable paging chunk
	///		
	///	try{
	/// fetching more
	///		if( requestResult !=null){
	///			ComplexCollectionCriteria newCriteria = requestResult.ComplexCollectionCriteria;
	///			newCriteria.StartRow=100;
	///			newCriteria.PagingGuid = requestResult.PagingGuid;
	///			request.ComplexCollectionCriteria = newCriteria;
	///			requestResult = remoteProxy.GetDataSet(request) as FlatCollectionDataSet;
	///		}
	///	}catch(CrossFire.Common.Core.ExecutionError err){
	///		Console.WriteLine(err.ToString());
	///	}
	///	DataSetString tmp = new DataSetString(requestResult);
	///	// the tmp.String is Xml string that can be used to populate a DataGrid for example
	///	return tmp.String;
	/// </summary>
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://LanneDex.CrossFire.Common.DataServiceLayer/2007/04", IsNullable=false)]
	[DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
	public class ComplexCollectionCriteria
	{
		#region Constructors
			/// <summary>
			/// Default constructor
			/// </summary>
			public ComplexCollectionCriteria()
			{
				// Nested relations default to on, matching the DefaultValue attribute; the field
				// default alone would be false.
				NestedRelations = true;
			}

		#endregion Constructors

		#region Instance Variables

			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private bool _nestedRelations;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private CollectionCriteria _criteria;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private DataServiceCollectionMapping[] _mappings;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private string[] _types;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private string[][] _properties;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private string _primaryType;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private int _StartRow;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private string _pagingGuid;
			[global::System.Runtime.Serialization.DataMemberAttribute()]
			private ComplexCollectionCleanup _cleanup;
		#endregion Instance Variables

		#region Properties
			/// <summary>
			/// Contains at least one type of collection should be retrieved. Order is important, left right.
			/// Example: TypeA, TypeB, TypeC because of Mappings[] Criteria TypeA goes to TypeB	TypeB goes to TypeC.
			/// 
			/// You always need at least ONE entry in the Types Array & a SINGLE Separate Mapping. (current restriction)
			/// </summary>
			public string[] Types
			{
				// The first type becomes PrimaryType only while PrimaryType is unset; setting
				// Types again later leaves the first choice in place.
				set{_types = value;

					if( _primaryType == null && _types != null)
					{
						// An empty array throws IndexOutOfRangeException here, which is why at
						// least one type is required.
						_primaryType = _types[0];
					}
				}

				get{return _types;}
			}

			///	<summary>
			///	Specifies properties to be retrieve for each type.
			///	
			///	You always need at least one entry in the Properties array
			///	- and the Properties array index must correspond to the Types array index!
			///
			///	Example:
			///		string[][] properties = new string[][]{new string[]{"exampleID"},new string[]{"exampleID","profilePropertyID"}};
			///		causes only ExampleID to be retrieved (input columns) even though entire objects are being returned
			///	</summary>
			public string[][] Properties
			{
				// Each inner array must line up with Types by index.
				set{_properties = value;}
				get{return _properties;}
			}

			/// <summary>
			/// Criteria to be applied on PrimaryType.
			/// </summary>
			public CollectionCriteria CollectionCriteria
			{ 
				get 
				{
					// Never returns null; reading creates and keeps an empty criteria.
					if (_criteria == null)
						_criteria = new CollectionCriteria();
					return _criteria;
				}
				set{_criteria = value;}
			}

			/// <summary>
			/// Type on which collection will start.
			/// </summary>
			public string PrimaryType
			{ 
				get {return _primaryType;}
				set{_primaryType = value;}
			}

			/// <summary>
			/// Mapping for relationships to be applied.
			/// 
			/// Always set this value, for sequential type specification.
			/// </summary>
			public DataServiceCollectionMapping[] Mappings
			{ 
				get {return _mappings;}
				set{_mappings = value;}
			}

			/// <summary>
			/// True tells server to used nested criteria.
			/// </summary>
			[System.ComponentModel.DefaultValue(true)]
			public bool NestedRelations
			{ 
				get {return _nestedRelations;}
				set{_nestedRelations = value;}
			}

			/// <summary>
			/// Row to start the paging with, gives a possibility to limit result set in an effort to reduce network load
			/// considerations on returning a large amount of data, set up sort , pageSize and PrimaryRowKey (2 key object ids) 
			/// for anyting meaningfull.
			/// </summary>
			[System.ComponentModel.DefaultValue(0)]
			public int StartRow
			{ 
				get {return _StartRow;}
				set{_StartRow = value;}
			}

			/// <summary>
			/// Reference another recently cached result.
			/// </summary>
			[System.ComponentModel.DefaultValue("")]
			public string PagingGuid
			{ 
				// Null on a new instance even though DefaultValue declares an empty string.
				get {return _pagingGuid;}
				set{_pagingGuid = value;}
			}

			/// <summary>
			///  Cleanup parameter for paging mechanism.
			/// </summary>
			[System.ComponentModel.DefaultValue(ComplexCollectionCleanup.AfterLastRow)]
			public ComplexCollectionCleanup Cleanup
			{ 
				// DefaultValue claims AfterLastRow, but a new instance holds the enum's zero
				// value, which is AfterLastRow only if that member is zero.
				get {return _cleanup;}
				set{_cleanup = value;}
			}

		#endregion Properties
	}
}
