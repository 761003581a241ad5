/*
 * Object-in-query editor adapter that passes the caller's operator and a one-element type array
 * holding Operator to its base constructor.
 */
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using System;

namespace LanneDex.CrossFire.Client.ClientComponents.Logs
{
    public class OperatorObjectEditorAdapter : Query.ObjectInQueryEditorAdapter
    {
        public OperatorObjectEditorAdapter(QueryOperator currentOperator) : base(currentOperator, new Type[] { typeof(Operator), })
        {}
    }
}
