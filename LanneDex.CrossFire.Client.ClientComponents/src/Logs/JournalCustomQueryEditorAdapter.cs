/*
 * Query editor adapter that always passes QueryOperator.BelongTo, a null argument, the
 * JournalCustomQueryControl type and the string "Value" to its base, and leaves AdjustEditControl
 * with an empty body.
 */
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Query;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Logs
{
	public class JournalCustomQueryEditorAdapter : CustomEditorAdapter
	{
		public JournalCustomQueryEditorAdapter() : base(QueryOperator.BelongTo, null, typeof(JournalCustomQueryControl), "Value")
		{
		}

        public override void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
        {
        }
    }
}
