using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	/// <summary>
	/// Provides abilities to store internal rules associated with certain types.
	/// All rules are applied through the SQL where clause.
	/// </summary>
	[ComVisible(true), Guid("1EB26846-CC8C-4838-AD53-CF8993203711")]
	public interface IGroupBehavior
	{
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
		/// Based on some internal rule the log shall be updated.
		/// </summary>
		/// <param name="t">The Type of the CrossFire object that is changed in grouping</param>
		/// <param name="messageType">The message type name</param>
		/// <param name="ObjectID">The primary key of the ObjectID effected</param>
		void PerformAudit(Type t, string messageType, int ObjectID);

        /// <summary>
        /// Checks whether the object can be added to the group
        /// </summary>
        /// <param name="key">ObjectKey of the object to be added to the group</param>
        /// <returns>True if add is possible, otherwise false</returns>
        bool CanBeAddedToGroup(ObjectKey key);
	}
}
