/*
 * Pairs an expression string with its argument values and gives each instance a new GUID string as
 * Id. When exactly one non-null value is passed, SpecialType is tagged "DateTime", "ENUM" or
 * "TYPE" from that value's runtime type; otherwise it stays null unless set later.
 */
using System;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public class ExpressionValue
    {
        public string Id { get; private set; }
        public string Expression { get; private set; }
        public object[] Values { get; private set; }
        public string SpecialType { get; set; }

        public ExpressionValue(string expression, object[] values)
        {
            Id = Guid.NewGuid().ToString();
            Expression = expression;
            Values = values;
            // values must not be null, since Length is read first; e.g. one DayOfWeek value gives
            // "ENUM", while two DateTimes leave SpecialType null.
            if (values.Length == 1 && values[0] != null)
            {
                if (values[0].GetType() == typeof(DateTime))
                {
                    SpecialType = "DateTime";
                }
                else if (values[0].GetType().IsEnum)
                {
                    SpecialType = "ENUM";
                }
                else if (values[0].GetType() == typeof(Type))
                {
                    SpecialType = "TYPE";
                }
            }
        }
        /// <summary>
        /// A single value, null included, becomes a one-element array, so a null here leaves
        /// SpecialType null.
        /// </summary>
        public ExpressionValue(string expression, object value) : this(expression, new [] { value }) { }
    }
}
