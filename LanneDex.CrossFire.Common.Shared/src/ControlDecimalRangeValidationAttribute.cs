using System;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// The range, bounds included, that a decimal property's editing control accepts. An attribute
    /// cannot take decimal arguments, so the bounds are given as doubles.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class ControlDecimalRangeValidationAttribute : Attribute
    {
        private decimal _minimum;
        private decimal _maximum;

        public ControlDecimalRangeValidationAttribute(double minValue, double maxValue)
        {
            _minimum = ToDecimal(minValue);
            _maximum = ToDecimal(maxValue);
        }

        /// <summary>
        /// The limits as given (user-defined decimal fields build the attribute in code).
        /// </summary>
        public ControlDecimalRangeValidationAttribute(decimal minValue, decimal maxValue)
        {
            _minimum = minValue;
            _maximum = maxValue;
        }

        private static decimal ToDecimal(double value)
        {
            if (value >= (double)decimal.MaxValue)
            {
                return decimal.MaxValue;
            }
            if (value <= (double)decimal.MinValue)
            {
                return decimal.MinValue;
            }
            return (decimal)value;
        }

        public decimal Minimum
        {
            get { return _minimum; }
            set { _minimum = value; }
        }

        public decimal Maximum
        {
            get { return _maximum; }
            set { _maximum = value; }
        }
    }
}
