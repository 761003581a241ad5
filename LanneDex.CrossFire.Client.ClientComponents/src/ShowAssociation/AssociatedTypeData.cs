using System;

namespace LanneDex.CrossFire.Client.ClientComponents.ShowAssociation
{
    /// <summary>
    /// One associated type of an object: the query (a where-clause and its arguments) that finds
    /// the objects of that type associated with it, and their count once counted.
    /// </summary>
    public class AssociatedTypeData
    {
        /// <summary>
        /// Creates the entry for a type with its where-clause and arguments; the count stays 0
        /// until it is loaded.
        /// </summary>
        public AssociatedTypeData(Type objectType, string whereClause, object[] whereArgs)
        {
            ObjectType = objectType;
            WhereClause = whereClause;
            WhereArgs = whereArgs;
        }

        /// <summary>
        /// The associated type.
        /// </summary>
        public Type ObjectType { get; private set; }

        /// <summary>
        /// The where-clause, with a ? for each argument.
        /// </summary>
        public string WhereClause { get; set; }

        /// <summary>
        /// The where-clause's arguments, in the order of its placeholders.
        /// </summary>
        public object[] WhereArgs { get; set; }

        /// <summary>
        /// The number of associated objects of the type that the query finds.
        /// </summary>
        public int Count { get; set; }
    }
}
