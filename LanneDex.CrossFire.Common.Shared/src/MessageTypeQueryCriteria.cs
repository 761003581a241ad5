using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Shared.Properties;
using System.Xml.Serialization;
using System.ComponentModel;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// A single criteria in a MessageTypeQueryExpression.
    /// </summary>
    [Serializable]
    public sealed class MessageTypeQueryCriteria : IExpressionValue, IQueryPropertyInfo
    {
        /// <summary>
        /// For the tag-based constructors this holds the composed path, e.g. field "XmlMessage" and
        /// tag "ActivityCode" give "XmlMessage//LogMessage/ActivityCode". FindCriteria and
        /// CopyValuesFrom match on this full string.
        /// </summary>
        private string _fieldName;
        private object _value;
        /// <summary>
        /// Empty means no explicit choice, and SelectedOperatorName then falls back to the default
        /// operator name.
        /// </summary>
        private string _selectedOperatorName = string.Empty;
        private string _defaultOperatorName = string.Empty;
        /// <summary>
        /// Keyed by OperatorDefinition.Name, the operator's enum text. Every lookup through
        /// SelectedOperatorName depends on this key form.
        /// </summary>
        private Dictionary<string, OperatorDefinition> _supportedQueryOperators;
        private string _fieldCaption;
        private string _fieldTypeName;
        private IQueryEditorAdapter _editorAdapter;

        /// <summary>
        /// Creates a new instance of the MessageTypeQueryCriteria class.
        /// </summary>
        private MessageTypeQueryCriteria()
        {
            // Created here so the single-operator constructor can Add to it. The params
            // constructor replaces it entirely.
            _supportedQueryOperators = new Dictionary<string, OperatorDefinition>();
        }

        /// <summary>
        /// Creates a new instance of the MessageTypeQueryCriteria class.
        /// </summary>
        /// <param name="fieldName">The field name with which the criteria should be created.</param>
        internal MessageTypeQueryCriteria(string fieldName)
            : this()
        {
            _fieldName = fieldName;
        }

        /// <summary>
        /// Creates a new instance of the MessageTypeQueryCriteria class.
        /// </summary>
        /// <param name="fieldName">The field name with which the criteria should be created.</param>
        /// <param name="fieldCaption">The field display name with which the criteria should be created.</param>
        /// <param name="fieldTypeName">The field type name with which the criteria should be created.</param>
        /// <param name="expressionOperator">The operator of the criteria.</param>
        /// <param name="editorAdapterTypeName">The editor adapter type name of the criteria.</param>
        public MessageTypeQueryCriteria(string fieldName, string fieldCaption, string fieldTypeName, QueryOperator expressionOperator, string editorAdapterTypeName)
            : this(fieldName)
        {
            _fieldCaption = fieldCaption;
            _fieldTypeName = fieldTypeName;
            OperatorDefinition operDefinition = new OperatorDefinition(expressionOperator, editorAdapterTypeName);
            // The one operator given becomes both the only supported operator and the default.
            _supportedQueryOperators.Add(operDefinition.Name, operDefinition);
            _defaultOperatorName = operDefinition.Name;
        }

        /// <summary>
        /// Creates a new instance of the MessageTypeQueryCriteria class.
        /// </summary>
        /// <param name="fieldName">The field name with which the criteria should be created.</param>
        /// <param name="tagName">The field Tag part.</param>
        /// <param name="fieldCaption">The field display name with which the criteria should be created.</param>
        /// <param name="fieldTypeName">The field type name with which the criteria should be created.</param>
        /// <param name="expressionOperator">The operator of the criteria.</param>
        /// <param name="editorAdapterTypeName">The editor adapter type name of the criteria.</param>
        public MessageTypeQueryCriteria(string fieldName, string tagName, string fieldCaption, string fieldTypeName, QueryOperator expressionOperator, string editorAdapterTypeName)
            : this(fieldName + "//LogMessage/" + tagName, fieldCaption, fieldTypeName, expressionOperator, editorAdapterTypeName)
        {
        }

        /// <summary>
        /// Creates a new instance of the MessageTypeQueryCriteria class.
        /// </summary>
        /// <param name="fieldName">The field name with which the criteria should be created.</param>
        /// <param name="fieldCaption">The field display name with which the criteria should be created.</param>
        /// <param name="fieldTypeName">The field type name with which the criteria should be created.</param>
        /// <param name="operDefinitions">The supported operators with the criteria.</param>
        public MessageTypeQueryCriteria(string fieldName, string fieldCaption, string fieldTypeName, params OperatorDefinition[] operDefinitions)
            : this(fieldName)
        {
            _fieldCaption = fieldCaption;
            _fieldTypeName = fieldTypeName;
            // ToDictionary throws ArgumentException if two definitions share the same operator.
            _supportedQueryOperators = operDefinitions.ToDictionary(operDef => (operDef.Name));
            // The first definition is the default. An empty array throws IndexOutOfRangeException
            // here.
            _defaultOperatorName = operDefinitions[0].Name;
        }

        /// <summary>
        /// Creates a new instance of the MessageTypeQueryCriteria class.
        /// </summary>
        /// <param name="fieldName">The field name with which the criteria should be created.</param>
        /// <param name="tagName">The field Tag part.</param>
        /// <param name="fieldCaption">The field display name with which the criteria should be created.</param>
        /// <param name="fieldTypeName">The field type name with which the criteria should be created.</param>
        /// <param name="operDefinitions">The supported operators with the criteria.</param>
        public MessageTypeQueryCriteria(string fieldName, string tagName, string fieldCaption, string fieldTypeName, params OperatorDefinition[] operDefinitions)
            : this(fieldName + "//LogMessage/" + tagName, fieldCaption, fieldTypeName, operDefinitions)
        {
        }

        /// <summary>
        /// Creates a new instance of the MessageTypeQueryCriteria class.
        /// </summary>
        /// <param name="originalCriteria">The instance that should be cloned.</param>
        public MessageTypeQueryCriteria(MessageTypeQueryCriteria originalCriteria)
        {
            // The editor adapter instance is shared with the original, not cloned.
            _editorAdapter = originalCriteria._editorAdapter;
            // The clone gets its own dictionary, so adding or removing operators on one does not
            // affect the other.
            _supportedQueryOperators = originalCriteria._supportedQueryOperators.Values.Select(operDef => new OperatorDefinition(operDef)).ToDictionary(operDef => (operDef.Name));
            _defaultOperatorName = originalCriteria._defaultOperatorName;
            _fieldCaption = originalCriteria._fieldCaption;
            _fieldName = originalCriteria._fieldName;
            _fieldTypeName = originalCriteria._fieldTypeName;
            _selectedOperatorName = originalCriteria._selectedOperatorName;
            // Values implementing ICloneable are cloned. Any other reference value is shared with
            // the original.
            ICloneable cloneableValue = originalCriteria._value as ICloneable;
            _value = (cloneableValue != null) ? cloneableValue.Clone() : originalCriteria._value;
        }

        /// <summary>
        /// Gets or sets the field name of this criteria.
        /// </summary>
        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }

        /// <summary>
        /// Gets or sets the criteria operator name.
        /// </summary>
        /// <remarks>
        /// If no operator is specified, the value of DefaultOperatorName is returned.
        /// </remarks>
        public string SelectedOperatorName
        {
            get
            {
                // Returns empty only when no default was set, as with the fieldName-only
                // constructor.
                return string.IsNullOrEmpty(_selectedOperatorName) ? _defaultOperatorName : _selectedOperatorName;
            }
            set
            {
                // The comparison is against the stored field, not the fallback. Assigning the
                // default name while none is selected still counts as a change.
                if (value != _selectedOperatorName)
                {
                    _selectedOperatorName = value;
                    // The cached adapter and the value were built for the old operator, so both
                    // are dropped. Setting the same name again keeps them.
                    _editorAdapter = null;
                    Value = null;
                }
            }
        }

        /// <summary>
        /// Value for value based operators.
        /// </summary>
        public object Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        public OperatorDefinition SelectedOperator
        {
            get
            {
                // Throws KeyNotFoundException if the selected name is not a supported operator.
                // ExpressionOperator and EditorAdapterTypeName look it up the same way.
                return _supportedQueryOperators[SelectedOperatorName];
            }
        }

        /// <summary>
        /// Not written by XmlSerializer, together with caption, type name and editor adapter.
        /// MessageTypeQueryExpression.Criteria restores them by copying values into the handler's
        /// default expression.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<OperatorDefinition> SupportedOperators
        {
            get
            {
                return _supportedQueryOperators.Values;
            }
        }

        [XmlIgnore]
        public string FieldCaption
        {
            get
            {
                return _fieldCaption;
            }
            set
            {
                _fieldCaption = value;
            }
        }

        [XmlIgnore]
        public string FieldTypeName
        {
            get
            {
                return _fieldTypeName;
            }
            set
            {
                _fieldTypeName = value;
            }
        }

        [XmlIgnore]
        public QueryOperator ExpressionOperator
        {
            get
            {
                return _supportedQueryOperators[SelectedOperatorName].Operator;
            }
        }

        [XmlIgnore]
        public string EditorAdapterTypeName
        {
            get
            {
                return _supportedQueryOperators[SelectedOperatorName].EditorAdapter;
            }
        }

        #region IQueryPropertyInfo Members

        public Type PropertyType
        {
            get
            {
                // Resolved from the type name on every call; nothing is cached.
                return DataUtilities.FindTypeByName(FieldTypeName);
            }
        }

        public string PropertyName
        {
            get
            {
                return FieldName;
            }
        }

        public Type ReflectedType
        {
            get
            {
                // Always typeof(Type), whatever the field's own type.
                return typeof(Type);
            }
        }

        public ExtendedDataColumn ExtendedInfo
        {
            get { return null; }
        }

        public object[] Attributes
        {
            get
            {
                return null;
            }
        }

        public PropertyDescriptor GetPropertyDescriptor()
        {
            return null;
        }

        public IQueryEditorAdapter GetEditorAdapter()
        {
            // Built on first use and cached until SelectedOperatorName changes. Returns null when
            // the selected operator has no adapter type name.
            if (_editorAdapter == null && !string.IsNullOrEmpty(EditorAdapterTypeName))
            {
                _editorAdapter = QueryValueAdapterAttribute.GetEditorAdapter(EditorAdapterTypeName, ExpressionOperator);
            }
            return _editorAdapter;
        }

        #endregion

        public override string ToString()
        {
            // A criteria without a value is shown as ignored, whatever its operator.
            string result = Resources.MessageTypeQuery_Ignored;
            if (Value != null)
            {
                string stringValue = Value.ToString();
                // Strings are also IEnumerable, so they are excluded to keep them from being split
                // into characters. A list of 1, 2, 3 prints as "{ 1, 2, 3 }".
                if (Value is System.Collections.IEnumerable && (!(Value is string)))
                {
                    stringValue = string.Empty;
                    foreach (object item in (Value as System.Collections.IEnumerable))
                    {
                        stringValue += string.Format("{0}{1}", string.IsNullOrEmpty(stringValue) ? "" : ", ", item);
                    }
                    stringValue = "{ " + stringValue + " }";
                }
                // Passed as caption, operator, value text. Where each appears is set by the
                // resource format.
                result = string.Format(Resources.MessageTypeQuery_CriteriaFormat, FieldCaption, ExpressionOperator, stringValue);
            }
            return result;
        }

        /// <summary>
        /// A value type, so reads from SupportedOperators or SelectedOperator return copies.
        /// Changing a copy does not change the entry held by the criteria.
        /// </summary>
        public struct OperatorDefinition
        {
            /// <summary>
            /// Calling this() zero-initialises the struct before its auto-properties are assigned.
            /// </summary>
            public OperatorDefinition(QueryOperator queryOperator, string adapterTypeName = "")
                : this()
            {
                Operator = queryOperator;
                EditorAdapter = adapterTypeName;
            }

            public OperatorDefinition(OperatorDefinition source)
                : this()
            {
                Operator = source.Operator;
                EditorAdapter = source.EditorAdapter;
            }

            public string Name
            {
                get
                {
                    // The enum member text, e.g. QueryOperator.Equals gives "Equals". It serves as
                    // the dictionary key and as the value of SelectedOperatorName.
                    return Operator.ToString();
                }
            }

            public string DisplayName
            {
                get
                {
                    // Translated text for display only; it is never used as a key.
                    return Utilities.GetEnumTranslatedValue(Operator);
                }
            }

            public QueryOperator Operator
            {
                get;
                set;
            }

            public string EditorAdapter
            {
                get;
                set;
            }
        }
    }
}
