using System;
using System.Diagnostics;

namespace LanneDex.CrossFire.Common.PerformanceCounterHelper
{
    /// <summary>
    /// Names the Windows performance counter category whose counters are the members of the marked enum.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum)]
    public class PerformanceCounterCategoryAttribute : Attribute
    {
        public PerformanceCounterCategoryAttribute(string name, PerformanceCounterCategoryType categoryType, string help)
        {
            Name = name;
            CategoryType = categoryType;
            Help = help;
        }

        public string Name { get; private set; }

        public PerformanceCounterCategoryType CategoryType { get; private set; }

        public string Help { get; private set; }
    }
}
