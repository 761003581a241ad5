/*
 * Keeps a process-wide registry of JoinInfo results under generated GUID strings, so clients can
 * page through one result across several requests. Find refreshes an entry's last-access time, and
 * a timer-driven sweep deletes entries that have not been found for more than ten minutes.
 * Deleting an entry can drop its server tables. It also closes the owning manager's connection
 * once no remaining entry refers to that manager. Every access takes a lock on the shared
 * dictionary; the lock is reentrant, so Delete can call Find and Uses while holding it.
 */
namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using System;
    using System.Data.SqlClient;
    using System.Data.Common;
    using System.Transactions;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.Core;
    using System.Data.SqlTypes;
    using System.Threading;

    using TORLEVO.Enterprise.Common.Services;



    /*
     * Complex queries generate one or more temporary tables that exist on the server in a local Connection.
     * the Client must be able to ask for multiple pages of the resulting temp table.
     * As long as there is a Client activley requesting pages from a given temp table, the table should stay alive.
     * When the client stops requesting data for a given temp table, the table is removed so the databse does not become bloated.
     */

    internal class ComplexCollectionPageManager
    {
        private static void Cleanup(object o)
        {
            // The running timer is disposed before the sweep and a new one is created at the end.
            // After the first sweep, this makes the check repeat every minute.
            cleanuptimer.Dispose();
            lock (TableList)
            {
                List<string> ready = new List<string>();
                DateTime now = DateTime.Now;
                // Example: an entry last found 11 minutes ago is removed, while one found 9
                // minutes ago stays.
                TimeSpan expiretime = new TimeSpan(0,10,0);
                foreach (string guid in TableList.Keys)
                {
                    JoinInfo ji = TableList[guid];
                    if ((now - ji.lastFind) > expiretime)
                    {
                        ready.Add(guid);
                    }
                }
                // Keys are collected first and deleted in a second loop, because removing from the
                // dictionary while it is being enumerated would throw.
                foreach (string guid in ready)
                {
                    Delete(guid, true);
                }
            }
            cleanuptimer = new Timer(new TimerCallback(Cleanup),null,60000,60000);
        }

        private static Dictionary<string, JoinInfo> TableList = new Dictionary<string, JoinInfo>();
        /// <summary>
        /// The first sweep runs four minutes after the type is first used. Its 180000 ms period is
        /// replaced once Cleanup recreates the timer.
        /// </summary>
        private static Timer cleanuptimer = new Timer(new TimerCallback(Cleanup),null,240000,180000);

        public static void DeleteAll(string guid)
        {
            lock (TableList)
            {
                // This lookup also refreshes the entry's access time, and an unknown guid deletes
                // nothing. Entries are matched by reference to the same connection object, so
                // every result sharing that connection is removed, including the one named by
                // guid.
                JoinInfo ji = Find(guid, 1);
                if (ji != null)
                {
                    List<string> all = new List<string>();
                    foreach (KeyValuePair<string,JoinInfo> kvp in TableList)
                    {
                        if (kvp.Value._ccm.Connection == ji._ccm.Connection)
                        {
                            all.Add(kvp.Key);
                        }
                    }
                    foreach (string s in all)
                    {
                        Delete(s, true);
                    }
                }
            }
        }

        public static JoinInfo Find(string guid, int minutes)
        {
            lock (TableList)
            {
                if (minutes <= 0)
                {
                    minutes = 5;
                }
                DateTime when = DateTime.Now + new TimeSpan(0,minutes, 0);
                if (TableList.ContainsKey(guid))
                {
                    JoinInfo ji = TableList[guid];
                    ji.lastFind = DateTime.Now;
                    // Walking up through parentGuid keeps each ancestor entry alive for as long as
                    // a child is still being paged.
                    if (ji.parentGuid != null)
                    {
                        Find(ji.parentGuid, minutes);
                    }
                    return (ji);
                }
                return (null);
            }
        }

        public static string Add(JoinInfo ji)
        {
            lock (TableList)
            {
                // Registering the same JoinInfo twice returns its existing key instead of a second
                // GUID.
                foreach (KeyValuePair<string,JoinInfo> kvp in TableList)
                {
                    if (kvp.Value == ji)
                    {
                        return (kvp.Key);
                    }
                }
            }
            string guid = Guid.NewGuid().ToString();
            lock (TableList)
            {
                TableList.Add(guid, ji);
            }
            return (guid);
        }

        private static bool Uses(ComplexCollectionManager ccm)
        {
            lock (TableList)
            {
                foreach (JoinInfo jix in TableList.Values)
                {
                    // This is a reference comparison: an entry counts only if it holds this exact
                    // manager instance.
                    if (jix._ccm != null && jix._ccm == ccm)
                    {
                        return (true);
                    }
                }
            }
            return (false);
        }

        public static void Delete(string guid, bool deleteTempTables)
        {
            lock (TableList)
            {
                if (TableList.ContainsKey(guid))
                {
                    // Find fetches the entry here; its update of lastFind has no lasting effect
                    // because the entry is removed next.
                    JoinInfo ji = Find(guid,1);
                    TableList.Remove(guid);
                    if (ji._ccm != null)
                    {
                        if (ji._ccm.UseTempTable && deleteTempTables)
                        {
                            ji.dropTables();
                            ji._ccm.dropIntermediates();
                        }
                        // This check runs after the entry has been removed, so only other entries
                        // can keep the connection open.
                        if (!Uses(ji._ccm))
                        {
                            ji._ccm.Cleanup();
                        }
                        ji._ccm = null;
                    }
                }
            }
        }


    }
}
