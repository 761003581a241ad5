/*
 * Holds a schema object's name together with a read-only flag. Equality and hashing go by the name
 * alone, and the name is also what the object prints as.
 */
using System;

namespace LanneDex.CrossFire.Client.ClientComponents.OdbcImport
{
    public class ExternalSchemaObj
    {
        public string Name { get; set; }

        public bool ReadOnly { get; set; }

        public bool IsReadOnly
        {
            get { return ReadOnly; }
        }

        public ExternalSchemaObj(string name, bool readOnly)
        {
            Name = name;
            ReadOnly = readOnly;
        }

        public override string ToString()
        {
            return Name;
        }

        public override bool Equals(object obj)
        {
            ExternalSchemaObj extSchemaObj = obj as ExternalSchemaObj;

            // ToString returns Name, so this compares names only and ignores ReadOnly: a read-only
            // "Orders" equals a writable "Orders".
            if (extSchemaObj != null && extSchemaObj.ToString() == this.Name)
            {
                return true;
            }
            else 
            {
                // A plain string also matches when it equals Name, such as "Orders".
                if ((obj as String) == Name)
                    return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Hashing only Name matches Equals, so objects with the same name land in the same
            // hash bucket.
            return Name.GetHashCode();
        }
    }
}
