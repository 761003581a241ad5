using System;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects.Properties;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Group rule concrete implementation.
    /// No rule group type.
    /// </summary>
    public class GroupRuleNoRule : IGroupRule
    {
        /// <summary>
        /// The localised class name shown in the UI.
        /// </summary>
        public string Name
        {
            get { return Resources.GroupRuleNoRule; }
        }

        /// <summary>
        /// This where clause is inserted into any GroupSelection query performed on the DB.
        /// </summary>
        /// <param name="t">the Type of the Group being queried.</param>
        /// <param name="whereClause"> the where clause to be modified</param>
        /// <returns> the modified where clause as an object array</returns>
        public object[] WhereClause(System.Type t, ref string whereClause)
        {
            // Returning null adds no parameters, and the where clause is left as passed in, so
            // this rule applies no selection filter.
            return null;
        }

        /// <summary>
        /// Validates if a particular group member (represented by its ObjectKey) is allowed to be added to the group.
        /// </summary>
        /// <param name="key">The object key of a target object which is a candidate for the group.</param>
        /// <returns>
        /// Whether the object is able to be added to this group.
        /// </returns>
        public bool CanBeAddedToGroup(ObjectKey key)
        {
            // A null key is the only candidate refused; every other object may join a group under
            // this rule.
            if (key == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if a particular group type can support this group rule type
        /// </summary>
        /// <param name="t">Type of the group we want to check for compatibility</param>
        /// <returns>True - if the group type is supported
        ///          False - otherwise</returns>
        public bool CanSupportType(System.Type t)
        {
            // Reports that no group type supports this rule, which keeps it from being offered for
            // any type through this check.
            return false;
        }

        /// <summary>
        /// Default method to be used to check the validity of the rule used in the rule editor PE command
        /// </summary>
        public void ValidateGroupRule() { }

        /// <summary>
        /// This method is called only when the user tries to change an existing group rule in the system through the PE
        /// </summary>
        /// <param name="groupType">type of the group</param>
        /// <param name="groupKey">object id of the group</param>
        /// <returns>true</returns>
        public bool AllowToChangeRule(Type groupType, ObjectKey groupKey)
        {
            // Changing away from this rule is always allowed, because it places no constraint on
            // existing members.
            return true;
        }
    }
}
