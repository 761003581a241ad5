using System;
using System.Collections.Concurrent;

namespace LanneDex.CrossFire.Common.PerformanceCounterHelper
{
    /// <summary>
    /// The instances of a multi-instance counter category described by the enum <typeparamref name="T"/>:
    /// <see cref="DefaultInstance"/> holds the overall figures, and each named instance (a server, a
    /// scope, a table) its own, created on first use.
    /// </summary>
    public class MultiInstanceCounterHelper<T> where T : struct
    {
        private const string TotalInstanceName = "_Total";

        private readonly ConcurrentDictionary<string, CounterHelper<T>> _instances =
            new ConcurrentDictionary<string, CounterHelper<T>>(StringComparer.OrdinalIgnoreCase);

        public MultiInstanceCounterHelper() : this(TotalInstanceName)
        {
        }

        public MultiInstanceCounterHelper(string defaultInstanceName)
        {
            DefaultInstance = new CounterHelper<T>(defaultInstanceName);
            _instances[defaultInstanceName] = DefaultInstance;
        }

        public CounterHelper<T> DefaultInstance { get; private set; }

        public CounterHelper<T> this[string instanceName]
        {
            get
            {
                if (string.IsNullOrEmpty(instanceName))
                {
                    return DefaultInstance;
                }
                return _instances.GetOrAdd(instanceName, name => new CounterHelper<T>(name));
            }
        }
    }
}
