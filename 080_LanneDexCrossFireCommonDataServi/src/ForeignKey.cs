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
                // table and schema; a null table or schema on the other key throws here.
                if((key.LocalType != null && key.LocalType.Equals(this.LocalType)) || (key.LocalTable.Equals(this.LocalTable) && key.LocalSchema.Equals(this.LocalSchema)))
                {
                    if((key.ForeignType != null && key.ForeignType.Equals(this.ForeignType)) || (key.ForeignTable.Equals(this.ForeignTable) && key.ForeignSchema.Equals(this.ForeignSchema)))
                        return true;
                }
            }
            return false;
        }
       public override int GetHashCode()
        {
            // Uses reference hashing, so keys that compare equal can still hash apart in
            // dictionaries and sets.
            return base.GetHashCode();
        }
        public override string ToString()
        {
            return string.Format("{0}:{1} -> {2}:{3}", LocalType != null ? LocalType.Name + "(" + LocalTable + ")" : LocalTable, LocalProperty, ForeignType != null ? ForeignType.Name + "(" + ForeignTable + ")" : ForeignTable, ForeignProperty);
        }
    }
}
