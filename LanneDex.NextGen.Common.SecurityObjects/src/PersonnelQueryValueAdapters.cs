/*
 * Rewrites query criteria on last-modified and checked-in-visit fields into comparisons on single
 * stored columns. The last-modified adapters rely on LastModifiedByID holding an operator's index
 * as a positive number and a personnel record's index as a negative one, as
 * LastModifiedByOperQueryAdaptAttribute's mapping shows. The type filter becomes a sign test
 * against 0, and the who filter becomes a signed ID match. Each adapter copies the incoming
 * expression, replaces its operator, field name and operand, and returns exactly one expression.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Objects;
namespace LanneDex.NextGen.Common.SecurityObjects
{
    [DataContract (Namespace="QueryValueAdapters" )]
    class LastModifiedTypeQueryAdaptAttribute :QueryValueAdapterAttribute 
    {
        public override System.Collections.Generic.ICollection<LanneDex.CrossFire.Common.Shared.CriteriaExpression> SubstituteExpression(LanneDex.CrossFire.Common.Shared.CriteriaExpression expression)
        {
            IList<CriteriaExpression> retVal = new List<CriteriaExpression>();
            CriteriaExpression newExpression = new CriteriaExpression(expression);
            QueryOperator targetOp = QueryOperator.Equals;

            // A null operand means no type was chosen and matches rows where LastModifiedByID is
            // null.
            if (expression.Operand == null)
            {
               targetOp = QueryOperator.IsNULL;               
            }
            else if (expression.Operator == QueryOperator.ValueInList)
            {
                bool operator4Types = false;
                bool personnelTypes = false;
                foreach (QueryObjectKey valueItem in (IList)expression.Operand)
                {
                    string className = valueItem.ClassType;
                    if (className == typeof(Operator).FullName)
                    {
                        operator4Types = true;
                    }
                    else if (className == typeof(Personnel).FullName)
                    {
                        personnelTypes = true;
                    }
                }
                // These become sign tests on LastModifiedByID against 0. With both types selected
                // any non-null ID matches; Operator alone means greater than 0; Personnel alone
                // means less than 0. A list holding neither type becomes IsNULL. For example, a
                // list of just Operator becomes LastModifiedByID > 0.
                if (operator4Types && personnelTypes)
                {
                    targetOp = QueryOperator.IsNotNULL;
                }
                else if (operator4Types)
                {
                    targetOp = QueryOperator.GreaterThan;
                }
                else if(personnelTypes)
                {
                    targetOp = QueryOperator.LessThan;
                }
                else
                {
                    //this is invalid value, so return no data match
                    targetOp = QueryOperator.IsNULL;
                }
            }
            else
            {
                //single value type

                string className = ((QueryObjectKey)expression.Operand).ClassType;
                if (className == typeof(Operator).FullName)
                {
                    // Any single-value operator other than Equals is treated as the negation.
                    // Not-Operator becomes <= 0, and below, not-Personnel becomes >= 0, so an ID
                    // of exactly 0 counts as neither type.
                    if (expression.Operator == QueryOperator.Equals)
                    {
                        targetOp = QueryOperator.GreaterThan;
                    }
                    else
                    {
                        targetOp = QueryOperator.LessThanEqual;
                    }
                }
                else if (className == typeof(Personnel).FullName)
                {
                    if (expression.Operator == QueryOperator.Equals)
                    {
                        targetOp = QueryOperator.LessThan;
                    }
                    else
                    {
                        targetOp = QueryOperator.GreaterThanEqual;
                    }
                }
                else
                {
                    //this is invalid value, so return no data match
                    if (expression.Operator == QueryOperator.Equals)
                    {
                        // For a class that is neither Operator nor Personnel, Equals becomes
                        // IsNULL and any other operator becomes IsNotNULL.
                        targetOp = QueryOperator.IsNULL;
                    }
                    else  //this is invalid value, return all data match
                    {
                        targetOp = QueryOperator.IsNotNULL;

                    }
                }                
            }
            newExpression.Operator = targetOp;
            newExpression.FieldName = "LastModifiedByID";
            // The operand is always 0, because every rewritten test either compares against zero
            // or checks for null.
            newExpression.Operand = 0;
            retVal.Add(newExpression);
            return retVal;
        }
    }

    [DataContract(Namespace = "QueryValueAdapters")]
    class LastModifiedByOperQueryAdaptAttribute : QueryValueAdapterAttribute 
    {
        public override System.Collections.Generic.ICollection<LanneDex.CrossFire.Common.Shared.CriteriaExpression> SubstituteExpression(LanneDex.CrossFire.Common.Shared.CriteriaExpression expression)
        {
            IList<CriteriaExpression> retVal = new List<CriteriaExpression>();
            CriteriaExpression newExpression = new CriteriaExpression(expression);
            QueryOperator targetOp = QueryOperator.Equals;

            if (expression.Operand == null)
            {
                targetOp = QueryOperator.IsNULL;
            }
            else if (expression.Operator == QueryOperator.ValueInList)
            {
                // The list form is kept, but each key is translated to its stored signed value.
                // Keys Operator 5 and Personnel 7 give the list [5, -7], and a key of any other
                // class adds 0.
                targetOp = expression.Operator;
                IList<int> valueList = new List<int>();
                foreach (QueryObjectKey valueItem in (IList)expression.Operand)
                {                    
                    if (valueItem.ClassType == typeof(Operator).FullName)
                    {
                        valueList.Add(valueItem.Index);
                    }
                    else if (valueItem.ClassType == typeof(Personnel).FullName)
                    {
                        valueList.Add(-valueItem.Index);
                    }
                    else
                    {
                        valueList.Add(0);
                    }
                }
                newExpression.Operand = valueList;
            }
            else
            {
                //single value type 

                QueryObjectKey ov = (QueryObjectKey)expression.Operand;
                // The original operator is kept, so Equals or NotEquals applies to the signed ID.
                // Only a key of another class is forced to IsNULL, with operand 0.
                targetOp = expression.Operator;
                
                if (ov.ClassType == typeof(Operator).FullName)
                {
                    newExpression.Operand = ov.Index;
                }
                else if (ov.ClassType == typeof(Personnel).FullName)
                {
                    newExpression.Operand = -ov.Index;
                }
                else
                {
                    newExpression.Operand = 0;
                    targetOp = QueryOperator.IsNULL;
                }                
            }
            newExpression.Operator = targetOp;
            newExpression.FieldName = "LastModifiedByID";
            string xx = newExpression.WhereClause;

            retVal.Add(newExpression);
            return retVal;
        }
    }

    [DataContract(Namespace = "QueryValueAdapters")]
    class CheckedInVisitQueryAdapterAttribute : QueryValueAdapterAttribute
    {
        /// <summary>
        /// A true value matches any CheckedInVisitID greater than 0. Null or false matches rows
        /// where the ID is null. NotEquals inverts a true or false value.
        /// </summary>
        public override System.Collections.Generic.ICollection<LanneDex.CrossFire.Common.Shared.CriteriaExpression> SubstituteExpression(LanneDex.CrossFire.Common.Shared.CriteriaExpression expression)
        {

            CriteriaExpression newExpression = new CriteriaExpression(expression);
            if (expression.Operand == null)
            {
                newExpression.Operator = QueryOperator.IsNULL;
            }
            else if ((bool)expression.Operand != (expression.Operator == QueryOperator.NotEquals))
            {
                // Traced cases: true with Equals gives true != false, so > 0; true with NotEquals
                // gives true != true, so IsNULL; false with NotEquals gives > 0. A non-null
                // operand that is not a bool makes the cast throw.
                newExpression.Operator = QueryOperator.GreaterThan;
                newExpression.Operand = 0;
            }
            else
            {
                //Db stores it as Null, so operand becomes null and criteria is IsNull.
                newExpression.Operator = QueryOperator.IsNULL;
                newExpression.Operand = null;
            }
            // Whatever field the incoming criteria named, the rewritten test is applied to
            // CheckedInVisitID.
            newExpression.FieldName = "CheckedInVisitID";
            return new CriteriaExpression[] { newExpression };

        }
    }
}
