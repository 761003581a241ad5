/*
 * Expands one journal object criterion into separate criteria over the journal's Primary,
 * Secondary and, when UseAllObjects is set, Third and Fourth object fields. Each copy is a clone
 * of the original whose field name and object-key fields get the prefix. The copies are placed
 * between an entry made from the original's criteria operator and one made from false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
    [DataContract(Namespace = "QueryValueAdapters")]
    internal class JournalObjectQueryValueAdapter : SimpleQueryValueAdapter
    {
        public JournalObjectQueryValueAdapter()
        {
        }

        public override System.Enum[] AdjustOperatorList(System.Enum[] operators)
        {
            // Any and IsNULL are removed from the operators offered; the order of the others is
            // kept.
            return operators.Where(oper => (!oper.Equals(QueryOperator.Any)) && (!oper.Equals(QueryOperator.IsNULL))).ToArray();
        }        

        public bool UseAllObjects { get; set; }

        public override ICollection<CriteriaExpression> SubstituteExpression(CriteriaExpression expression)
        {
            // With UseAllObjects off the list has four entries, matching the initial capacity;
            // with it on, six.
            var list = new List<CriteriaExpression>(4);
            list.Add(new CriteriaExpression(expression.CriteriaOperator));            

            list.Add(this.SubstituteExpression(expression, "Primary"));
            list.Add(this.SubstituteExpression(expression, "Secondary"));
            if (UseAllObjects)
            {
                list.Add(this.SubstituteExpression(expression, "Third"));
                list.Add(this.SubstituteExpression(expression, "Fourth"));
            }
            list.Add(new CriteriaExpression(false));

            return list;
        }

        private CriteriaExpression SubstituteExpression(CriteriaExpression expression, string fieldPrefix)
        {
            var newExpr = expression.Clone() as CriteriaExpression;
            newExpr.FieldName = fieldPrefix + PersistentPropertyName;
            // Primary gets None, being first in the group; the others get Any, so a match on any
            // field counts, or All when the original is a NOT operator. For example, "not equal to
            // K" must hold for every field.
            newExpr.CriteriaOperator = (fieldPrefix == "Primary") ? CriteriaOperator.None : (expression.IsNotOperator() ? CriteriaOperator.All : CriteriaOperator.Any);
            if (newExpr.Operand as QueryObjectKey != null)
            {
                // The key's field is set to the prefixed name so it points at the matching journal
                // column.
                SubstituteFieldName(newExpr.FieldName, newExpr.Operand as QueryObjectKey);
            }
            else if (newExpr.Operand as ICollection<object> != null)
            {
                // For a collection operand, each element is treated as a key; elements that are
                // not QueryObjectKey become null and are skipped by SubstituteFieldName.
                foreach (object queryKey in newExpr.Operand as ICollection<object>)
                {
                    SubstituteFieldName(newExpr.FieldName, queryKey as QueryObjectKey);
                }
            }

            return newExpr;
        }

        private static void SubstituteFieldName(string fieldName, QueryObjectKey value)
        {
            if (value != null)
            {
                // An ObjectIdentity key stores the field in ClassField; every other key type uses
                // Field.
                if (value.QueryType == QueryObjectType.ObjectIdentity)
                {
                    value.ClassField = fieldName;
                }
                else
                {
                    value.Field = fieldName;
                }
            }
        }
    }
}
