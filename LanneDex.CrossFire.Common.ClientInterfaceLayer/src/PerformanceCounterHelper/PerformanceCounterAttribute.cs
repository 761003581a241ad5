using System;
using System.Diagnostics;

namespace LanneDex.CrossFire.Common.PerformanceCounterHelper
{
    /// <summary>
    /// Describes the performance counter that an enum member of a
    /// <see cref="PerformanceCounterCategoryAttribute"/> enum stands for.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PerformanceCounterAttribute : Attribute
    {
        public PerformanceCounterAttribute(string name, string help, PerformanceCounterType counterType)
        {
            Name = name;
            Help = help;
            CounterType = counterType;
        }

        public string Name { get; private set; }

        public string Help { get; private set; }

        public PerformanceCounterType CounterType { get; private set; }
    }
}
