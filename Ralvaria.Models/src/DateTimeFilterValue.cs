using System;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    /// <summary>
    /// A date filter: an operator (e.g. "between", ">") with one value, or two for a range.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DateTimeFilterValue
    {
        [DataMember]
        public string Operator;
        [DataMember]
        public DateTime? Value1;
        [DataMember]
        public DateTime? Value2;
    }
}
