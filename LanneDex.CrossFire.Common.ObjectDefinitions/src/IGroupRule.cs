using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	/// <summary>
	/// Provides abilities to store internal rules associated with certain types.
	/// All rules are applied through the SQL where clause.
	/// </summary>
    [ComVisible(true), Guid("5B6DD385-1FE9-4356-AE63-BC1BFB185263")]
	public interface IGroupRule
    {
        /// <summary>
        /// Gets the name of the group rule
        /// </summary>
        string Name { get; }

		/// <summary>
		/// Applies a where clause that expresses those members that can be added to the group
		/// based on some internal rule. Only object that can be included in the group directly
		/// or indirectly via where clause result rules should be included in the where clause result.
		/// </summary>
		/// <param name="t">The associated type</param>
		/// <param name="whereClause">Returns the resulting where hat will be added to the AND
		/// clause internally</param>
		/// <returns>A list of oobjects for the clause.</returns>
		object[] WhereClause(Type t, ref string whereClause);

		/// <summary>
        /// Checks whether the object can be added to the group
        /// </summary>
        /// <param name="key">ObjectKey of the object to be added to the group</param>
        /// <returns>True if add is possible, otherwise false</returns>
		bool CanBeAddedToGroup(ObjectKey key);

        /// <summary>
        /// Checks whether the rule is applicable on the given group type or not.
        /// </summary>
        /// <param name="t">groupType</param>
        /// <returns>true if rule is applicable on the group type, otherwise false.</returns>
        bool CanSupportType(Type t);

        /// <summary>
        /// Validates whether all the objects in the group meet the requirement by this rule.
        /// </summary>
        void ValidateGroupRule();
        
        /// <summary>
        /// Indicates whether can switch group rule for groups containing existing group memebers.
        /// Return again is allowed to change the group rule from current group rule.
        /// </summary>
        /// <param name="groupType">groupType is the current group type</param>
        /// <param name="groupKey">groupKey is the primary key of current group</param>
        bool AllowToChangeRule(Type groupType, LanneDex.CrossFire.Common.Core.ObjectKey groupKey);
    }
}
