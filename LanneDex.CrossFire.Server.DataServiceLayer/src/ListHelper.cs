/*
 * Adds a value to a list only when Contains does not already find it, so entries stay unique.
 */
using System.Collections.Generic;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    public static class ListHelper
    {
        public static void TryAdd<T>(this List<T> list, T val)
        {
            if (!list.Contains(val))
            {
                list.Add(val);
            }
        }
    }
}
