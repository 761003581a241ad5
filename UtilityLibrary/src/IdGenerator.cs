/*
 * Interlocked counter: each GetNextId call returns the next long, starting at 1, even under
 * concurrent calls.
 */
using System.Threading;

namespace UtilityLibrary
{
    public static class IdGenerator
    {
        private static long _id;

        public static long GetNextId()
        {
            return Interlocked.Increment(ref _id);
        }
    }
}
