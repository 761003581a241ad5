/*
 * Declares the contracts for operators and their privilege, role, partition and layout links,
 * permission specifiers, predefined messages, queries, recurring schedules, reports and report
 * results, a report service, and reviewable objects; no behaviour is implemented here. Most
 * interfaces carry a fixed Guid with ComVisible(true) so COM clients bind to a stable interface
 * identity, while members marked ComVisible(false) stay out of the COM view but remain callable
 * from .NET. For a COM-visible interface the member declaration order sets the COM vtable layout,
 * so inserting, removing or reordering members, or changing a Guid, breaks COM clients compiled
 * against the old layout. Many entity interfaces also derive from IDataServiceObject, and several
 * from the import interfaces, so one object serves both as a data record and as an importable
 * entity.
 */
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	/// <summary>
	/// Operator contract that combines ICoreOperator with the data service and import interfaces,
	/// so an operator is at once an authorization subject and a persisted, importable record. The
	/// CanDoType overloads take a verb plus the target type given as a name, a Type or an
	/// ObjectKey, and two of them add an int partitionID; the contract does not state that the
	/// overloads give the same answer for the same type.
	/// </summary>
	[Guid("9C4609BC-A007-4c89-9EEE-E2E44E3DA94E")]
	[ComVisible(true)]
	public interface IOperator : TORLEVO.Enterprise.Common.Services.ICoreOperator, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
	{
		bool DefaultRecord {
			get;
			set;
		}

		/// <summary>
		/// Non-generic ICollection, so the element type is not fixed by this contract and callers
		/// must cast each item.
		/// </summary>
		ICollection PrivilegeCollection
		{
			get;
		}

	    bool IsSignatureValid();

		/// <summary>
		/// Object-level check that takes a verb and a live object; the overload further down takes
		/// only an ObjectKey and no verb.
		/// </summary>
		bool CanDoObject(string verbName, IDataServiceObject obj);

		bool CanDoType(string verbName, string typeName);

		bool CanDoType(string verbName, Type type);

		bool CanDoType(string verbName, ObjectKey key);

		bool CanDoType(string verbName, Type type, int partitionID);

		bool CanDoType(string verbName, string typeName, int partitionID);

		/// <summary>
		/// Three overloads keyed by ObjectKey, type name or Type, matching the forms accepted by
		/// CanDoType.
		/// </summary>
		bool DoesTypeHaveExceptionObjects(ObjectKey key);

		bool DoesTypeHaveExceptionObjects(string typeName);

		bool DoesTypeHaveExceptionObjects(Type type);

		bool CanDo(string componentFullName, string componentVerbName, ObjectKey objectKey);

		bool CanDoManualActionPriority(int nPriority);

		int CanDoManualActionDefaultPriority
		{
			get;
		}

		/// <summary>
		/// Declared as a pair with UncacheActivePrivileges; nothing in the interface itself
		/// enforces that the two are called in order.
		/// </summary>
		void CacheActivePrivileges();

		void UncacheActivePrivileges();

		bool IsPrivilegeActive(ObjectKey privilegeKey);

		bool IsNoAccess(ObjectKey objectKey);

		bool IsReadOnly(ObjectKey objectKey);

		bool CanDoObject(ObjectKey key);

		bool CanViewMessageType(string messageType);

		/// <summary>
		/// Partition identified by an int id here, while PartitionKey below identifies a partition
		/// by ObjectKey.
		/// </summary>
		int ActivePartition {
			get;
			set;
		}

		/// <summary>
		/// Hidden from COM; COM callers reach operator partitions only through
		/// GetOperatorPartitions, which filters by a verb and an array of type names.
		/// </summary>
		[ComVisible(false)]
		IDataServiceCollection OperatorPartitions
		{
			get;
		}

		ObjectKey PartitionKey {
			get;
			set;
		}

		IDataServiceCollection GetOperatorPartitions(string verbName, string[] typeNames);

		/// <summary>
		/// All three collections are passed by ref, so an implementation may fill the caller's
		/// instances or replace them with new ones; callers should read results from the variables
		/// after the call, not from copies taken before it. The C# ref rule also requires each
		/// variable to be assigned before the call.
		/// </summary>
		bool GetAccessInformationByType(Type[] types, ref Dictionary<int, List<string>> partitionsList, ref HashSet<object> exceptionsGrantedList, ref HashSet<object> exceptionsDeniedList);

		bool DoManualActionChallenge
		{
			get;
		}

		void JournalLogin(ClientInfo ci);

		void JournalLogout(ClientInfo ci);

		/// <summary>
		/// Returns the link type declared below; its PrivilegeID and GroupID properties carry ids
		/// of the same int kind as these two parameters.
		/// </summary>
		IOperatorPrivilegePair NewOperatorPrivilegePair(int privilegeID, int groupID);

		int TemplateID {
			get;
			set;
		}

		/// <summary>
		/// Hidden from COM, so COM clients cannot read the authentication type through this
		/// interface.
		/// </summary>
		[ComVisible(false)]
		string AuthenticationType
		{
			get;
		}

		Guid CurrentClientApplicationGuid {
			get;
			set;
		}

		/// <summary>
		/// Hidden from COM; unlike the privilege pair factory, the role is identified by a Guid
		/// rather than an int id.
		/// </summary>
		[ComVisible(false)]
		ICoreOperatorRolePair NewOperatorRolePair(Guid roleGUID);

		/// <summary>
		/// ActiveTemplateID, ActiveTemplate, ActiveTemplateObjectKey and
		/// GetReferenceActiveTemplates are also declared with the same names on IPrivilege, but no
		/// shared interface declares them, so code treating both alike must go through each
		/// interface separately.
		/// </summary>
		int ActiveTemplateID {
			get;
			set;
		}

		bool ActiveTemplate {
			get;
			set;
		}

		ObjectKey ActiveTemplateObjectKey {
			get;
			set;
		}

		ICollection GetReferenceActiveTemplates
		{
			get;
		}
	}
	/// <summary>
	/// Link record between an operator and an application layout, holding both int ids and
	/// SourceKey/TargetKey ObjectKeys; the name properties are hidden from COM.
	/// </summary>
	[Guid("86556E04-3801-4caf-9C28-505CD5515E52")]
	[ComVisible(true)]
	public interface IOperatorApplicationLayoutPair : IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
		int OperatorID {
			get;
			set;
		}

		int ApplicationLayoutID {
			get;
			set;
		}

		/// <summary>
		/// Order_ keeps its trailing underscore; COM clients see the member under that exact name.
		/// </summary>
		int Order_ {
			get;
			set;
		}

		[ComVisible(false)]
		string OperatorName
		{
			get;
			set;
		}

		[ComVisible(false)]
		string ApplicationLayoutName
		{
			get;
			set;
		}

		ObjectKey SourceKey {
			get;
			set;
		}

		ObjectKey TargetKey {
			get;
			set;
		}

		int AppServerID {
			get;
			set;
		}

		int MonitorInstance {
			get;
			set;
		}
	}
	/// <summary>
	/// Read-only view of an operator-privilege link: every member is a getter and, unlike
	/// IOperatorPrivilegePair, it does not derive from IDataServiceObject.
	/// </summary>
	[ComVisible(true)]
	[Guid("9936976C-B52F-49C0-AE85-7A754AD5B914")]
	public interface IOperatorAssignedPrivilegeView
	{
		int OperatorPrivilegePairObjectID
		{
			get;
		}

		int OperatorID
		{
			get;
		}

		int PrivilegeID
		{
			get;
		}

		int GroupID
		{
			get;
		}

		/// <summary>
		/// Hidden from COM, so COM clients see only the int GroupID for the group.
		/// </summary>
		[ComVisible(false)]
		ObjectKey GroupObjectKey
		{
			get;
		}

		int ScheduleID
		{
			get;
		}

		byte[] Signature
		{
			get;
		}
	}
	/// <summary>
	/// Writable operator-privilege link; Signature is settable here and checked through
	/// IsSignatureValid, and the name properties are for .NET callers only.
	/// </summary>
	[Guid("56026F2C-6962-4a94-96B2-F57FA8F25060")]
	[ComVisible(true)]
	public interface IOperatorPrivilegePair : IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
		int OperatorID {
			get;
			set;
		}

		int PrivilegeID {
			get;
			set;
		}

		int ScheduleID {
			get;
			set;
		}

		int GroupID {
			get;
			set;
		}

		byte[] Signature {
			get;
			set;
		}

		bool IsSignatureValid();

		[ComVisible(false)]
		string OperatorName {
			get;
			set;
		}

		[ComVisible(false)]
		string PrivilegeName {
			get;
			set;
		}

		[ComVisible(false)]
		string ScheduleName {
			get;
			set;
		}

		ObjectKey SourceKey {
			get;
			set;
		}

		ObjectKey TargetKey {
			get;
			set;
		}
	}
	/// <summary>
	/// Read-only view of an operator-role link exposing only int ids.
	/// </summary>
	[Guid("8A01359F-9676-4E80-990B-26C220E84E80")]
	[ComVisible(true)]
	public interface IOperatorRolePairView
	{
		int ObjectID
		{
			get;
		}

		int RoleID
		{
			get;
		}

		int OperatorID
		{
			get;
		}
	}
	/// <summary>
	/// Partition entity extending ICorePartition with Shared, DefaultRecord and a read-only
	/// AppServerName.
	/// </summary>
	[ComVisible(true)]
	[Guid("4F62D286-9AA6-431a-80BD-7D37930D25A3")]
	public interface IPartition : ICorePartition, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
	{
		bool Shared {
			get;
			set;
		}

		bool DefaultRecord {
			get;
			set;
		}

		string AppServerName
		{
			get;
		}
	}
	/// <summary>
	/// Carries no Guid or ComVisible attribute of its own; it maps partition ids and data service
	/// objects to names and exposes the current operator.
	/// </summary>
	public interface IPartitionService
	{
		bool IsPartitionedSystem
		{
			get;
		}

		string GetPartitionName(int partitionID);

		string GetObjectName(IDataServiceObject dso);

		IOperator CurrentOperator
		{
			get;
		}
	}
	/// <summary>
	/// Permission entry of a privilege. Grant is a long, while VerbNameList, VerbNames and
	/// GrantList expose verbs and grants as a string and as lists; the contract does not say how
	/// these views are kept in step.
	/// </summary>
	[Guid("AA20F2E5-3BCB-44d1-BAEB-D6BA3DA88FE4")]
	[ComVisible(true)]
	public interface IPermissionSpecifier : IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
		long Grant {
			get;
			set;
		}

		int ExceptionObjectID {
			get;
			set;
		}

		Guid ExceptionObjectGuid {
			get;
			set;
		}

		string FullyQualifiedClassName {
			get;
			set;
		}

		int ParentPrivilegeObjectID {
			get;
			set;
		}

		bool DefaultRecord {
			get;
			set;
		}

		bool Template {
			get;
			set;
		}

		bool Protected {
			get;
			set;
		}

		Guid GUID {
			get;
			set;
		}

		int LastModifiedByID {
			get;
			set;
		}

		DateTime LastModifiedTime {
			get;
			set;
		}

		string VerbNameList {
			get;
			set;
		}

		IList<string> VerbNames {
			get;
			set;
		}

		IList<bool> GrantList {
			get;
			set;
		}

		/// <summary>
		/// Hidden from COM; read-only, so whether a specifier is an exception object is derived by
		/// the implementation rather than set through this property.
		/// </summary>
		[ComVisible(false)]
		bool IsExceptionObject
		{
			get;
		}

		/// <summary>
		/// IsReadOnly, IsNoAccess and IsEdit are getters only, so changes go through the Set and
		/// Clear methods; only the read-only state has an extra SetAtLeastReadOnly variant.
		/// </summary>
		bool IsReadOnly
		{
			get;
		}

		void SetReadOnly();

		void SetAtLeastReadOnly();

		void ClearReadOnly();

		bool IsNoAccess
		{
			get;
		}

		void SetNoAccess();

		void ClearNoAccess();

		bool IsEdit
		{
			get;
		}

		void SetEdit();

		void ClearEdit();

		/// <summary>
		/// PersistentObjectType and IsExceptionGroup are settable but hidden from COM.
		/// </summary>
		[ComVisible(false)]
		string PersistentObjectType {
			get;
			set;
		}

		[ComVisible(false)]
		bool IsExceptionGroup {
			get;
			set;
		}
	}
	/// <summary>
	/// Stores labels and message text both as XML-encoded strings and as the typed
	/// TransLateableLabels and TransLateableMessageText objects, with GetTranslatedLabel and
	/// GetTranslatedMessageText returning plain strings; member names keep their capitalisation as
	/// written.
	/// </summary>
	[ComVisible(true)]
	[Guid("402B1FE8-B3D6-4bff-A103-2046896566B3")]
	public interface IPredefinedMessage : IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
	{
		string Name {
			get;
			set;
		}

		string Description {
			get;
			set;
		}

		Guid GUID {
			get;
			set;
		}

		int LastModifiedByID {
			get;
			set;
		}

		DateTime LastModifiedTime {
			get;
			set;
		}

		int PartitionID {
			get;
			set;
		}

		bool Template {
			get;
			set;
		}

		ObjectKey PartitionKey {
			get;
			set;
		}

		string XmlEncodedLabels {
			get;
			set;
		}

		string XmlEncodedMessageText {
			get;
			set;
		}

		string DisplayableLabels
		{
			get;
			set;
		}

		string GetTranslatedLabel();

		TranslateableLabel TransLateableLabels
		{
			get;
			set;
		}

		string GetTranslatedMessageText();

		TranslateableMessageText TransLateableMessageText
		{
			get;
			set;
		}
	}
	/// <summary>
	/// View of a predefined message with no Guid or ComVisible attribute; GUID is settable while
	/// every other member is a getter.
	/// </summary>
	public interface IPredefinedMessageView : IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
		Guid GUID {
			get;
			set;
		}

		string Name
		{
			get;
		}

		int PartitionID
		{
			get;
		}

		string PartitionName
		{
			get;
		}

		int EventID
		{
			get;
		}

		string XmlEncodedLabels
		{
			get;
		}

		string XmlEncodedMessageText
		{
			get;
		}
	}
	/// <summary>
	/// Privilege entity holding permission data in several non-generic IDictionary properties whose
	/// key and value types are not fixed by the contract, so callers cast on every lookup.
	/// </summary>
	[Guid("92CD035B-D662-4aee-BEAF-5579B6A55629")]
	[ComVisible(true)]
	public interface IPrivilege : IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
	{
		string Description {
			get;
			set;
		}

		bool Enabled {
			get;
			set;
		}

		/// <summary>
		/// Hidden from COM; takes a component name and an int exception id and returns a string.
		/// </summary>
		[ComVisible(false)]
		string GetHashString(string compName, int exceptionId);

		[ComVisible(false)]
		ICollection GetOperatorCollection
		{
			get;
		}

		Guid GUID {
			get;
			set;
		}

		int LastModifiedByID {
			get;
			set;
		}

		DateTime LastModifiedTime {
			get;
			set;
		}

		string Name {
			get;
			set;
		}

		bool Protected {
			get;
			set;
		}

		bool DefaultRecord {
			get;
			set;
		}

		bool Template {
			get;
			set;
		}

		/// <summary>
		/// Both priorities are int, the same type as the value passed to
		/// IOperator.CanDoManualActionPriority.
		/// </summary>
		int ManualActionsDefaultPriority {
			get;
			set;
		}

		int ManualActionsMaximumPriority {
			get;
			set;
		}

		IDictionary ClassPermissionSpecifiers
		{
			get;
		}

		IDictionary ExceptionPermissionSpecifiers
		{
			get;
		}

		IDictionary ExceptionPermissionSpecifiersExistence
		{
			get;
		}

		IDictionary ExceptionPermissionSpecifiersGUIDs
		{
			get;
		}

		IDictionary PermissionPersistentObjectTypes
		{
			get;
		}

		IDictionary ExceptionGroupLists
		{
			get;
		}

		ICollection ExceptionGroupListIDs
		{
			get;
		}

		int PartitionID {
			get;
			set;
		}

		bool PartitionAll {
			get;
			set;
		}

		bool IsSystemPrivilege
		{
			get;
		}

		bool RequiresManualActionChallenge {
			get;
			set;
		}

		bool SpecialEditingRequired {
			get;
			set;
		}

		int IntrObjectID {
			get;
			set;
		}

		string ExcludedClientTypes {
			get;
			set;
		}

		/// <summary>
		/// Typed as object and hidden from COM, so the contract fixes no shape for this value.
		/// </summary>
		[ComVisible(false)]
		object ApplicationClientsXML {
			get;
			set;
		}

		string ClientExclusionList
		{
			get;
		}

		/// <summary>
		/// Named like methods but declared as getter properties, so callers read them without
		/// parentheses; the three FromContainer variants return ids, plain objects and pair objects
		/// respectively.
		/// </summary>
		IList<int> GetApplicablePartitionIDs
		{
			get;
		}

		IList<IPrivilegePartitionPair> GetApplicablePartitions
		{
			get;
		}

		IList<int> GetApplicablePartitionIDsFromContainer
		{
			get;
		}

		IList<object> GetApplicablePartitionObjsFromContainer
		{
			get;
		}

		IList<IPrivilegePartitionPair> GetApplicablePartitionPairsFromContainer
		{
			get;
		}

		int ActiveTemplateID {
			get;
			set;
		}

		bool ActiveTemplate {
			get;
			set;
		}

		ObjectKey ActiveTemplateObjectKey {
			get;
			set;
		}

		ICollection GetReferenceActiveTemplates
		{
			get;
		}
	}
	/// <summary>
	/// Link record between a privilege and a partition by their int ids.
	/// </summary>
	[Guid("5272EE7F-FD89-4690-9AE4-5776C1143452")]
	[ComVisible(true)]
	public interface IPrivilegePartitionPair : IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
		int PrivilegeID {
			get;
			set;
		}

		int PartitionID {
			get;
			set;
		}
	}
	/// <summary>
	/// Adds CanDirectExecute to IActionable.
	/// </summary>
	[Guid("0B7F455C-889D-4789-92CC-2D50725A24BF")]
	[ComVisible(true)]
	public interface IProcessActionable : IActionable
	{
		bool CanDirectExecute
		{
			get;
		}
	}
	/// <summary>
	/// Saved query entity. EncodedCriteria is set-only, so its bytes cannot be read back through
	/// this interface; XmlEncodedCriteria is the readable and writable form.
	/// </summary>
	[Guid("C534C9D2-FA0D-458c-B5BD-32391F871C1C")]
	[ComVisible(true)]
	public interface IQuery : IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
		string Name {
			get;
			set;
		}

		string Description {
			get;
			set;
		}

		Guid GUID {
			get;
			set;
		}

		int LastModifiedByID {
			get;
			set;
		}

		DateTime LastModifiedTime {
			get;
			set;
		}

		byte[] EncodedCriteria {
			set;
		}

		string XmlEncodedCriteria {
			get;
			set;
		}

		string QueryTargetType {
			get;
			set;
		}

		string DataFetcherType {
			get;
			set;
		}

		string DataFetcherTag {
			get;
			set;
		}

		bool Template {
			get;
			set;
		}

		bool Protected {
			get;
			set;
		}

		bool AllowEditAtRuntime {
			get;
			set;
		}

		bool PromptForQuery {
			get;
			set;
		}

		[ComVisible(false)]
		ObjectKey QueryTargetTypeObject {
			get;
			set;
		}

		/// <summary>
		/// QueryExpression, WhereClause and WhereArgs are hidden from COM; WhereArgs is a
		/// non-generic ArrayList.
		/// </summary>
		[ComVisible(false)]
		QueryExpression QueryExpression {
			get;
			set;
		}

		[ComVisible(false)]
		string WhereClause
		{
			get;
		}

		[ComVisible(false)]
		ArrayList WhereArgs
		{
			get;
		}

		string Content
		{
			get;
		}

		bool IsPromptRequired();

		int PartitionID {
			get;
			set;
		}

		ObjectKey PartitionKey {
			get;
			set;
		}

		/// <summary>
		/// Takes no arguments, unlike IReport.GetInvalidProperties, which also returns no-access
		/// field names through a ref string.
		/// </summary>
		string GetInvalidProperties();

		bool SpecialEditingRequired {
			get;
			set;
		}

		/// <summary>
		/// Plain int; the unit is not stated by this contract.
		/// </summary>
		int QueryTimeout {
			get;
			set;
		}

		/// <summary>
		/// Member name is kept as written; the bool argument is named for removing empty prompts.
		/// </summary>
		bool CheckNoAccessUdfFileds(bool removeEmptyPropmpts);
	    bool ApplyCriteriaToChildTables { get; set; }
    }
	/// <summary>
	/// Recurring schedule that is also an IChildObject. It exposes the same schedule in several
	/// forms: a DaysOfWeekTypes value plus a bool per weekday, a MonthsOfYear short plus a bool per
	/// month, and both StartDateTime/EndDateTime and Start/End.
	/// </summary>
	[Guid("BCF3B7A5-0DCB-411C-B8DF-E72D89895D19")]
	[ComVisible(true)]
	public interface IRecurringSchedule : IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity, IChildObject
	{
		bool Active {
			get;
			set;
		}

		/// <summary>
		/// A getter property, not a method, that yields an ITimeInterval; removal goes through
		/// DeleteTimeInterval.
		/// </summary>
		[ComVisible(false)]
		ITimeInterval CreateTimeInterval
		{
			get;
		}

		void DeleteTimeInterval(ITimeInterval timeInt);

		string Description {
			get;
			set;
		}

		bool Enabled {
			get;
			set;
		}

		[ComVisible(false)]
		DayOccurrenceTypes DayOccurrence {
			get;
			set;
		}

		[ComVisible(false)]
		short MonthsOfYear {
			get;
			set;
		}

		[ComVisible(false)]
		short DayOfMonth {
			get;
			set;
		}

		DateTime StartDateTime {
			get;
			set;
		}

		DateTime EndDateTime {
			get;
			set;
		}

		[ComVisible(false)]
		DaysOfWeekTypes DayOfWeek {
			get;
			set;
		}

		[ComVisible(false)]
		bool DayIsSelected(DaysOfWeekTypes dayOfWeek);

		[ComVisible(false)]
		bool Friday {
			get;
			set;
		}

		bool Monday {
			get;
			set;
		}

		bool Saturday {
			get;
			set;
		}

		bool Sunday {
			get;
			set;
		}

		bool Thursday {
			get;
			set;
		}

		bool Tuesday {
			get;
			set;
		}

		bool Wednesday {
			get;
			set;
		}

		[ComVisible(false)]
		ScheduleRecurrenceTypes RecurrenceType {
			get;
			set;
		}

		[ComVisible(false)]
		HolidayRecurrencePattern RecurrencePattern {
			get;
			set;
		}

		DateTime End {
			get;
			set;
		}

		DateTime Start {
			get;
			set;
		}

		/// <summary>
		/// Getter only, so it cannot be set independently of the settable Start and End.
		/// </summary>
		TimeSpan Duration
		{
			get;
		}

		[ComVisible(false)]
		bool January {
			get;
			set;
		}

		bool February {
			get;
			set;
		}

		bool March {
			get;
			set;
		}

		bool April {
			get;
			set;
		}

		bool May {
			get;
			set;
		}

		bool June {
			get;
			set;
		}

		bool July {
			get;
			set;
		}

		bool August {
			get;
			set;
		}

		bool September {
			get;
			set;
		}

		bool October {
			get;
			set;
		}

		bool November {
			get;
			set;
		}

		bool December {
			get;
			set;
		}

		[ComVisible(false)]
		short ScheduleDayOfMonth {
			get;
			set;
		}

		[ComVisible(false)]
		DayOccurrenceTypes ScheduleDayOccurrence {
			get;
			set;
		}

		int RecurrenceFrequency {
			get;
			set;
		}

		/// <summary>
		/// Enum-valued end option, shown next to the int ScheduleEndAfterOccurrence count.
		/// </summary>
		[ComVisible(false)]
		ScheduleEndDateOptions ScheduleEndDateOption {
			get;
			set;
		}

		int ScheduleEndAfterOccurrence {
			get;
			set;
		}

		[ComVisible(false)]
		int ParentScheduleID {
			get;
			set;
		}

		bool IsRandom {
			get;
			set;
		}
	}
	/// <summary>
	/// Report definition. The Encoded byte-array properties are set-only, so stored layout, wizard
	/// properties, schema, parameters and query are read back only through the XmlEncoded string
	/// properties; XmlEncodedFormLayout is read-only.
	/// </summary>
	[ComVisible(true)]
	[Guid("1EFFAD96-7C9F-4257-8CD8-4900DAE050A8")]
	public interface IReport : IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
		string Name {
			get;
			set;
		}

		string Description {
			get;
			set;
		}

		Guid GUID {
			get;
			set;
		}

		bool Protected {
			get;
			set;
		}

		bool Template {
			get;
			set;
		}

		int LastModifiedByID {
			get;
			set;
		}

		DateTime LastModifiedTime {
			get;
			set;
		}

		bool DefaultRecord {
			get;
			set;
		}

		string ReportFactoryType {
			get;
			set;
		}

		string PrimaryObjectType {
			get;
			set;
		}

		string DataFetcherType {
			get;
			set;
		}

		string DataFetcherTag {
			get;
			set;
		}

		int PredefinedQueryID {
			get;
			set;
		}

		ObjectKey PredefinedQueryKey {
			get;
			set;
		}

		bool PromptForQuery {
			get;
			set;
		}

		int ReportFormID {
			get;
			set;
		}

		ObjectKey ReportFormKey {
			get;
			set;
		}

		string ReportCategory {
			get;
			set;
		}

		string LayoutWizardType {
			get;
			set;
		}

		byte[] EncodedWizardProperties {
			set;
		}

		byte[] EncodedLayout {
			set;
		}

		byte[] EncodedDataSchema { set; }

		byte[] EncodedParameters {
			set;
		}

		byte[] EncodedQuery {
			set;
		}

		string XmlEncodedFormLayout
		{
			get;
		}

		string XmlEncodedWizardProperties {
			get;
			set;
		}

		string XmlEncodedLayout {
			get;
			set;
		}

		string XmlEncodedDataSchema {
			get;
			set;
		}

		string XmlEncodedParameters {
			get;
			set;
		}

		string XmlEncodedQuery {
			get;
			set;
		}

		bool AllowAutoDeleteResults {
			get;
			set;
		}

		int KeepResultTimeSpan {
			get;
			set;
		}

		ICollection Parameters {
			get;
			set;
		}

		/// <summary>
		/// Takes the operator explicitly and returns a new IReportResult.
		/// </summary>
		IReportResult CreateReportResult(IOperator currentOperator);

		ICollection<string> GetAllCategories();

		ObjectKey PrimaryReportTypeObject {
			get;
			set;
		}

		int PartitionID {
			get;
			set;
		}

		ObjectKey PartitionKey {
			get;
			set;
		}

		/// <summary>
		/// noAccessFieldNames is a ref string, so the caller's variable must be assigned before the
		/// call and may be replaced by the implementation.
		/// </summary>
		string GetInvalidProperties(ref string noAccessFieldNames);

		bool SpecialEditingRequired {
			get;
			set;
		}

		/// <summary>
		/// Hidden from COM and typed as the concrete DataServiceObject, whereas IReportResult
		/// declares the same property as IDataServiceObject.
		/// </summary>
		[ComVisible(false)]
		DataServiceObject ObjectForNotify
		{
			get;
		}
	}
	/// <summary>
	/// Report form entity; its layout is written as bytes through the set-only EncodedLayout and
	/// read as XmlEncodedLayout.
	/// </summary>
	[ComVisible(true)]
	[Guid("4D9316A7-BE04-43d1-8B3D-CDB20B6295D4")]
	public interface IReportForm : IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
		string Name {
			get;
			set;
		}

		string Description {
			get;
			set;
		}

		Guid GUID {
			get;
			set;
		}

		bool Protected {
			get;
			set;
		}

		bool Template {
			get;
			set;
		}

		int LastModifiedByID {
			get;
			set;
		}

		DateTime LastModifiedTime {
			get;
			set;
		}

		bool DefaultRecord {
			get;
			set;
		}

		string ReportFactoryType {
			get;
			set;
		}

		byte[] EncodedLayout {
			set;
		}

		string XmlEncodedLayout {
			get;
			set;
		}

		int PartitionID {
			get;
			set;
		}

		ObjectKey PartitionKey {
			get;
			set;
		}
	}
	[ComVisible(true)]
	[Guid("5B81CB3F-63AF-4aad-9086-5FC54BFF0028")]
	public interface IReportQuery : IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
		string Name {
			get;
			set;
		}

		string Description {
			get;
			set;
		}

		Guid GUID {
			get;
			set;
		}

		bool Protected {
			get;
			set;
		}

		int LastModifiedByID {
			get;
			set;
		}

		DateTime LastModifiedTime {
			get;
			set;
		}

		bool DefaultRecord {
			get;
			set;
		}

		int ReportTemplate {
			get;
			set;
		}

		string Query {
			get;
			set;
		}
	}
	/// <summary>
	/// Stored run of a report, tracking Status, page counts, IsRunning, ExecutionProgress and Size
	/// alongside copies of report metadata such as name, category and query.
	/// </summary>
	[ComVisible(true)]
	[Guid("B3AB9D6C-C3D8-4029-9CA2-725959B050B5")]
	public interface IReportResult : IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
		int PartitionID {
			get;
			set;
		}

		ObjectKey PartitionKey {
			get;
			set;
		}

		string Name {
			get;
			set;
		}

		string Description {
			get;
			set;
		}

		Guid GUID {
			get;
			set;
		}

		bool Protected {
			get;
			set;
		}

		int CreatedByID {
			get;
			set;
		}

		DateTime CreatedAtTime {
			get;
			set;
		}

		int LastModifiedByID {
			get;
			set;
		}

		DateTime LastModifiedTime {
			get;
			set;
		}

		bool DefaultRecord {
			get;
			set;
		}

		int ReportID {
			get;
			set;
		}

		ObjectKey ReportKey {
			get;
			set;
		}

		string ReportName
		{
			get;
		}

		string ReportFactoryType {
			get;
			set;
		}

		string PrimaryObjectType {
			get;
			set;
		}

		ObjectKey PrimaryReportTypeObject {
			get;
			set;
		}

		string ReportCategory {
			get;
			set;
		}

		string QueryName {
			get;
			set;
		}

		bool AllowAutoDelete {
			get;
			set;
		}

		DateTime DeleteByDateTime {
			get;
			set;
		}

		string ResultDataToken {
			get;
			set;
		}

		ReportResultStatus Status {
			get;
			set;
		}

		int CompletedPageCount {
			get;
			set;
		}

		int TotalPageCount {
			get;
			set;
		}

		bool IsRunning
		{
			get;
		}

		float ExecutionProgress
		{
			get;
		}

		long Size
		{
			get;
		}

		string XmlEncodedDataSchema {
			get;
			set;
		}

		string XmlEncodedParameters {
			get;
			set;
		}

		string XmlEncodedQuery {
			get;
			set;
		}

		ICollection Parameters {
			get;
			set;
		}

		object ReportDocument {
			get;
			set;
		}

		[ComVisible(false)]
		IReport Report
		{
			get;
		}

		/// <summary>
		/// Typed as ObjectKey despite its name.
		/// </summary>
		ObjectKey OperatorName
		{
			get;
		}

		[ComVisible(false)]
		LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject ObjectForNotify
		{
			get;
		}

		/// <summary>
		/// Both stream accessors are hidden from COM, and reading and writing are split into
		/// separate calls.
		/// </summary>
		[ComVisible(false)]
		System.IO.Stream GetDocumentStreamReadOnly();

		[ComVisible(false)]
		System.IO.Stream GetDocumentStreamWriteOnly();
	}
	/// <summary>
	/// Report service marked with a RemoteServiceRequestProvider id and a ServiceRequestEnabled
	/// attribute whose AuthorizedCallers is CallerTypes.MODULE_PROCESS; runs return an ObjectKey
	/// that CancelReport takes back.
	/// </summary>
	[RemoteServiceRequestProvider("AF0FDEA3-2983-4356-9280-E43E30FEFDC3")]
	[ServiceRequestEnabled(AuthorizedCallers = CallerTypes.MODULE_PROCESS)]
	public interface IReportService
	{
		bool Ping();

		ObjectKey RunReport(IReportResult reportResult);

		void ExportReport(IReportResult reportResult, string fileName, string exportSettings);

		bool CancelReport(ObjectKey reportResultKey);

		void CancelAllReports();
	}
	/// <summary>
	/// Contract for objects that go through review and approval, carrying rule and schedule ids and
	/// the next review date.
	/// </summary>
	public interface IReviewable
	{
		ObjectKey ObjectKey
		{
			get;
		}

		string Name
		{
			get;
		}

		string FriendlyName
		{
			get;
		}

		Guid GUID
		{
			get;
		}

		/// <summary>
		/// taskRequestObjectKey is an out parameter, so every implementation must assign it on
		/// every return path, including when it returns false.
		/// </summary>
		bool CreateReviewableTaskRequest(out ObjectKey taskRequestObjectKey);

		bool OnReviewActionComplete(ObjectKey actionByKey, string comment);

		/// <summary>
		/// advancedNotice defaults to 0; C# bakes optional argument values into each call site at
		/// compile time, so changing the default affects only callers recompiled afterwards.
		/// </summary>
		bool RequiresReviewingNow(int advancedNotice = 0);

		void OnReviewCompleted();

        DateTime GetNextReviewDate(DateTime startDate);

		DateTime NextReviewDate {
			get;
			set;
		}

		bool HasReviewerRule {
			get;
			set;
		}

		bool HasApprovalRule {
			get;
			set;
		}

		int ReviewRuleID {
			get;
			set;
		}

		int ApprovalRuleID {
			get;
			set;
		}

		int ReviewScheduleID {
			get;
			set;
		}

		IApprovalRule ApprovalRule
		{
			get;
		}

		bool ApproversSameAsReviewers
		{
			get;
		}

		/// <summary>
		/// Returned as a string, not a number.
		/// </summary>
		string DaysReviewIsOverdue
		{
			get;
		}

		/// <summary>
		/// Hidden from COM, although the interface has no ComVisible attribute of its own.
		/// </summary>
		[ComVisible(false)]
		bool HasLoadedApprovalRule
		{
			get;
		}

		string ReviewerComment {
			get;
			set;
		}

		int PartitionID
		{
			get;
		}
	}
}
