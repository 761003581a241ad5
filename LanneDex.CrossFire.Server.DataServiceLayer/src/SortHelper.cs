/*
 * Extension helpers for building SQL. They qualify sort columns with a table, find which table and
 * alias hold a property stored with another type, locate a child mapping by table name, and check
 * a where-clause tree for journal joins.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Globalization;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal static class SortHelper
    {

        /// <summary>
        /// A column without a dot is prefixed with the table; if the qualified column is already
        /// present, its first sort order is kept and the new one ignored.
        /// </summary>
        internal static void AddSort(this System.Collections.Specialized.OrderedDictionary od, string column, string table, string sortorder)
        {
            if (column.Contains(".") == false)
            {
                column = table + "." + column;
            }
            if (od.Contains(column) == false)
            {
                od.Add(column, sortorder);
            }
        }


        internal static string GetTableAlias(this ClassInfoHolder cih, string propName)
        {
            string dummy;
            return GetTableAlias(cih, propName, out dummy);
        }

        /// <summary>
        /// Defaults to this class's own alias; when the property belongs to a type stored in a
        /// different location, the owner's alias and table path are used instead. tablenameAlias
        /// gets the path and alias joined by a space. Any exception in the lookup is swallowed, so
        /// an alias is still returned.
        /// </summary>
        internal static string GetTableAlias(this ClassInfoHolder cih, string propName, out string tablenameAlias)
        {
            string ret = cih.ProviderGrammar.TableAlias;
            string propTable = cih.ProviderGrammar.FullTablePath + " " + ret;
            try
            {
                if (cih.ProperyMap.ContainsKey(propName) == true)
                {
                    var cpa = cih.ProperyMap[propName];
                    if (cpa.TypeOwner != null)
                    {
                        var cih_owner = DataServiceEngine.Instance.GetClassInfo(cpa.TypeOwner);
                        if (cpa.TypeOwner != null && !ClassInfoHolder.IsSameDataStorageLocation(cih_owner, cih))
                        {
                            ret = cih_owner.ProviderGrammar.TableAlias;
                            propTable = cih_owner.ProviderGrammar.FullTablePath + " " + ret;
                        }
                    }
                }
            }
            catch
            {
            }

            tablenameAlias = propTable;
            return ret;
        }

        /// <summary>
        /// Same lookup as GetTableAlias but returns only the full table path.
        /// </summary>
        internal static string GetFullTableNameForProp(this ClassInfoHolder cih, string propName)
        {
            string ret = cih.ProviderGrammar.FullTablePath;
            try
            {
                if (cih.ProperyMap.ContainsKey(propName) == true)
                {
                    var cpa = cih.ProperyMap[propName];
                    if (cpa.TypeOwner != null)
                    {
                        var cih_owner = DataServiceEngine.Instance.GetClassInfo(cpa.TypeOwner);
                        if (cpa.TypeOwner != null && !ClassInfoHolder.IsSameDataStorageLocation(cih_owner, cih))
                        {
                            ret = cih_owner.ProviderGrammar.FullTablePath;
                        }
                    }
                }
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// Case-insensitive substring match on the child type name, so a short table name can match
        /// a longer type name; returns the first matching index or -1.
        /// </summary>
        internal static int HasChild(this DataServiceCollectionMapping[] mappings, string table)
        {
            table = table.ToLower(CultureInfo.InvariantCulture);
            for (int i = 0; i < mappings.Length; i++)
            {
                if (mappings[i].ChildTypeFullName.ToLower(CultureInfo.InvariantCulture).Contains(table) == true) return i;
            }
            return -1;
        }

        /// <summary>
        /// Recursive: true if this clause or any nested subgroup at any depth is a journal inner
        /// join.
        /// </summary>
        internal static Boolean HasJournalJoin(this WhereClause w)
        {
            if (w.IsJournalInnerJoin) return true;
            if (w.SubGroup != null && w.SubGroup.Count > 0)
            {
                foreach (var wc in w.SubGroup)
                {
                    if (wc.HasJournalJoin()) return true;
                }
            }
            return false;
        }

    }
}
