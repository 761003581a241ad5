/*
 * Picks the query value editor: the base editor for IsNotSet, and a fixed text adapter type name
 * for every other operator.
 */
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
	public class UdfMaskedTextQueryAdapter : SimpleQueryValueAdapter
	{
		protected override string GetEditorAdapterTypeName(QueryOperator selectedOperator)
		{
			if (selectedOperator == QueryOperator.IsNotSet) // bail out when is not set is selected
			{
				return base.GetEditorAdapterTypeName(selectedOperator);
			}

			// The adapter is named as a string rather than referenced as a type.
			const string textTypeName = "LanneDex.CrossFire.Client.ClientComponents.Query.TextAdapter";
			return textTypeName;
		}
	}
}
