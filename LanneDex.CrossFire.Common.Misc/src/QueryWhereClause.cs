/*
 * Turns a QueryExpression, or its encoded string form, into a tree of WhereClause nodes.
 * PopulateGroup walks the flat criteria list once with a shared index. It opens a child node at
 * each group start and returns at each group end. Plain criteria become leaf nodes that carry a
 * table name, clause text and arguments.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;

using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Misc
{
	/// <preliminary/>
	public class QueryWhereClause : WhereClause
	{
		/// <preliminary/>
		public QueryWhereClause(string qExpression)
		{
			// The string is converted to ASCII bytes before decoding; if the decoded result is not
			// a QueryExpression, an empty expression is used instead.
			QueryExpression qe = QueryExpression.Decode(new ASCIIEncoding().GetBytes(qExpression)) as QueryExpression;
			if (qe == null)
			{
				qe = new QueryExpression();
			}
			Initialize(qe);		
		}

		private void Initialize(QueryExpression qExpression)
		{
			CriteriaExpression[] expressions = qExpression.GetFinalExpression();
			int index = 0;
			PopulateGroup(expressions, ref index);
			PrimaryObjectType = qExpression.PrimaryObjectType;
		}


		/// <preliminary/>
		public QueryWhereClause(QueryExpression qExpression)
		{
			Initialize(qExpression);
		}

		private QueryWhereClause()
		{ }

		/// <summary>
		/// The index is passed by ref so a caller resumes after the end marker of a nested group.
		/// Example: [A, Begin(Or), B, C, End, D] yields A, an OR group holding B and C, then D. The
		/// group-start entry supplies only its operator and is not a leaf. At top level an end
		/// marker stops the walk.
		/// </summary>
		private void PopulateGroup(CriteriaExpression[] expressions, ref int index)
		{
			SubGroup = new List<WhereClause>(3);

			while (index < expressions.Length)
			{
				CriteriaExpression exp = expressions[index++];

				if (exp.GroupEnd == true)
				{
					break;
				}

				QueryWhereClause wq;
				if (exp.GroupBegin == true)
				{
					wq = new QueryWhereClause();
					wq.setOperand(exp);
					wq.PopulateGroup(expressions, ref index);
				}
				else
				{
					wq = new QueryWhereClause(exp);
				}
				SubGroup.Add(wq);
			}
		}

		private void setOperand(CriteriaExpression ce)
		{
			switch (ce.CriteriaOperator)
			{
				case CriteriaOperator.And:
					Operand = logicalOperator.AND;
					break;
				case CriteriaOperator.Or:
					Operand = logicalOperator.OR;
					break;
				default:
					Operand = logicalOperator.NONE;
					break;
			}
		}

		private QueryWhereClause(CriteriaExpression ce)
		{
			setOperand(ce);
			// The operator is read first and then cleared on the shared CriteriaExpression, which
			// changes the caller's expression list.
			ce.CriteriaOperator = CriteriaOperator.None;

			TableName = ce.TableName;
			Clause = ce.WhereClause;
			Args = ce.WhereClauseArgs.ToArray();
			SubGroup = null;
			ApplyToRetrieval = false;
		}

        private QueryWhereClause(Match clause, object[] args, ref int argsIndex)
		{
			if (clause.Groups["negate"].Success)
			{
				Clause = "NOT ";
			}
			TableName = clause.Groups["typename"].Value + "." + clause.Groups["class"].Value;

            Type type = TypeManager.Instance[DataDescriptor.MakeClassTypeName(TableName)];

			// The table name inside the predicate is replaced by the full name of the type it
			// resolves to.
			Clause += clause.Groups["predicate"].Value.Replace(TableName, type.FullName);
			SubGroup = null;
			ApplyToRetrieval = false;
			int count = 0;
			// Counts '?' placeholders in the built clause and takes that many arguments starting
			// at argsIndex. Example: two placeholders with argsIndex 3 take args[3] and args[4]
			// and leave argsIndex at 5.
			for (int i = Clause.IndexOf('?', 0); i >= 0; i = Clause.IndexOf('?', i + 1))
			{
				count++;
			}
			if (count > 0)
			{
				Args = new object[count];
				for (int i = 0; i < count; i++)
				{
					Args[i] = args[argsIndex + i];
				}
			}
			argsIndex += count;
		}

	}
}
