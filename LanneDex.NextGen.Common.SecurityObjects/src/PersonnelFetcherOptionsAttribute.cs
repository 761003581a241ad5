/*
 * Adjusts a Personnel data fetch before it runs by editing the descriptor's column selection. The
 * PrimaryPortrait column is hidden from operators who fail a permission check on images. Selecting
 * either last-modified-by column also selects three extra ID and type-name columns. The options
 * object itself is returned unchanged.
 */
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using System.Security.Cryptography;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    public class PersonnelFetcherOptionsAttribute : DataFetcherOptionsAttribute
    {
        private const string FIELD_PRIMARY_PORTRAIT = "PrimaryPortrait";
        public override DataFetchingOptions AdjustFetchingOptions(DataDescriptor descriptor, DataFetchingOptions options)
        {
            ExtendedDataColumn column = descriptor.GetColumn(typeof(Personnel).FullName, FIELD_PRIMARY_PORTRAIT);
            if (column != null)
            {
                IOperator op = Operator.GetCurrentOperator();
                if (op != null)
                {
                    //No rights or noaccess then skip PrimaryPortrait field.
                    if (!op.CanDoType("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess", typeof(Images)))
                    {
                        // The column is both deselected and made unselectable, so the portrait is
                        // neither fetched nor offered. When there is no current operator, the
                        // column is left as it was.
                        column.IsUserSelectable = column.IsSelected = false;
                    }
                }                
            }

            //For Upgrade, additional auditing properties should also be fetched.
            if (descriptor.IsColumnSelected(typeof(Personnel).FullName, "LastModifiedByType") || descriptor.IsColumnSelected(typeof(Personnel).FullName, "LastModifiedByOperator"))
            {
                // LastModifiedByID is the same column that the query adapters in this document
                // rewrite last-modified criteria onto.
                descriptor.SelectColumn(typeof(Personnel).FullName, "PositiveLastModifiedByID");
                descriptor.SelectColumn(typeof(Personnel).FullName, "LastModifiedByTypeName");
                descriptor.SelectColumn(typeof(Personnel).FullName, "LastModifiedByID");
            }

            return options;
        }
    }
}
