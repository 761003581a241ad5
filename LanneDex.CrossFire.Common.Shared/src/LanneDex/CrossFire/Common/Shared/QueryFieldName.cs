/*
 * Wraps a single field name as an expression value that can be cloned and serialized.
 */
using System;
using System.ComponentModel;

namespace LanneDex.CrossFire.Common.Shared
{
    [Serializable]
    [TypeConverter(typeof(QueryObjectKeyConverter))]
    public class QueryFieldName : IExpressionValue, ICloneable
    {
        private QueryFieldName()
        {
        }

        public QueryFieldName(string fieldName)
        {
            FieldName = fieldName;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public string FieldName { get; set; }

        public override string ToString()
        {
            // A null FieldName prints as an empty string, never null.
            return FieldName == null ? "" : FieldName;
        }
    }
}
