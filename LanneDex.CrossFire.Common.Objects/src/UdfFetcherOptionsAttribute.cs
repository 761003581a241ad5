/*
 * Makes every fetch under this attribute also select the main table's DatabaseFieldName column.
 */
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
	public class UdfFetcherOptionsAttribute : DataFetcherOptionsAttribute
	{
		// ID48105
		public override DataFetchingOptions AdjustFetchingOptions(DataDescriptor descriptor, DataFetchingOptions options)
		{
			// The column is added to the descriptor before the base adjustment receives it.
			descriptor.SelectColumn(descriptor.MainTable, "DatabaseFieldName");
			return base.AdjustFetchingOptions(descriptor, options);
		}
	}
}
