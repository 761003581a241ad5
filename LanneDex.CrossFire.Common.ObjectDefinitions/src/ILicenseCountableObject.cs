using System;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// An interface which determines that class implementing it has something to do
    /// with licensing system.
    /// </summary>
    public interface ILicenseCountableObject
    {
        /// <summary>
        /// A property name used in XFCrossFireCountedLicence object to count this class instances.
        /// </summary>
        string OnlinePropertyName { get;}

        /// <summary>
        /// A SQL where clause that must be put into WhereClause property
        /// of XFCrossFireCountedLicence object to count this class instances. It should not contain
        /// '@' characters as it is used also in an online licenses where '@' characters are not allowed.
        /// it can contain '?' that is a place for CountWhereClauseArguments
        /// </summary>
        string CountWhereClause { get;}

        /// <summary>
        /// An arguments for a CountWhereClause. It should contain '?' character in SQL 
        /// and after '=' in the order as in SQL. It is used only for online licenses although
        /// it may be used also for regular clusters.
        /// </summary>
        Object[] CountWhereClauseArguments { get;}

        /// <summary>
        /// A name of a class that will be counted including namespaces. It should be a class
        /// where DataServiceType is set to DataServiceObjectType.Datadefinition not to be 
        /// inherited anymore.
        /// </summary>
        string CountableClassTypeName { get;}
    }
}
