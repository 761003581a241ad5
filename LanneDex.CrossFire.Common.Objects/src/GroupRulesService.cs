#region Using Directives
using System;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
#endregion
namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// The purpose of the GroupRulesService class is to retrieve all Group
    /// Rules which implement the interface from the TypeManager.
    ///
    /// The result of where clauses is used by the data access layers's GroupSelection
    /// class to formulate a where clause on group selection criteria.  Thus, a rule
    /// could be as simple as a where clause "NOT ScheduleType=1" which ensures that no
    /// groups with a schedule type of "1" are selectable.
    /// </summary>
    public class GroupRulesService
    {
        /// <summary>
        /// Created lazily on first use of Instance, so the rule types are scanned only once per
        /// process.
        /// </summary>
        private static GroupRulesService _instance;
        private Type[] _existingRulesCacheDictionary;

        /// <summary>
        /// Returns an instance of GroupRulesService
        /// </summary>
        public static GroupRulesService Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The null check sits outside the lock, so two threads arriving together can
                    // each build an instance; the last assignment wins and both return cached
                    // types from the same scan.
                    lock (typeof(GroupRulesService))
                    {
                        _instance = new GroupRulesService();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Performs one time initialization.  This will cache all the group rule types
        /// found when the instance is created.
        /// </summary>
        private GroupRulesService()
        {
            // The rule types are read once here; a rule type that becomes available later is not
            // seen until the process restarts.
            _existingRulesCacheDictionary = TypeManager.Instance.FindTypesByInterface(typeof(IGroupRule));
        }

        /// <summary>
        /// Gets all the Group Rules that are available within this
        /// assembly.
        /// </summary>
        /// <returns>an array of Type objects of group rules.</returns>
        public Type[] GetGroupRules()
        {
            // Returns the cached array itself, so a caller that changes an element changes what
            // every later caller sees.
            return _existingRulesCacheDictionary;
        }
    }
}
