/*
 * Declares the COM-visible contracts for a clearance. IClearanceBase holds the identity, audit and
 * partition properties. IClearance extends it with activation and expiration dates, review and
 * approval settings, and a factory for clearance items. Both derive from IObject and
 * IDataServiceObject, and IClearance also implements the import interfaces.
 */
using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using System.Security.Principal;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("E976B9BE-248F-4D57-B791-B6CE2B12345D")]
	[ComVisible(true)]
	public interface IClearanceBase : IObject, IDataServiceObject
	{
		/// <summary>
		/// The new modifier hides any same-named member inherited from IObject or
		/// IDataServiceObject, so callers holding an IClearanceBase bind to these declarations.
		/// </summary>
		new String Name { get; set; }
		new String Description { get; set; }
		Guid GUID { get; set; }
		Boolean Protected { get; set; }
		new DateTime LastModifiedTime { get; set; }
		new Int32 LastModifiedByID { get; set; }
		Int32 PartitionID { get; set; }
		Boolean Template { get; set; }
		Boolean Custom { get; set; }
		ObjectKey PartitionKey { get; set; }
	}
	[Guid("904FB9AC-1F9A-4364-9F27-45235A8A1264")]
	[ComVisible(true)]
	public interface IClearance : IClearanceBase, IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
	{
		DateTime ActivationDate { get; set; }
		DateTime ExpirationDate { get; set; }
		/// <summary>
		/// Returns an IClearanceItem, whose read-only Parent is typed IClearance, so the two
		/// contracts refer to each other.
		/// </summary>
		IClearanceItem NewClearanceItem(Boolean doNotAddtoContainer);
		Boolean UseActivationDate { get; set; }
		Boolean UseExpirationDate { get; set; }
		Boolean AssignViaAccessMgmtPortalOnly { get; set; }
		Boolean OneDoorPerClearance { get; set; }
		Boolean ExpiringClearancePerPerson { get; set; }
		String FriendlyName { get; set; }
		String FriendlyDescription { get; set; }
		IApprovalRule ApprovalRule { get; }
		Int32 ReviewScheduleID { get; set; }
		ObjectKey ReviewScheduleKey { get; set; }
		DateTime NextReviewDate { get; set; }
		String ReviewerComment { get; set; }
		Boolean HasReviewerRule { get; set; }
		Boolean HasApprovalRule { get; set; }
		Int32 ApprovalRuleID { get; set; }
		Int32 ReviewRuleID { get; set; }
		DateTime LastReviewDate { get; set; }
		Boolean ApproversSameAsReviewers { get; set; }
		Int32 LastReviewedByID { get; set; }
		ObjectKey LastReviewedByKey { get; set; }
		/// <summary>
		/// DateTime is a value type, so the argument cannot be changed in place; callers must use
		/// the returned value.
		/// </summary>
		DateTime SetDateTimeSecondsToZero(DateTime dateTime);
		/// <summary>
		/// This is a read-only String, not a number, so callers that need arithmetic must parse it.
		/// </summary>
		String DaysReviewIsOverdue { get; }
		void ValidateReviewSchedule();
	}
}
