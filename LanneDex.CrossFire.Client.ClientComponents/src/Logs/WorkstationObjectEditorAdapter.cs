/*
 * Object-in-query editor adapter that passes the caller's operator and a one-element type array
 * holding AccessWorkstation to its base constructor.
 */
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using System;

namespace LanneDex.CrossFire.Client.ClientComponents.Logs
{
    public class WorkstationObjectEditorAdapter : Query.ObjectInQueryEditorAdapter
    {
        public WorkstationObjectEditorAdapter(QueryOperator currentOperator) : base(currentOperator, new Type[] { typeof(AccessWorkstation), })
        {}
    }
}
