namespace Ralvaria.Models
{
    /// <summary>
    /// One table that depends on a parent record type: child_field of the dependent type holds
    /// parent_field of the parent (e.g. badges.user_id = users.id).
    /// </summary>
    public class TableDependencyInfo
    {
        public modXPEModelDataTypes.ApplicationDataTypes data_type;
        public string child_field;
        public string parent_field;

        public TableDependencyInfo(modXPEModelDataTypes.ApplicationDataTypes data_type, string child_field, string parent_field)
        {
            this.data_type = data_type;
            this.child_field = child_field;
            this.parent_field = parent_field;
        }
    }
}
