/*
 * Identifies a query target by type name, integer index or Guid, with QueryType choosing which of
 * these is compared or turned into a query value. Assign fills a key from an ObjectKey or from
 * another key, and ToObjectKey builds an ObjectKey back, carrying the display name through the tag
 * entry "Name". GetFieldValue gives the value to query by, and IsValueDefined reports whether
 * enough is set to query at all. CriteriaExpression compares keys through QueryType, ClassType,
 * Index and Guid.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Shared
{
    [Serializable]
    [TypeConverter(typeof(QueryObjectKeyConverter))]
    public class QueryObjectKey : IExpressionValue, ICloneable
    {
        private string _classType;
        private int _id;
        private string _displayText;
        private string _fieldName;
        private QueryObjectType _comparisionType;
        private string _classFieldName;
        private Guid? _guid;

        public QueryObjectKey()
        {
        }

        /// <summary>
        /// A null type is rejected; QueryType is left at its default value.
        /// </summary>
        public QueryObjectKey(Type type, int id)
        {
            if (null == type)
            {
                throw new ArgumentException("QueryObjectKey type is not specified", "type");
            }
            _classType = type.FullName;
            _id = id;
        }

        public QueryObjectKey(ObjectKey objectKey)
        {
            Assign(objectKey);
        }

        /// <summary>
        /// A shallow copy is enough here since every field is a string or a value type.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public string ClassType
        {
            get { return _classType; }
            set { _classType = value; }
        }

        public int Index
        {
            get { return _id; }
            set { _id = value; }
        }

        public Guid? Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _displayText; }
            set { _displayText = value; }
        }

        public string Field
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }

        public string ClassField
        {
            get { return _classFieldName; }
            set { _classFieldName = value; }
        }

        public QueryObjectType QueryType
        {
            get { return _comparisionType; }
            set { _comparisionType = value; }
        }

        /// <summary>
        /// True when no class field is named; Assign(QueryObjectKey) then keeps this key's own
        /// QueryType.
        /// </summary>
        public bool IsFixedTypeSelection()
        {
            return (string.IsNullOrEmpty(ClassField));
        }

        public bool IsValueDefined()
        {
            Type classType = DataUtilities.FindTypeByName(ClassType);

            // A GUID key with a Guid counts as defined even when ClassType does not resolve to a
            // type.
            if ((QueryType == QueryObjectType.GUID) && Guid.HasValue)
            {
                return true;
            }

            if (classType != null)
            {
                // It lets to add type any instance of this type
                if (QueryType == QueryObjectType.Type)
                {
                    return true;
                }

                // Index 0 is taken as unset, so a resolvable key with id 0 is undefined unless
                // QueryType is Type.
                if (Index != 0)
                {
                    return true;
                }
            }

            return false;
        }

        public object GetFieldValue()
        {
            object value = null;
            // Without a Field name no value is produced and null is returned; a GUID key without a
            // Guid also yields null.
            if (!string.IsNullOrEmpty(Field))
            {
                switch (QueryType)
                {
                    case QueryObjectType.Index:
                        value = Index;
                        break;
                    case QueryObjectType.Type:
                        value = ClassType;
                        break;
                    case QueryObjectType.QueryObjectType:
                        // Builds the ObjectKey text for the type with id 0; an empty ClassType
                        // gives an empty string, which the replacement below leaves unchanged.
                        string queryByTypeOnlyObjectKey = string.IsNullOrEmpty(ClassType) ? "" : new ObjectKey(DataUtilities.FindTypeByName(ClassType), 0).ToString();

                        // It means query by type only (QueryValue is zero)
                        // We are building Regex expression here
                        // We want to receive query result object and query by : ObjectTypeReporter.12345678 to extract whole types
                        // Result objects for: ClassType="Tests.OwnObjectType1", QueryText="Name=ObjectTypeReporter.12345678",QueryType="QueryObjectType"
                        // Client: Tests.OwnObjectType1(12345678)
                        // Server: Tests.OwnObjectType1<ObjectID>12345678, Tests.OwnObjectType1<ObjectID>87654321
                        var regexExpression = new Regex("<ObjectID>\\d+");  // we are extracting ObjectID which is latest element it our query string
                        value = regexExpression.Replace(queryByTypeOnlyObjectKey, "<ObjectID>%"); // and we are changing it to % for querying, in result we will receive all types
                        break;
                    case QueryObjectType.GUID:
                        value = Guid;
                        break;
                }
            }
            return value;
        }

        /// <summary>
        /// objectKey must not be null. A key with a value becomes an Index key, or a GUID key when
        /// its first value is a Guid; a type-only key with a class type becomes a Type key named
        /// after the translated type name; otherwise a non-empty Guid makes it a GUID key.
        /// </summary>
        public QueryObjectKey Assign(ObjectKey objectKey)
        {
            // fill QueryObjectKey with all values of ObjectKey
            ClassType = objectKey.TypeFullName;
            if (!DataUtilities.IsObjectKeyTypeOnly(objectKey))
            {
                // it is still necessary to assign Object ID, even if it is placeholder for value to change
                // in case this query object key is used for creating query
                if (objectKey.Values[0] is Int32)
                {
                    // A first value that is not an int, such as a Guid, leaves Index as it was.
                    Index = ((int)objectKey.Values[0]);
                }

                QueryType = QueryObjectType.Index;
            
                if (objectKey.Tag.ContainsKey("Name"))
                {
                    Name = (objectKey.Tag)["Name"] as string;
                }

                // Guid.Empty is stored as no Guid, so IsValueDefined and ToObjectKey treat it as
                // absent.
                Guid = objectKey.Guid == System.Guid.Empty ? null : objectKey.Guid;

                if (objectKey.Values[0] is System.Guid)
                {
                    QueryType = QueryObjectType.GUID;
                }
            }
            else if (objectKey.ClassType != null)
            {
                QueryType = QueryObjectType.Type;
                Name = objectKey.ClassType == null ? null : CoreUtilities.GetTranslatedNameFromType(objectKey.ClassType);
            }
            else if(objectKey.Guid != System.Guid.Empty)
            {
                QueryType = QueryObjectType.GUID;
            }

            return this;
        }

        /// <summary>
        /// Field and ClassField are not copied; QueryType is copied only when this key has a
        /// ClassField, otherwise its own QueryType is kept.
        /// </summary>
        public QueryObjectKey Assign(QueryObjectKey objectKey)
        {
            ClassType = objectKey.ClassType;
            Index = objectKey.Index;
            Name = objectKey.Name;
            Guid = objectKey.Guid;
            if (!IsFixedTypeSelection())
            {
                QueryType = objectKey.QueryType;
            }
            return this;
        }

        public override string ToString()
        {
            // Shows the display name, or an empty string when none is set.
            return Name == null ? "" : Name;
        }

        public ObjectKey ToObjectKey()
        {
            ObjectKey key = null;
            // Returns null when neither a Guid nor a ClassType is set; Name travels in the tag,
            // where Assign(ObjectKey) reads it back.
            if (Guid.HasValue || ClassType != null)
            {
                key = new ObjectKey(ClassType, Index);
                key.Tag["Name"] = Name;
                if (Guid.HasValue)
                {
                    key.Guid = Guid.Value;
                }
            }
            return key;
        }
    }
}
