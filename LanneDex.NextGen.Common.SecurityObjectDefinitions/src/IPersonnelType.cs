/*
 * Declares a COM-visible, importable personnel type. It holds a partition and a set of expiration
 * rules: an inactivity period, a timespan, an expiration type, a specific time, or a property of
 * another class, with an option to ignore the year.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("949C5D9C-2959-4d78-97FB-352AFFECDE94")]
	[ComVisible(true)]
	public interface IPersonnelType : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
	{
		string Description { get; set; }
		Guid GUID { get; set; }
		int LastModifiedByID { get; set; }
		DateTime LastModifiedTime { get; set; }
		string Name { get; set; }
		Boolean Protected { get; set; }
        int PartitionID { get; set; }
        ObjectKey PartitionKey { get; set; }
        int InactivityPeriod { get; set; }
        int ExpirationTimespan { get; set; }
        /// <summary>
        /// The expiration members sit side by side, and ExpirationType alone shows which of them
        /// applies.
        /// </summary>
        ExpirationType ExpirationType { get; set; }
        DateTime ExpirationSpecificTime { get; set; }
        /// <summary>
        /// DefaultExpirationTime is a getter-only helper object, so it can be read but not
        /// replaced.
        /// </summary>
        DefaultExpirationTimeHelper DefaultExpirationTime { get; }
        String ExpirationBasedOnProperty { get; set; }
        /// <summary>
        /// The property name and its class type together name the value that expiration is based
        /// on.
        /// </summary>
        Type ExpirationPropertyClassType { get; set; }
        bool ExpirationIgnoreYear { get; set; }
        bool CanBeVisitor            { get; set; }
    }
}
