using System;
namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Describes a link from a local table column to a foreign table column; either side may be
    /// named by CLR type or by schema and table.
    /// </summary>
    public class ForeignKey
    {
        #region Properties
        public string ForeignConnectionString { get; set; }
        public Type ForeignType { get; set; }
        public string ForeignSchema { get; set; }
        public string ForeignTable { get; set; }
        public string ForeignProperty { get; set; }
        public string ForeignColumn { get; set; }
        public Type LocalType { get; set; }
        public string LocalSchema { get; set; }
        public string LocalTable { get; set; }
        public string LocalProperty { get; set; }
        public string LocalColumn { get; set; }
        
        #endregion

        public override bool Equals(object obj)
        {
            ForeignKey key = obj as ForeignKey;
            if(key == null)
                return false;
            else
            {
                // Two keys match when both ends match, by type when the other key has one, else by
                // table and schema; a null table or schema only matches another null.
                if((key.LocalType != null && key.LocalType.Equals(this.LocalType)) || (string.Equals(key.LocalTable, this.LocalTable) && string.Equals(key.LocalSchema, this.LocalSchema)))
                {
                    if((key.ForeignType != null && key.ForeignType.Equals(this.ForeignType)) || (string.Equals(key.ForeignTable, this.ForeignTable) && string.Equals(key.ForeignSchema, this.ForeignSchema)))
                        return true;
                }
            }
            return false;
        }
       public override int GetHashCode()
        {
            // Keys may match by type or by table, so no single field is shared by all equal
            // keys; a constant hash keeps dictionaries and sets consistent with Equals.
            return 0;
        }
        public override string ToString()
        {
            return string.Format("{0}:{1} -> {2}:{3}", LocalType != null ? LocalType.Name + "(" + LocalTable + ")" : LocalTable, LocalProperty, ForeignType != null ? ForeignType.Name + "(" + ForeignTable + ")" : ForeignTable, ForeignProperty);
        }
    }
}
