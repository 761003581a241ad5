/*
 * Name-selection editor adapter for query conditions; the base constructor takes the caller's
 * operator, and TargetType is then set to Operator.
 */
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Logs
{
    public class OperatorNameEditorAdapter : Query.AnyNameSelectionEditorAdapter
    {
        public OperatorNameEditorAdapter(QueryOperator currentOperator) : base(currentOperator)
        {
            TargetType = typeof (Operator);
        }
    }
}
