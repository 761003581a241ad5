/*
 * The internal constructor reads the category and its counters from the enum through
 * PerformanceHelper, so counter names match the ones it installs. Every write method goes through
 * GetCounter, which checks the process switch, maps the enum value to its counter name, and opens
 * a writable PerformanceCounter once per name, caching it. Base counters share that cache under
 * their " base" names.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using LanneDex.CrossFire.Common.PerformanceCounterHelper.Factory;

namespace LanneDex.CrossFire.Common.PerformanceCounterHelper
{
    /// <summary>
    /// Writes the counters of one instance of the category that the enum <typeparamref name="T"/> describes.
    /// Each counter is opened on first use; when counters are off or a counter cannot be opened, writes to
    /// it do nothing.
    /// </summary>
    public class CounterHelper<T> where T : struct
    {
        private readonly PerformanceCounterCategoryAttribute _category;
        /// <summary>
        /// Keyed by the boxed enum values from GetCounters; a boxed T compares equal to them by
        /// type and value.
        /// </summary>
        private readonly Dictionary<object, PerformanceCounterAttribute> _counterAttributes;
        /// <summary>
        /// Failed opens are cached as null so they are not retried. The lock lets several threads
        /// share one helper.
        /// </summary>
        private readonly Dictionary<string, PerformanceCounter> _counters = new Dictionary<string, PerformanceCounter>();

        internal CounterHelper(string instanceName)
        {
            _category = PerformanceHelper.GetCategory(typeof(T));
            _counterAttributes = PerformanceHelper.GetCounters(typeof(T));
            // A single-instance category must be opened with an empty instance name, so the given
            // name is kept only for multi-instance categories; for example, "_Total" stays
            // "_Total" only when the category is MultiInstance.
            InstanceName = _category.CategoryType == PerformanceCounterCategoryType.MultiInstance ? instanceName : string.Empty;
        }

        public string InstanceName { get; private set; }

        public void Increment(T counter)
        {
            PerformanceCounter pc = GetCounter(counter, false);
            if (pc != null) pc.Increment();
        }

        public void IncrementBy(T counter, long value)
        {
            PerformanceCounter pc = GetCounter(counter, false);
            if (pc != null) pc.IncrementBy(value);
        }

        public void Decrement(T counter)
        {
            PerformanceCounter pc = GetCounter(counter, false);
            if (pc != null) pc.Decrement();
        }

        public void DecrementBy(T counter, long value)
        {
            PerformanceCounter pc = GetCounter(counter, false);
            // Writes the negated amount: value 5 becomes IncrementBy(-5).
            if (pc != null) pc.IncrementBy(-value);
        }

        /// <summary>Counts one operation on the base counter of an average or fraction counter.</summary>
        public void IncrementBase(T counter)
        {
            PerformanceCounter pc = GetCounter(counter, true);
            if (pc != null) pc.Increment();
        }

        public void IncrementBaseBy(T counter, long value)
        {
            PerformanceCounter pc = GetCounter(counter, true);
            if (pc != null) pc.IncrementBy(value);
        }

        /// <summary>Sets the counter's value.</summary>
        public void RawValue(T counter, long value)
        {
            PerformanceCounter pc = GetCounter(counter, false);
            if (pc != null) pc.RawValue = value;
        }

        private PerformanceCounter GetCounter(T counter, bool baseCounter)
        {
            // The switch is read on every call, so turning it off also stops writes to counters
            // that are already open.
            if (!CounterHelperFactory.UsePerformanceCounters)
            {
                return null;
            }
            PerformanceCounterAttribute attribute;
            if (!_counterAttributes.TryGetValue(counter, out attribute))
            {
                // An enum member without a PerformanceCounterAttribute has no counter.
                return null;
            }
            // The base of "Latency" is opened as "Latency base".
            string name = baseCounter ? PerformanceHelper.BaseName(attribute.Name) : attribute.Name;
            lock (_counters)
            {
                PerformanceCounter pc;
                if (!_counters.TryGetValue(name, out pc))
                {
                    try
                    {
                        // The false argument opens the counter writable, which the write methods
                        // need.
                        pc = new PerformanceCounter(_category.Name, name, InstanceName, false);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(string.Format("Performance counter {0}\\{1} could not be opened: {2}", _category.Name, name, ex.Message));
                        pc = null;
                    }
                    _counters[name] = pc;
                }
                return pc;
            }
        }
    }
}
