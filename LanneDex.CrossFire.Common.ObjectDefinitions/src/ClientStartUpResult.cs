/*
 * Struct that pairs an integer return value with a string list; a default instance has returnVal 0
 * and a null list.
 */
using System.Collections.Generic;


namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    public struct ClientStartUpResult
    {
        public int returnVal;

        public IList<string> stringList;
    }
}
