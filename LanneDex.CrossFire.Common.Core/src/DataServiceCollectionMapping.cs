/*
 * Describes a parent-child link between two types by their full names and matching lists of link
 * property names, keyed by a name of the form Parent_Child. A mapping that is not an outer join
 * keeps a reverse mapping (child to parent, marked as outer join) in InnerJoinMapping. The
 * constructors that take arguments, the OuterJoin setter and the post-deserialization hook create
 * or clear that reverse mapping to match OuterJoin. Equality, hashing and ordering look only at
 * MappingName.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.Serialization;



namespace LanneDex.CrossFire.Common.Core
{


	[Serializable]
	[DataContract(Namespace="LanneDex.CrossFire.Common.DataServiceLayer")]
	[XmlRoot(Namespace="http://LanneDex.CrossFire.Common.DataServiceLayer/2007/04", IsNullable=false)]
    public class DataServiceCollectionMapping : IEquatable<DataServiceCollectionMapping>, IComparable
    {

		[DataMember]
        private string _mappingName;
		[DataMember]
        private string _parentTypeFullName;
		[DataMember]
        private string _childTypeFullName;
		[DataMember]
        private string[] _parentLinkProperties;
		[DataMember]
        private string[] _childLinkProperties;
		[DataMember]
        private bool _outerJoin;

		[DataMember]
		private DataServiceCollectionMapping _innerJoinMapping;



        /// <summary>
        /// Leaves every field unset, including a false OuterJoin with no reverse mapping. Set the
        /// properties afterwards, assigning OuterJoin last, because setting it to false joins the
        /// link property arrays.
        /// </summary>
        public DataServiceCollectionMapping()
        {
        }

        public DataServiceCollectionMapping( string parentTypeFullName,
                                             string childTypeFullname,
                                             string parentLinkProperties,
                                             string childLinkProperties,
                                             bool outerJoin )
        {
            _mappingName = parentTypeFullName + "_" + childTypeFullname;

            _parentTypeFullName = parentTypeFullName;
            _childTypeFullName = childTypeFullname;

            // Split does not trim, so "Id, Code" yields "Id" and " Code"; a null list throws here.
            _parentLinkProperties = parentLinkProperties.Split(',');
            _childLinkProperties = childLinkProperties.Split(',');
            _outerJoin = outerJoin;

            if (!_outerJoin)
            {
                // The reverse mapping swaps parent and child and is built with outerJoin true, so
                // it makes no reverse mapping of its own and the chain stops at one level.
                // Example: Order/Line on "Id"/"OrderId" yields Line_Order on "OrderId"/"Id".
                _innerJoinMapping = new DataServiceCollectionMapping(childTypeFullname, parentTypeFullName, String.Join(",", _childLinkProperties), String.Join(",", _parentLinkProperties), true);
            }
        }

        public DataServiceCollectionMapping( Type parentType, 
                                             Type childType, 
                                             string[] parentLinkProperties, 
                                             string[] childLinkProperties, 
                                             bool outerJoin )
        {
            _mappingName = parentType.FullName + "_" + childType.FullName;
            
            _parentTypeFullName			= parentType.FullName;
            _childTypeFullName			= childType.FullName;
            _parentLinkProperties		= parentLinkProperties;
            _childLinkProperties		= childLinkProperties;
            _outerJoin					= outerJoin;

			if (!_outerJoin)
			{
				// Unlike the string constructor, this passes the same array instances to the
				// reverse mapping, so changing an element in one mapping's link arrays changes the
				// other's.
				_innerJoinMapping = new DataServiceCollectionMapping(childType, parentType, _childLinkProperties, _parentLinkProperties, true);
			}
        }

        public DataServiceCollectionMapping( Type parentType, 
                                             Type childType, 
                                             string[] parentLinkProperties, 
                                             string[] childLinkProperties )
            : this(parentType,
                   childType,
                   parentLinkProperties,
                   childLinkProperties,
                   false)
        {
        }


        public string MappingName
        {
            get
            {
                // Fills in a missing name lazily, for example after the parameterless constructor
                // and setting both type names. Once set, the name is not recomputed when the type
                // names change.
                if (String.IsNullOrEmpty(_mappingName))
                {
                    _mappingName = _parentTypeFullName + "_" + _childTypeFullName;
                }

                return _mappingName;
            }
            set
            {
                _mappingName = value;
            }
        }

        public string ParentTypeFullName
        {
            get
            {
                return _parentTypeFullName;
            }
            set
            {
                _parentTypeFullName = value;
            }
        }

        public string ChildTypeFullName
        {
            get
            {
                return _childTypeFullName;
            }
            set
            {
                _childTypeFullName = value;
            }
        }

        public string[] ParentLinkProperties
        {
            get
            {
                return _parentLinkProperties;
            }
            set
            {
                _parentLinkProperties = value;
            }
        }

        public string[] ChildLinkProperties
        {
            get
            {
                return _childLinkProperties;
            }
            set
            {
                _childLinkProperties = value;
            }
        }

        public bool OuterJoin
        {
            get
            {
                return _outerJoin;
            }
            set
            {
                _outerJoin = value;

                // Link property arrays must be set before assigning false, since String.Join
                // throws on a null array. An existing reverse mapping is kept as is rather than
                // rebuilt from the current fields.
                if (value)
                {
                    _innerJoinMapping = null;
                }
                else
                {
                    if (_innerJoinMapping == null)
                    {
                        _innerJoinMapping = new DataServiceCollectionMapping(_childTypeFullName, _parentTypeFullName, String.Join(",", _childLinkProperties), String.Join(",", _parentLinkProperties), true);
                    }
                }
            }
        }




		[OnDeserialized]
		void OnDeserialized(StreamingContext sc)
		{
			// Runs the setter on the deserialized flag so the reverse mapping is cleared or
			// created to match it, reusing one that was itself deserialized.
			OuterJoin = _outerJoin;

			if (String.IsNullOrEmpty(_mappingName))
			{
				_mappingName = _parentTypeFullName + "_" + _childTypeFullName;
			}
		}

		public DataServiceCollectionMapping InnerJoinMapping
		{
			get
			{
				return _innerJoinMapping;
			}
		}

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // obj must be a non-null DataServiceCollectionMapping, because the cast result is
            // dereferenced; the comparison is culture-sensitive.
            return string.Compare(MappingName, (obj as DataServiceCollectionMapping).MappingName);
        }

        #endregion


        #region IEquatable<DataServiceCollectionMapping> Members

        public override bool Equals(object obj)
        {
            return this.Equals(obj as DataServiceCollectionMapping);
        }

        public bool Equals(DataServiceCollectionMapping other)
        {
            if (other == null)
            {
                return false;
            }

            // Mappings with the same name are equal even if their link properties or join kind
            // differ.
            return (string.Compare(this.MappingName, other.MappingName) == 0);
        }

        public override int GetHashCode()
        {
            // Uses the current culture, as string.Compare does in Equals, so names that compare
            // equal hash alike.
            return StringComparer.CurrentCulture.GetHashCode(MappingName);
        }

        #endregion
    }
}
