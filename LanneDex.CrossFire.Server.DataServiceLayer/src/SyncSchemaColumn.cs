/*
 * Carries a column's name, data type and default value for schema comparison.
 */
namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal class SyncSchemaColumn
    {
        internal string ColumnName { get; set; }
        internal string DataType { get; set; }
        internal string DefaultValue { get; set; }
    }
}
