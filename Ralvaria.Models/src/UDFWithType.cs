using System;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    /// <summary>
    /// A user defined field's label as the settings hold it, carried with the other naming
    /// conventions in UserDefinedFieldData.
    /// </summary>
    [Serializable]
    [DataContract]
    public class UDFWithType
    {
        [DataMember]
        public string name;

        public UDFWithType() { }

        public UDFWithType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
