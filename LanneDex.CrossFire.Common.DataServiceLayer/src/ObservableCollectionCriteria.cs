/*
 * Holds collection query settings beyond the base criteria: foreign key criteria, possible and
 * root types, a translated where clause, a stored procedure name, a search location, app server
 * URIs and a custom data manipulator. Copies are made by the constructors that take criteria,
 * which go through Copy. ToXml and the string constructor round-trip an instance as text with
 * NetDataContractSerializer. The foreign key lists, possible types and root type have no
 * DataMember mark and are not handled by Copy, so they do not survive that round trip.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using Microsoft.Synchronization.Data;
using System.Globalization;


namespace LanneDex.CrossFire.Common.DataServiceLayer
{

    #region Observable Collection Criteria



    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public class ObservableCollectionCriteria : CollectionCriteria
    {
        /// <summary>
        /// Backing fields for the lazily created properties below; none is a data member, so
        /// serialization skips them.
        /// </summary>
        private List<CollectionCriteria> _fkCriteria;
        private List<ForeignKey> _fkList;
        private List<Type> _possibleTypes;
        private Type _rootType;

        /// <summary>
        /// Serializes this instance, with CLR type information, into an XML string that the string
        /// constructor can read back.
        /// </summary>
        public string ToXml()
        {
            NetDataContractSerializer serializer = new NetDataContractSerializer();
            using (StringWriter sw = new StringWriter())
            {
                using (XmlTextWriter xtw = new XmlTextWriter(sw))
                {
                    serializer.WriteObject(xtw, this);
                    return sw.ToString();
                }
            }
        }


        [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
        public enum SearchType
        {
            [EnumMember]
            Default,
            [EnumMember]
            Journal,
            [EnumMember]
            Audit,
            // a search for the types associated with the words given
            [EnumMember]
            Associated
        }

        #region initialisation

        public ObservableCollectionCriteria()
            : base()
        {
        }
        /// <summary>
        /// Chains to the CollectionCriteria constructor, which runs Copy, then adds what Copy
        /// leaves out. The new lists hold the same elements, so adding to one object's list does
        /// not change the other's. The root type is set on the field, so TypeFullName is not
        /// recomputed.
        /// </summary>
        public ObservableCollectionCriteria(ObservableCollectionCriteria from)
            : this((CollectionCriteria)from)
        {
            if (from._fkCriteria != null)
            {
                _fkCriteria = new List<CollectionCriteria>(from._fkCriteria);
            }
            if (from._fkList != null)
            {
                _fkList = new List<ForeignKey>(from._fkList);
            }
            if (from._possibleTypes != null)
            {
                _possibleTypes = new List<Type>(from._possibleTypes);
            }
            _rootType = from._rootType;
            if (from.TranslatedWhereClause != null)
            {
                TranslatedWhereClause = String.Copy(from.TranslatedWhereClause);
            }
            StoredProcedureName = from.StoredProcedureName;
        }


        /// <summary>
        /// Initialize from an xml string
        /// </summary>
        /// <param name="xml"></param>
        public ObservableCollectionCriteria(string xml)
        {
            // Runs the default base constructor, then fills this instance from the deserialized
            // copy through Copy; members Copy does not handle keep their defaults.
            NetDataContractSerializer serializer = new NetDataContractSerializer();
            using (StringReader sw = new StringReader(xml))
            {
                using (XmlTextReader xtw = new XmlTextReader(sw))
                {
                    // A DTD in the input makes reading fail with an XmlException rather than being
                    // processed.
                    xtw.DtdProcessing = DtdProcessing.Prohibit;
                    // If the root object is not an ObservableCollectionCriteria, as gives null and
                    // this instance stays as constructed.
                    ObservableCollectionCriteria myCopy = serializer.ReadObject(xtw) as ObservableCollectionCriteria;
                    if (myCopy != null)
                    {
                        Copy(myCopy, this);
                    }
                }
            }
        }

        /// <summary>
        /// Copies settings by plain assignment, so reference members such as AppServerUris and
        /// CustomDataManipulatorArgs end up shared by both objects.
        /// </summary>
        public void Copy(CollectionCriteria criteria, ObservableCollectionCriteria copyCriteria)
        {
            // WhereClauseWithSuggestions takes the source where clause only when it is non-empty;
            // otherwise the target's existing value stays.
            if (!string.IsNullOrEmpty(criteria.WhereClause))
                copyCriteria.WhereClauseWithSuggestions = String.Copy(criteria.WhereClause);

            copyCriteria.PageSize = criteria.PageSize;
            copyCriteria.PageNumber = criteria.PageNumber;
            copyCriteria.WhereClause = criteria.WhereClause;
            copyCriteria.Arguments = criteria.Arguments;
            copyCriteria.CollectionOptions = criteria.CollectionOptions;
            copyCriteria.CustomDatabase = criteria.CustomDatabase;
            copyCriteria.Properties = criteria.Properties;
            copyCriteria.TypeFullName = criteria.TypeFullName;
            copyCriteria.Sort = criteria.Sort;

            copyCriteria.InStatementInfo = criteria.InStatementInfo;
            copyCriteria.ReturnRowLimit = criteria.ReturnRowLimit;
            copyCriteria.QueryObjectID = criteria.QueryObjectID;


            // Members of this class are taken only from another ObservableCollectionCriteria; from
            // a plain CollectionCriteria they keep the target's values.
            if (criteria is ObservableCollectionCriteria)
            {
                copyCriteria.StoredProcedureName = (criteria as ObservableCollectionCriteria).StoredProcedureName;
                copyCriteria.CustomDataManipulator = (criteria as ObservableCollectionCriteria).CustomDataManipulator;
                copyCriteria.CustomDataManipulatorArgs = (criteria as ObservableCollectionCriteria).CustomDataManipulatorArgs;
                copyCriteria.Location = (criteria as ObservableCollectionCriteria).Location;
                copyCriteria.ApplyCultureToCriteria = (criteria as ObservableCollectionCriteria).ApplyCultureToCriteria;
                copyCriteria.AppServerUris = (criteria as ObservableCollectionCriteria).AppServerUris;
                copyCriteria.TranslatedWhereClause = (criteria as ObservableCollectionCriteria).TranslatedWhereClause;
            }
        }

        public ObservableCollectionCriteria(CollectionCriteria primaryCriteria)
            : base(primaryCriteria.TypeFullName, string.IsNullOrEmpty(primaryCriteria.WhereClause) ? string.Empty : primaryCriteria.WhereClause.ToUpper(CultureInfo.InvariantCulture),
            primaryCriteria.Arguments)
        {
            Copy(primaryCriteria, this);
        }

        /// <summary>
        /// Gets or sets the fk criteria.
        /// </summary>
        /// <value>The fk criteria.</value>
        public List<CollectionCriteria> ForeignKeyCriteria
        {
            // Creates an empty list on first read, so the getter never returns null; after setting
            // null, the next read creates a fresh empty list.
            get
            {
                if (_fkCriteria == null)
                {
                    _fkCriteria = new List<CollectionCriteria>();
                }
                return _fkCriteria;
            }
            set
            {
                _fkCriteria = value;
            }
        }

        [DataMemberAttribute]
        public List<string> AppServerUris { get; set; }

        public List<ForeignKey> ForeignKeyList
        {
            // Same lazy creation as ForeignKeyCriteria.
            get
            {
                if(_fkList == null)
                {
                    _fkList = new List<ForeignKey>();
                }
                return _fkList;
            }
            set
            {
                _fkList = value;
            }
        }

       
        /// <summary>
        /// Holds the Where clause with all property names translated to field names
        /// </summary>
        [DataMemberAttribute()]
        public string TranslatedWhereClause { get; set; }

        
        [DataMemberAttribute()]
        public string WhereClauseWithSuggestions { get; set; }

        /// <summary>
        /// This is set if we are going to use a stored procedure to get our results.
        /// </summary>
        [DataMemberAttribute()]
        public string StoredProcedureName { get; set; }

        /// <summary>
        /// Gets or sets the possible types.
        /// </summary>
        /// <value>The possible types.</value>
        public List<Type> PossibleTypes
        {
            // Same lazy creation as ForeignKeyCriteria.
            get
            {
                if (_possibleTypes == null)
                {
                    _possibleTypes = new List<Type>();
                }
                return _possibleTypes;
            }
            set
            {
                _possibleTypes = value;
            }
        }

        /// <summary>
        /// Gets or sets the root type.
        /// </summary>
        /// <value>The root type.</value>
        public Type RootType
        {
            get
            {
                return _rootType;
            }
            // The value must not be null, since FullName is read to keep TypeFullName in step;
            // e.g. typeof(string) sets TypeFullName to "System.String".
            set
            {
                _rootType = value;
                TypeFullName = _rootType.FullName;
            }
        }


        [DataMemberAttribute()]
        public SearchType Location { get; set; }

        [DataMemberAttribute()]
        public bool ApplyCultureToCriteria { get; set; }

        [DataMemberAttribute()]
        public string CustomDataManipulator { get; set; }

        [DataMemberAttribute()]
        public object[] CustomDataManipulatorArgs { get; set; }

        #endregion
    }
    #endregion
}
