using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Shared.Properties;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Wraps the data needed to make a message type specific trigger or log query.
    /// </summary>
    [Serializable]
    public class MessageTypeQueryExpression : IExpressionValue
    {
        /// <summary>The MessageType field constant</summary>
        public const string MessageTypeFieldName = "MessageType";
        /// <summary>The ObjectIdentity field constant</summary>
        public const string ObjectFieldName = "ObjectIdentity";
        /// <summary>The PrimaryObjectIdentity field constant.</summary>
        public const string PrimaryObjectFieldName = "PrimaryObjectIdentity";

        /// <summary>The PrimaryObjectName field constant.</summary>
        public const string PrimaryObjectNameFieldName = "PrimaryObjectName";
        /// <summary>The SecondaryObjectIdentity field constant.</summary>
        public const string SecondaryObjectFieldName = "SecondaryObjectIdentity";
        /// <summary>The ThirdObjectIdentity field constant.</summary>
        public const string ThirdObjectFieldName = "ThirdObjectIdentity";
        /// <summary>The FourthObjectIdentity field constant.</summary>
        public const string FourthObjectFieldName = "FourthObjectIdentity";
        /// <summary>The XmlMessage field constant.</summary>
        public const string XmlMessage = "XmlMessage";

        private List<MessageTypeQueryCriteria> _criteria = new List<MessageTypeQueryCriteria>();
        /// <summary>
        /// A single instance shared by all expressions. It is also the lock object in
        /// MessageTypeHandler.
        /// </summary>
        private static NextGenMessageTypeBase _messageTypes = new JournalLogTypeBase();
        private IActivityMessageType _messageTypeHandler;

        /// <summary>
        /// Creates a new instance of the MessageTypeQueryExpression class.
        /// </summary>
        public MessageTypeQueryExpression()
        {
        }

        /// <summary>
        /// Creates a new instance of the MessageTypeQueryExpression class which holds
        /// the criteria of the given argument.
        /// </summary>
        /// <param name="src">An instance whose criteria should be taken over.</param>
        public MessageTypeQueryExpression(MessageTypeQueryExpression src)
        {
            // Adds the same criteria instances, not copies, so a value changed through one
            // expression shows in the other.
            foreach (MessageTypeQueryCriteria criteria in src._criteria)
            {
                AddCriteria(criteria);
            }
        }

        /// <summary>
        /// Copies the values from the given expression (already existing criteria in this expression
        /// are not touched).
        /// </summary>
        /// <param name="sourceEexpression">The expression to copy from.</param>
        public void CopyValuesFrom(MessageTypeQueryExpression sourceEexpression)
        {
            // Only criteria already in this expression are updated. Source criteria with no
            // matching FieldName are ignored, and unmatched criteria here keep their values.
            foreach (MessageTypeQueryCriteria criteria in _criteria)
            {
                MessageTypeQueryCriteria sourceCriteria = sourceEexpression._criteria.Find(item => item.FieldName == criteria.FieldName);
                if (sourceCriteria != null)
                {
                    ICloneable cloneableValue = sourceCriteria.Value as ICloneable;
                    // The operator must be set before the value, because changing
                    // SelectedOperatorName clears Value.
                    criteria.SelectedOperatorName = sourceCriteria.SelectedOperatorName;
                    criteria.Value = (cloneableValue != null) ? cloneableValue.Clone() : sourceCriteria.Value;
                }
            }
        }

        /// <summary>
        /// Clears all values set in the criteria.
        /// </summary>
        public void ClearValues()
        {
            foreach (MessageTypeQueryCriteria criteria in _criteria)
            {
                criteria.Value = null;
            }
        }

        /// <summary>
        /// Gets or sets the criteria list.
        /// </summary>
        public MessageTypeQueryCriteria[] Criteria
        {
            get
            {
                // A new array each call. Changing the array leaves the expression alone, but its
                // elements are the same criteria instances.
                return _criteria.ToArray();
            }
            set
            {
                // AddRange must run before MessageTypeHandler is read, because the handler is
                // chosen from the MessageType criterion in this list. A handler already cached is
                // kept.
                _criteria.Clear();
                _criteria.AddRange(value);
                //Now if all of the default criterias are defined, the value of the IDs have to be restored.
                MessageTypeQueryExpression defaultExpression = MessageTypeHandler.DefaultExpression;
                defaultExpression.CopyValuesFrom(this);
                _criteria.Clear();
                // The stored list ends up as the handler's default criteria with values copied in
                // by FieldName. Incoming fields missing from the default are dropped.
                _criteria.AddRange(defaultExpression._criteria);
            }
        }

        /// <summary>
        /// Adds a criteria.
        /// </summary>
        /// <param name="criteria">The new criteria.</param>
        public void AddCriteria(MessageTypeQueryCriteria criteria)
        {
            _criteria.Add(criteria);
        }

        /// <summary>
        /// Removes a criteria.
        /// </summary>
        /// <param name="fieldName">The field name of the criteria that should be removed.</param>
        /// <returns>True if the criteria was found and removed.</returns>
        public bool RemoveCriteria(string fieldName)
        {
            bool retval = false;
            MessageTypeQueryCriteria expressionToRemove = FindCriteria(fieldName);
            if (expressionToRemove != null)
            {
                retval = _criteria.Remove(expressionToRemove);
            }
            return retval;
        }

        /// <summary>
        /// Finds a criteria in this expression.
        /// </summary>
        /// <param name="fieldName">The field name that should match the expression.</param>
        /// <returns>The criteria or null if not found.</returns>
        public MessageTypeQueryCriteria FindCriteria(string fieldName)
        {
            // Returns the first match only, so with duplicate field names RemoveCriteria removes
            // only the first.
            return _criteria.Find(delegate(MessageTypeQueryCriteria item) { return item.FieldName == fieldName; });
        }

        public override string ToString()
        {
            string result = string.Empty;
            // Criteria without a value are skipped, and the rest are joined by ";" and a line
            // break.
            foreach (MessageTypeQueryCriteria criteria in Criteria)
            {
                if (criteria.Value != null)
                {
                    if (!string.IsNullOrEmpty(result))
                    {
                        result = result + ";" + Environment.NewLine;
                    }
                    result = result + criteria.ToString();
                }
            }
            if (string.IsNullOrEmpty(result))
            {
                result = Resources.MessageTypeQuery_Ignored;
            }
            return result;
        }

        public string MessageTypeName
        {
            get
            {
                // Without a MessageType criterion holding a RuntimeEnum, this falls back to the
                // base filter type name.
                MessageTypeQueryCriteria typeCriteria = _criteria.Find(item => (item.FieldName == MessageTypeFieldName));
                RuntimeEnum messageTypeSubValue = (typeCriteria != null) ? typeCriteria.Value as RuntimeEnum : null;
                return (messageTypeSubValue != null) ? messageTypeSubValue.Name : _messageTypes.FilterBase.FullName;
            }
        }

        public IActivityMessageType MessageTypeHandler
        {
            get
            {
                // Double-checked lock on the shared static instance. Once set, the handler is not
                // resolved again, even if the MessageType value changes later.
                if (_messageTypeHandler == null)
                {
                    lock (_messageTypes)
                    {
                        if (_messageTypeHandler == null)
                        {
                            _messageTypeHandler = _messageTypes.GetInstanceFromName(MessageTypeName) as IActivityMessageType;
                        }
                    }
                }
                return _messageTypeHandler;
            }
        }
    }
}
