/*
 * Holds the inclusive bounds of an integer editing control as longs; every constructor ends in the
 * long pair, and both bounds can still be set afterwards.
 */
using System;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// The range, bounds included, that an integer property's editing control accepts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class ControlIntegerRangeValidationAttribute : Attribute
    {
        private long _minimum;
        private long _maximum;

        /// <summary>
        /// With no arguments the range is the full Int32 range, not the Int64 one: Minimum is
        /// -2147483648 and Maximum 2147483647.
        /// </summary>
        public ControlIntegerRangeValidationAttribute()
            : this(int.MinValue, int.MaxValue)
        {
        }

        /// <summary>
        /// The int maximum is widened to long; leaving it out gives int.MaxValue, so (0) accepts 0
        /// through 2147483647.
        /// </summary>
        public ControlIntegerRangeValidationAttribute(int minimum, int maximum = int.MaxValue)
            : this(minimum, (long)maximum)
        {
        }

        public ControlIntegerRangeValidationAttribute(long minValue, long maxValue)
        {
            _minimum = minValue;
            _maximum = maxValue;
        }

        public long Minimum
        {
            get { return _minimum; }
            set { _minimum = value; }
        }

        public long Maximum
        {
            get { return _maximum; }
            set { _maximum = value; }
        }
    }
}
