using System.Collections.Generic;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Provides a method for getting returned list from the engine
    /// </summary>
    public interface IPerformanceTest
    {
        /// <summary>
        /// The list holds the notifiers the engine returned, for checking test results.
        /// </summary>
        List<LanneDex.CrossFire.Common.Core.INotifier> TestResult { get; }
    }
}
