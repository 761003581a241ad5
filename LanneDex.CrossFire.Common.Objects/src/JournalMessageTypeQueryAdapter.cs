/*
 * Turns a message-type query value into ordinary criteria on the journal log type. The only
 * operator it offers is IsOfType, and it acts as its own custom adapter for every operator.
 * SubstituteExpression expands each set criterion of the operand into journal criteria and gives
 * the first result the original expression's operator.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
    [DataContract(Namespace = "QueryValueAdapters")]
    public class JournalMessageTypeQueryAdapter : QueryValueAdapterAttribute
    {
        private static System.Enum[] _customOperators = new System.Enum[] { QueryOperator.IsOfType };

        public JournalMessageTypeQueryAdapter()
        {
            PropertyTypeName = typeof(MessageTypeQueryExpression).FullName;
            EditorAdapterTypeName = "LanneDex.CrossFire.Client.ClientComponents.Logs.JournalCustomQueryEditorAdapter";
        }

        public override System.Enum[] AdjustOperatorList(System.Enum[] operators)
        {
            return _customOperators;
        }

        public override QueryValueAdapterAttribute GetCustomValueAdapter(QueryOperator queryOperator)
        {
            return this;
        }
        public override ICollection<CriteriaExpression> SubstituteExpression(CriteriaExpression expression)
        {
            List<CriteriaExpression> list = new List<CriteriaExpression>();
            // Any other operand, or one whose criteria all have null values, yields an empty list.
            if (expression.Operand is MessageTypeQueryExpression)
            {
                foreach (MessageTypeQueryCriteria item in (expression.Operand as MessageTypeQueryExpression).Criteria)
                {
                    if (item.Value != null)
                    {
                        CriteriaExpression newCriteria = new CriteriaExpression(CriteriaOperator.All, typeof(JournalLogBase), item.FieldName, item.ExpressionOperator, item.Value);
                        // The original table name is carried over only when the new criterion's
                        // type matches the original's, so the generated field is read from the
                        // same table.
                        if (newCriteria.CriteriaType == expression.CriteriaType)
                        {
                            newCriteria.TableName = expression.TableName;
                        }
                        list.AddRange(WhereClauseBuilder.SubstituteExpression(newCriteria));
                    }
                }
            }

            if (list.Count > 0)
            {
                // Only the first generated criterion takes over the original joining operator; the
                // later ones keep All from their construction, so together they act as one group
                // combined like the original expression.
                list[0].CriteriaOperator = expression.CriteriaOperator;
            }

            return list;
        }
    }
}
