/*
 * Represents a persisted journal log entry whose type and text are resolved from its formatter ID,
 * and whose partition key maps to an integer PartitionID. LogType and MessageText call the shared
 * message-format lookups in JournalMessageFormats and JournalFormatObjects. Reading MessageText
 * can also recompute the stored FormatObjectID. Alongside are a trigger context, two runtime enums
 * listing message-type names, and two query value adapters. The adapters rewrite one criteria
 * expression into several: one matches a value against both object names, the other adds a
 * type-equality criterion per derived type when IsOfTypes is used while a journal trigger context
 * is defined.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using TraceLevel = System.Diagnostics.TraceLevel;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Common.Objects
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [PersistentClassAttribute("JournalLogView", true)]
    [Guid("D5AF84E8-C54F-4005-98E7-2DCF4C188DF8")]
    [ClassDescription(typeof(JournalLog), "JournalLogDescription")]
    [UserSelectable]
    public class JournalLog : JournalLogBase, IJournalLog
    {
        /// <summary>
        /// Get the log class
        /// Use to decide if the log is connected to a journal log or a event log 
        /// </summary>
        public override System.Type ClassType
        {
            // GetType returns the runtime type, so a subclass instance reports its own class
            // rather than JournalLog.
            get { return this.GetType(); }    
        }

        public override string LogType
        {
            // Three cases by FormatterID. Zero or negative gives an empty string. At or above the
            // threshold, the stored MessageType is returned as is. Anything between, say 5, goes
            // through JournalMessageFormats.Format with MessageType, the ID and Culture.
            get 
            {
                // Some of test harness tests, i.e. InitiateLockdown and PartitionDefines 
                // set ID = 0 to avoid further database updates
                if (FormatterID <= 0)
                {
                    return string.Empty;
                }

                // Objects are now stored in new format and we can temporarily bypass unnecessary heavy check below
                if (FormatterID >= 200000000)
                {
                    return this.MessageType;
                }
                // Convert from IDs to message 

                return LanneDex.CrossFire.Common.LogMessageFormats.JournalMessageFormats.Format(
                                    MessageType, 
                                    FormatterID,
                                    this.MessageType,
                                    this.Culture);

            }
        }


        /// <summary>
        /// Convert xml message to Format... using in server
        /// </summary>
        public virtual int FormatId(int typeId)
        {
            // Computes an ID from MessageType, the given typeId and XmlMessage and only returns
            // it. Unlike UpdateFormatID, it does not store the result in FormatObjectID.
            return LanneDex.CrossFire.Common.LogMessageFormats.JournalFormatObjects.FormatId(
                                                                    MessageType,
                                                                    typeId,
                                                                    XmlMessage);
        }


        /// <summary>
        /// Get the text for this message.
        /// </summary>
        public override String MessageText
        {
            get
            {
                // For a client of type CrossFire the text is always empty, and no format lookup or
                // ID update happens.
                if (ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.CrossFire)
                {
                    return string.Empty;
                }

                // When FormatterID is below 1, this getter assigns FormatObjectID from
                // MessageType, MessageOptionID and XmlMessage before delegating, so a read can
                // change the object's state.
                if (FormatterID < 1)
                {
                    FormatObjectID = LanneDex.CrossFire.Common.LogMessageFormats.JournalFormatObjects.FormatId(
                                                                            MessageType,
                                                                            MessageOptionID,
                                                                            XmlMessage);   
                }

                return base.MessageText;
            }
        }


        /// <summary>
        /// Update the FormatObjectID based on XmlMessage and MessageOptionId
        /// </summary>
        public void UpdateFormatID()
        {
            // the formatter id can't be 0 as it is the format for "Unknown XML format (invalid form)". 
            this.FormatObjectID = LanneDex.CrossFire.Common.LogMessageFormats.JournalFormatObjects.FormatId(
                                                                    MessageType,
                                                                    MessageOptionID,
                                                                    XmlMessage);
        }

        /// <summary>
        /// Partion object of the log, return a new partition object 
        /// if the property is not set
        /// </summary>
        public override ObjectKey PartitionKey
        {
            get
            {
                // A missing or non-positive PartitionID still yields a key, with ID 0, never null.
                if (PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);   
                }

                return new ObjectKey(typeof(Partition), PartitionID);
            }

            set
            {
                // A null key, null Values or null first value all fall back to the application
                // server's default partition ID instead of storing 0.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    // Only the first value is read, and it is unboxed straight to int, so it must
                    // be a boxed int; another numeric type such as long fails the cast.
                    PartitionID = (int) (value.Values[0]); 
                }
            }
        }

        /// <summary>
        /// If this property is true, do not forward the journal.
        /// </summary>
        [DataMember]
        public virtual bool NoForward { get; set; }
    }

    /// <summary>
    /// ObjectIdentityQueryValueAdapterAttribute only rewrites IsOfTypes criteria when a context of
    /// the IJournalTriggerContext interface is defined in ContextManager.
    /// </summary>
    public class JournalTriggerContext : IJournalTriggerContext
    {
        public bool IsDefined
        {
            get { return true; }
        }
    }

    /// <summary>
    /// Values are built from the derived type names in LogTypeBases, and display names are resolved
    /// through the matching LogTypeBases instance.
    /// </summary>
    public class MessageTypeRuntimeEnum : RuntimeEnum
    {
        protected MessageTypeRuntimeEnum() : base()
        {
        }

        public MessageTypeRuntimeEnum(string value) : base(value)
        {
        }

        public override IEnumerable<RuntimeEnum> GetValues()
        {
            List<RuntimeEnum> list = new List<RuntimeEnum>();
            // Creates one enum value for each derived type name, in the order DerivedTypeNames
            // yields them.
            foreach (var typeName in LanneDex.CrossFire.Common.LogMessageFormats.JournalFormatObjects.LogTypeBases.DerivedTypeNames)
            {
                var e = new MessageTypeRuntimeEnum(typeName);
                list.Add(e);
            }
            return list;
        }

        public override string GetTranslatedName(CultureInfo cuture)
        {
            // Looks up the LogTypeBases instance by this value's Name and asks it for the name in
            // the given culture.
            return LanneDex.CrossFire.Common.LogMessageFormats.JournalFormatObjects.LogTypeBases.GetInstanceFromName(this.Name).DisplayName(cuture);
        }
    }

    public class MessageTypeCustomizedRuntimeEnum : MessageTypeRuntimeEnum
    {
        protected MessageTypeCustomizedRuntimeEnum() : base()
        {
        }

        public MessageTypeCustomizedRuntimeEnum(string value)
            : base(value)
        {
        }

        public override IEnumerable<RuntimeEnum> GetValues()
        {
            var all = base.GetValues();
            // Keeps only names whose type IsMessageTypeCustomized accepts. The Where is lazy, so
            // the filter runs each time the result is enumerated.
            var res = all.Where(entry => JournalLogTypeBase.IsMessageTypeCustomized(LanneDex.CrossFire.Common.LogMessageFormats.JournalFormatObjects.LogTypeBases.GetTypeFromName(entry.Name)));
            return res;
        }

    }


    [DataContract(Namespace = "QueryValueAdapters")]
    class ObjectQueryAdapterAttribute : QueryValueAdapterAttribute
    {
        public override ICollection<CriteriaExpression> SubstituteExpression(CriteriaExpression expression)
        {
            IList<CriteriaExpression> expressions = new List<CriteriaExpression>();
            // Two independent clones are taken so the caller's expression is not altered, and each
            // name criterion keeps the original operand.
            CriteriaExpression expr1 = (expression.Clone()) as CriteriaExpression;
            CriteriaExpression expr2 = (expression.Clone()) as CriteriaExpression;
            CriteriaOperator op = expr1.CriteriaOperator;
            expr1.FieldName = "PrimaryObjectName";
            expr1.CriteriaOperator = CriteriaOperator.None;
            expr2.FieldName = "SecondaryObjectName";
            expr2.CriteriaOperator = CriteriaOperator.Or;
            // Four entries are returned: one carrying the original operator, PrimaryObjectName
            // with no operator, SecondaryObjectName joined by Or, and one built from false. This
            // is the same framing the type list uses below, so the value matches either name.
            expressions.Add(new CriteriaExpression(op));
            expressions.Add(expr1);
            expressions.Add(expr2);
            expressions.Add(new CriteriaExpression(false));

            return (expressions);
        }
    }


    [DataContract(Namespace = "QueryValueAdapters")]
    class ObjectIdentityQueryValueAdapterAttribute : QueryValueAdapterAttribute
    {
        /// <summary>
        /// Name of the property that replaces the field name, and, with "Type" appended, the
        /// property the type criteria compare against.
        /// </summary>
        string _propertyNameSubstitution;

        public ObjectIdentityQueryValueAdapterAttribute(string propertyNameSubstitution)
        {
            this._propertyNameSubstitution = propertyNameSubstitution;
        }

        public override Enum[] AdjustOperatorList(Enum[] operators)
        {
            // Union adds IsOfTypes to the allowed operators without duplicating it if it is
            // already present.
            return operators.Union(new Enum[] { QueryOperator.IsOfTypes } ).ToArray();
        }
 
        /// <summary>
        /// This is called when the trigger type is the base type and it is called once for each database.
        /// Return a collection of expressions that represents the expression that should be used in the query.
        /// </summary>
        /// <returns>A collection of criteriaexpressions to include in the query.</returns>
        public override ICollection<CriteriaExpression> SubstituteExpression(CriteriaExpression expression)
        {
            // By default the expression passes through unchanged as a one-element array.
            IEnumerable<CriteriaExpression> list = new CriteriaExpression[] { expression };

            if (ContextManager.IsContextDefined<IJournalTriggerContext>() && expression.Operator == QueryOperator.IsOfTypes && expression.Operand is QueryExpression)
            {
                //Create a list of the message types to use.
                QueryExpression qe = expression.Operand as QueryExpression;
                string primaryTypeName = qe.PrimaryQueryType;
                // Type names in the derivation tree of the query's primary type; these become the
                // list of type values to match.
                string[] derivedTypeNames = TypeManager.Instance.FindDerivationTree(primaryTypeName, false, true, true);

                // Capacity covers one criterion per type plus the two framing entries.
                List<CriteriaExpression> expressions = new List<CriteriaExpression>(derivedTypeNames.Count() + 2);

                // For example, a substitution of "Owner" compares the type values against
                // "OwnerType".
                string typeProperty = this._propertyNameSubstitution + "Type";
                // With three types A, B and C, the list is built in this order: the framing entry
                // with the original operator, Type = A with no operator, Or Type = B, Or Type = C,
                // then the false entry. With a single type, that one criterion carries the
                // original operator directly. With none, nothing is added.
                if (derivedTypeNames.Count() > 1)
                {
                    expressions.Add(new CriteriaExpression(expression.CriteriaOperator));
                    expressions.AddRange(derivedTypeNames.Select((typeName, index) =>
                        new CriteriaExpression(index > 0 ? CriteriaOperator.Or : CriteriaOperator.None, DataUtilities.FindTypeByName(expression.CriteriaType), typeProperty, QueryOperator.Equals, typeName)));
                    expressions.Add(new CriteriaExpression(false));
                }
                else
                {
                    expressions.AddRange(derivedTypeNames.Select(typeName =>
                        new CriteriaExpression(expression.CriteriaOperator, DataUtilities.FindTypeByName(expression.CriteriaType), typeProperty, QueryOperator.Equals, typeName)));
                }

                //Rewrite the objectid part of the expression.
                expression.CriteriaOperator = CriteriaOperator.And;
                // The caller's expression object itself is mutated here: it now joins with And and
                // filters on the substituted property.
                expression.FieldName = _propertyNameSubstitution;

                // Concat places the rewritten original expression after the type criteria.
                list = expressions.Concat(list);
            }

            return list.ToArray();
        }

		protected override string GetEditorAdapterTypeName(QueryOperator selectedOperator)
		{
            // IsOfTypes gets a client editor adapter named by type string; every other operator
            // defers to the base choice.
            if (selectedOperator == QueryOperator.IsOfTypes)
                return "LanneDex.CrossFire.Client.ClientComponents.Query.ObjectInQueryEditorAdapter";
            else
                return base.GetEditorAdapterTypeName(selectedOperator);
		}
    }
}
