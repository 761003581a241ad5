/*
 * Guid editor adapter for query conditions: the caller's operator and a one-element type array
 * holding Operator go straight to the base constructor.
 */
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using System;

namespace LanneDex.CrossFire.Client.ClientComponents.Logs
{
    public class OperatorGuidEditorAdapter : Query.GuidEditorAdapter
    {
        public OperatorGuidEditorAdapter(QueryOperator currentOperator) : base(currentOperator, new Type[] {typeof(Operator), })
        { }
    }
}
