/*
 * EnsurePerformanceCountersInstalled turns each enum into counter creation data through
 * GetCategory and GetCounters. It adds a base counter, named by BaseName, for each type that
 * TryGetBaseType maps, and then creates or rebuilds the category. CounterHelper uses the same
 * three lookups, so the names it opens are the names installed here. A counter opened before its
 * category exists fails, and CounterHelper caches that failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using LanneDex.CrossFire.Common.PerformanceCounterHelper.Factory;

namespace LanneDex.CrossFire.Common.PerformanceCounterHelper
{
    /// <summary>
    /// Installs the performance counter categories described by enums marked with
    /// <see cref="PerformanceCounterCategoryAttribute"/> and <see cref="PerformanceCounterAttribute"/>.
    /// Counters whose type computes an average or a fraction get a base counter named "&lt;name&gt; base".
    /// </summary>
    public static class PerformanceHelper
    {
        /// <summary>
        /// Shared by installation and by CounterHelper, so both form the same base names.
        /// </summary>
        private const string BaseSuffix = " base";

        /// <summary>
        /// Creates each category that does not exist, and re-creates one that lacks any of its counters.
        /// Any failure turns performance counters off for the process.
        /// </summary>
        public static void EnsurePerformanceCountersInstalled(IEnumerable<Type> counterEnums)
        {
            // Nothing is installed once counters are off, for example on a platform that is not
            // Windows NT.
            if (!CounterHelperFactory.UsePerformanceCounters)
            {
                return;
            }
            try
            {
                foreach (Type counterEnum in counterEnums)
                {
                    PerformanceCounterCategoryAttribute category = GetCategory(counterEnum);
                    CounterCreationDataCollection counters = new CounterCreationDataCollection();
                    foreach (PerformanceCounterAttribute counter in GetCounters(counterEnum).Values)
                    {
                        counters.Add(new CounterCreationData(counter.Name, counter.Help, counter.CounterType));
                        PerformanceCounterType baseType;
                        // The base counter is added right after the counter it serves, which
                        // Windows requires for average and fraction counters.
                        if (TryGetBaseType(counter.CounterType, out baseType))
                        {
                            counters.Add(new CounterCreationData(BaseName(counter.Name), string.Empty, baseType));
                        }
                    }

                    if (PerformanceCounterCategory.Exists(category.Name))
                    {
                        // A category is left as it is only when every wanted counter exists; extra
                        // counters, or changed help text or counter types, are not compared.
                        if (counters.Cast<CounterCreationData>().All(c => PerformanceCounterCategory.CounterExists(c.CounterName, category.Name)))
                        {
                            continue;
                        }
                        // Deleting makes room for Create to rebuild the whole category, dropping
                        // the counters it had.
                        PerformanceCounterCategory.Delete(category.Name);
                    }
                    PerformanceCounterCategory.Create(category.Name, category.Help, category.CategoryType, counters);
                }
            }
            catch (Exception ex)
            {
                // The first failure ends the loop; categories created before it stay, and the
                // switch turned off here silences every CounterHelper.
                Trace.WriteLine(string.Format("Performance counter use disabled because an error occurred attempting to register them:  {0}", ex));
                CounterHelperFactory.UsePerformanceCounters = false;
            }
        }

        internal static PerformanceCounterCategoryAttribute GetCategory(Type counterEnum)
        {
            PerformanceCounterCategoryAttribute category = counterEnum.GetCustomAttributes(typeof(PerformanceCounterCategoryAttribute), false)
                .OfType<PerformanceCounterCategoryAttribute>().FirstOrDefault();
            // Throws for an unmarked or non-enum type. Inside installation this is caught and
            // turns counters off, but in the CounterHelper constructor it reaches the caller.
            if (!counterEnum.IsEnum || category == null)
            {
                throw new ArgumentException(string.Format("{0} is no enum marked with PerformanceCounterCategory", counterEnum.FullName));
            }
            return category;
        }

        /// <summary>The counter of each enum value that is marked with <see cref="PerformanceCounterAttribute"/>.</summary>
        internal static Dictionary<object, PerformanceCounterAttribute> GetCounters(Type counterEnum)
        {
            Dictionary<object, PerformanceCounterAttribute> counters = new Dictionary<object, PerformanceCounterAttribute>();
            // Public static fields are the enum's members, which leaves out the enum's instance
            // value field.
            foreach (FieldInfo field in counterEnum.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                PerformanceCounterAttribute counter = field.GetCustomAttributes(typeof(PerformanceCounterAttribute), false)
                    .OfType<PerformanceCounterAttribute>().FirstOrDefault();
                if (counter != null)
                {
                    // GetValue returns the value boxed as the enum type, matching how
                    // CounterHelper boxes T. When two members share a value, the later member's
                    // attribute wins.
                    counters[field.GetValue(null)] = counter;
                }
            }
            return counters;
        }

        internal static string BaseName(string counterName)
        {
            return counterName + BaseSuffix;
        }

        /// <summary>
        /// Returns the base type that an average, fraction or multi-timer counter needs; false for
        /// every other type.
        /// </summary>
        internal static bool TryGetBaseType(PerformanceCounterType counterType, out PerformanceCounterType baseType)
        {
            switch (counterType)
            {
                case PerformanceCounterType.AverageTimer32:
                case PerformanceCounterType.AverageCount64:
                    baseType = PerformanceCounterType.AverageBase;
                    return true;
                case PerformanceCounterType.RawFraction:
                    baseType = PerformanceCounterType.RawBase;
                    return true;
                case PerformanceCounterType.SampleFraction:
                    baseType = PerformanceCounterType.SampleBase;
                    return true;
                case PerformanceCounterType.CounterMultiTimer:
                case PerformanceCounterType.CounterMultiTimerInverse:
                case PerformanceCounterType.CounterMultiTimer100Ns:
                case PerformanceCounterType.CounterMultiTimer100NsInverse:
                    baseType = PerformanceCounterType.CounterMultiBase;
                    return true;
                default:
                    baseType = default(PerformanceCounterType);
                    return false;
            }
        }
    }
}
