namespace LanneDex.CrossFire.Common.Objects
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Runtime.Serialization;

	using TORLEVO.Enterprise.Common.Services;

	using LanneDex.CrossFire.Common.ClientInterfaceLayer;
	using LanneDex.CrossFire.Common.Core;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.CrossFire.Common.ObjectDefinitions;
	using LanneDex.CrossFire.Common.Objects.Properties;

	[DataContract( Namespace = "LanneDex.CrossFire.Common.Objects" )]
	public class ScheduleHolidayGroupManager
	{
		#region Static Fields and Constants

		/// <summary>
		/// Category and name passed together to the SystemVariables lookups in
		/// GetSchedulesRespectAllHolidayGroupsInPartitionSystemVariable.
		/// </summary>
		public const string RespectAllHolidayGroupsSystemVariableName = "SchedulesRespectAllHolidayGroupsInPartition";
		public const string RespectAllHolidayGroupsCategory = "SystemOperations";

		/// <summary>
		/// Operator cache keyed by WindowsPrincipal, shared by every instance and filled only by
		/// DoesUserHaveSystemAllPrivileges under _operatorCollectionLock. This class adds entries
		/// and never removes them, so an operator's administrator flag is read once per principal
		/// for the lifetime of the static field.
		/// </summary>
		private static IDictionary<string, IOperator> _operatorCollection = new Dictionary<string, IOperator>();
		private static object _operatorCollectionLock = new object();

		/// <summary>
		/// Lock taken by IsGlobalPartitionId around its reads of application server state; because
		/// it is public, other code that locks the same object is serialized with those reads.
		/// </summary>
		public static object Synchronized = new object();

		#endregion

		#region Fields

		/// <summary>
		/// DataMember fields travel with the object under DataContract serialization. A
		/// deserialized manager therefore keeps its initialization flag, cached system-all result
		/// and partition list, and does not run Initialize again.
		/// </summary>
		[DataMember]
		private bool _schedulesRespectAllHolidayGroupsInPartition;

		[DataMember]
		private bool _forceiStarsToRespectAllHolidayGroups;

		[DataMember]
		private bool _apcRespectAllHolidayGroups;

		[DataMember]
		private bool _initialized;

		[DataMember]
		private bool _systemAllPrivilege;

		[DataMember]
		private IList<int> _partitions = new List<int>();

		/// <summary>
		/// Caches for the read-only access checks, where NullState means not yet computed for the
		/// current partition list. They are not DataMembers, so a deserialized instance leaves them
		/// at the enum default, which is NullState as the first member.
		/// </summary>
		private TriStateVariable _canSeeAllHolidayGroups = TriStateVariable.NullState;
		private TriStateVariable _canSeeAllSchedules = TriStateVariable.NullState;

		#endregion

		#region Properties

		/// <summary>
		/// Both values, like GlobalPartionIds below, are read from the application server on every
		/// access and are not cached here.
		/// </summary>
		public static int DefaultPartitionId => ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
		public static bool HasGlobalPartitions => ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized;

		/// <summary>
		/// True only when the system is authorized for multiple servers and the id is in the global
		/// list; when HasGlobalPartitions is false the global list is not consulted. Example: with
		/// globals {2, 3}, id 3 gives true and id 7 gives false.
		/// </summary>
		public static bool IsGlobalPartitionId( int partitionId )
		{
			lock( Synchronized )
			{
				return HasGlobalPartitions && GlobalPartionIds.Contains( partitionId );
			}
		}

		public static int[] GlobalPartionIds => CoreAppServerPartitions.GlobalPartitions;

		/// <summary>
		/// The first read on an uninitialized instance runs Initialize, which reloads this flag
		/// from the system variable. The setter does not initialize, so a value set before that
		/// first read can be overwritten when the variable exists.
		/// </summary>
		public bool SchedulesRespectAllHolidayGroupsInPartition
		{
			get
			{
				if( _initialized == false )
				{
					Initialize();
				}
				return _schedulesRespectAllHolidayGroupsInPartition;
			}
			set => _schedulesRespectAllHolidayGroupsInPartition = value;
		}

		/// <summary>
		/// Initialize never assigns this field. The getter only triggers initialization of the
		/// other flags and returns whatever was set or deserialized, false by default.
		/// </summary>
		public bool ForceiStarsToRespectAllHolidayGroups
		{
			get
			{
				if( _initialized == false )
				{
					Initialize();
				}
				return _forceiStarsToRespectAllHolidayGroups;
			}
			set => _forceiStarsToRespectAllHolidayGroups = value;
		}

		/// <summary>
		/// Initialize always writes false here through
		/// GetApcsRespectAllHolidayGroupsSystemVariable, so a value set before the first read is
		/// replaced at that point.
		/// </summary>
		public bool ApcRespectAllHolidayGroups
		{
			get
			{
				if( _initialized == false )
				{
					Initialize();
				}
				return _apcRespectAllHolidayGroups;
			}
			set => _apcRespectAllHolidayGroups = value;
		}

		private bool NotInitialized
		{
			get { return !_initialized; }
		}

		/// <summary>
		/// Backs HasSystemAllPrivileges. Initialize assigns it through the setter, which does not
		/// trigger initialization, so the lazy getter cannot recurse.
		/// </summary>
		private bool SystemAllPrivilege
		{
			get
			{
				if( NotInitialized )
				{
					Initialize();
				}
				return _systemAllPrivilege;
			}
			set => _systemAllPrivilege = value;
		}

		/// <summary>
		/// Shared partition list that CreatePartitionWhereClause turns into the PartitionID filter
		/// for every by-partition query. Public callers fill it before calling the assign and
		/// unassign helpers, and its contents persist between calls on one instance. The setter
		/// swaps in a different list instance instead of clearing the current one.
		/// </summary>
		public IList<int> Partitions
		{
			get => _partitions;
			set => _partitions = value;
		}

		public bool HasSystemAllPrivileges => SystemAllPrivilege;

		#endregion

		#region Public Methods 

		/// <summary>
		/// System-all privilege passes at once. Otherwise the caller needs both permission and
		/// read-only access to holiday groups in the current Partitions, because &amp;&amp; binds
		/// tighter than ||. The read-only answer is cached, so it reflects the partition list at
		/// the first call until the cache is reset.
		/// </summary>
		public bool DoesUserHaveCorrectHolidayGroupPrivileges()
		{
			if( !_initialized )
			{
				Initialize();
			}

			return HasSystemAllPrivileges || DataServiceObject.HasPermissions && DataServiceObject.HasPermissions && DoesUserHaveReadOnlyAccessToHolidayGroups();
		}

		/// <summary>
		/// Same rule as the holiday group check, but against schedules and the _canSeeAllSchedules
		/// cache.
		/// </summary>
		public bool DoesUserHaveCorrectSchedulePrivileges()
		{
			if( !_initialized )
			{
				Initialize();
			}

			return HasSystemAllPrivileges || DataServiceObject.HasPermissions && DataServiceObject.HasPermissions && DoesUserHaveReadOnlyAccessToSchedules();
		}

		/// <summary>
		/// True when the list holds a group not yet on the schedule, or when the schedule holds a
		/// live holiday interval for a group outside the list.
		/// </summary>
		[CLSCompliant( false )]
		public bool IsThereDoNotActivateHolidayGroupToAssociateOrUnassociate( TimeSpec schedule, IList<Group> holidayGroups )
		{
			return AreThereDoNotActivateHolidayGroupsToAssociateWithSchedule( schedule, holidayGroups ) ||
					AreThereDoNotActivateHolidayGroupsToUnassociateWithSchedule( schedule, holidayGroups );
		}

		/// <summary>
		/// _initialized is set last, so if the system variable lookup throws, the instance stays
		/// uninitialized and the next lazy getter retries.
		/// </summary>
		public void Initialize()
		{
			GetSchedulesRespectAllHolidayGroupsInPartitionSystemVariable();
			GetApcsRespectAllHolidayGroupsSystemVariable();
			SystemAllPrivilege = DoesUserHaveSystemAllPrivileges();

			_initialized = true;
		}

		/// <summary>
		/// Builds a new list and leaves Partitions untouched: the schedule's partition, then the
		/// default partition if it differs, then every global partition unless the schedule's own
		/// partition is global. Example: with default 1 and globals {2, 3} in a multi-server
		/// system, a schedule in 7 gives [7, 1, 2, 3] and a schedule in 2 gives [2, 1].
		/// </summary>
		public IList<int> GetValidScheduleHolidayGroupPartitions( ScheduleBase schedule )
		{
			IList<int> partitionList = new List<int>();
			int schedulePartitionId = schedule.PartitionID;

			partitionList.Add( schedulePartitionId );

			if( schedulePartitionId != DefaultPartitionId )
			{
				partitionList.Add( DefaultPartitionId );
			}

			if( IsGlobalPartitionId( schedulePartitionId ) == false )
			{
				AddGlobalParitionsToPartitionList( partitionList );
			}

			return partitionList;
		}

		/// <summary>
		/// Looks up the partition by the object's PartitionID property, which must hold an int;
		/// returns null when the found object is not a Partition.
		/// </summary>
		public Partition GetCurrentPartition( IDataServiceObject dataObject )
		{
			return ClientServerConnection.Instance.FindObject( typeof( Partition ), (int)dataObject.Property[ "PartitionID" ] ) as Partition;
		}

		/// <summary>
		/// Returns the first matching partition, or null when nothing matches or the result is not
		/// an IDataServiceCollection; the collection is disposed after reading.
		/// </summary>
		public Partition GetCurrentPartition( int partitionId )
		{
			string whereClause = "PartitionID=?";
			object[] properties = { partitionId };

			var svsList = ClientServerConnection.Instance.FindCollection( typeof( Partition ), whereClause, properties ) as IDataServiceCollection;

			Partition result = null;
			if( svsList != null )
			{
				foreach( Partition partition in svsList )
				{
					result = partition;
					break;
				}

				svsList.Dispose();
			}

			return result;
		}

		/// <summary>
		/// Lists the ObjectID of every partition with no filter; yields an empty list when the
		/// result is not an IDataServiceCollection.
		/// </summary>
		public IList<int> GetAllPartitions()
		{
			IList<int> partitionList = new List<int>();

			var svsList = ClientServerConnection.Instance.FindCollection( typeof( Partition ), null, null ) as IDataServiceCollection;

			if( svsList != null )
			{
				foreach( Partition partition in svsList )
				{
					partitionList.Add( partition.ObjectID );
				}

				svsList.Dispose();
			}

			return partitionList;
		}

		/// <summary>
		/// Compares a full fetch of unprotected holiday groups with a count-only OmitProtected
		/// count over the whole system, and equal counts give true. Each read runs both queries and
		/// nothing is cached.
		/// </summary>
		public bool DoesUserHavePrivilegesToViewAllHolidayGroups
		{
			get
			{
				var groups = FetchAllHolidayGroups();
				int holidayGroupCount = GetHolidayGroupObjectCountForSystem();

				return groups.Count == holidayGroupCount;
			}
		}

		/// <summary>
		/// Returns null when privileges are lacking or no schedules exist; otherwise returns every
		/// schedule with its added intervals.
		/// </summary>
		public IList<TimeSpec> ProcessSchedulesRespectAllHolidayGroupsInPartitionOn()
		{
			return AssignAllDoNotActivateHolidayGroupsToAllSchedules();
		}

		/// <summary>
		/// Here "shared" means the default or a global partition, and the three branches below are
		/// mutually exclusive. Shared to private (1 to 7): add 7 and attach its holiday groups.
		/// Private to private (7 to 9): detach partition 7's groups, clear the list and the
		/// holiday-group cache, then attach partition 9's groups. Private to shared (7 to 1): only
		/// detach partition 7's groups. Shared to shared changes nothing.
		/// </summary>
		public void ChangeSchedulePartition( TimeSpec schedule, int oldPartitionId, int newPartitionId )
		{
			if( oldPartitionId == DefaultPartitionId || IsGlobalPartitionId( oldPartitionId ) )
			{
				if( newPartitionId != DefaultPartitionId && IsGlobalPartitionId( newPartitionId ) == false )
				{
					Partitions.Add( newPartitionId );
					AssignDoNotActivateHolidayGroupsToSchedule( schedule );
				}
			}

			if( oldPartitionId != DefaultPartitionId && IsGlobalPartitionId( oldPartitionId ) == false &&
				 newPartitionId != DefaultPartitionId && IsGlobalPartitionId( newPartitionId ) == false )
			{
				Partitions.Add( oldPartitionId );
				UnassignDoNotActivateHolidayGroupsToSchedule( schedule );

				// Clearing drops the old partition so that only the new partition's groups are
				// attached. Resetting the cache makes the holiday-group read-only check run again
				// against the new partition.
				Partitions.Clear();
				_canSeeAllHolidayGroups = TriStateVariable.NullState;
				Partitions.Add( newPartitionId );
				AssignDoNotActivateHolidayGroupsToSchedule( schedule );
			}

			if( oldPartitionId != DefaultPartitionId && IsGlobalPartitionId( oldPartitionId ) == false )
			{
				if( newPartitionId == DefaultPartitionId || IsGlobalPartitionId( newPartitionId ) )
				{
					Partitions.Add( oldPartitionId );
					UnassignDoNotActivateHolidayGroupsToSchedule( schedule );
				}
			}
		}

		/// <summary>
		/// A schedule in the default or a global partition gets only that partition's holiday
		/// groups. Any other schedule gets groups from its own partition, the default partition
		/// and, in a multi-server system, every global partition. Entries are appended to
		/// Partitions, so entries left by earlier calls widen the set.
		/// </summary>
		public void AddSchedule( TimeSpec schedule )
		{
			int schedulePartitionId = schedule.PartitionID;

			if( schedulePartitionId == DefaultPartitionId || IsGlobalPartitionId( schedulePartitionId ) )
			{
				Partitions.Add( schedulePartitionId );
				AssignDoNotActivateHolidayGroupsToSchedule( schedule );
			}
			else
			{
				Partitions.Add( schedulePartitionId );
				Partitions.Add( DefaultPartitionId );
				AddGlobalPartitionsToPartitionList();
				AssignDoNotActivateHolidayGroupsToSchedule( schedule );
			}
		}

		/// <summary>
		/// Fills Partitions the way GetValidScheduleHolidayGroupPartitions would, then runs the
		/// holiday group privilege check against it. It returns true or throws
		/// InvalidOperationException, never false. The entries stay in Partitions and the privilege
		/// result stays cached for later calls.
		/// </summary>
		public bool CanAddSchedule( TimeSpec schedule )
		{
			Partitions.Add( schedule.PartitionID );

			if( schedule.PartitionID != DefaultPartitionId )
			{
				Partitions.Add( DefaultPartitionId );
			}

			if( IsGlobalPartitionId( schedule.PartitionID ) == false )
			{
				AddGlobalPartitionsToPartitionList();
			}

			if( DoesUserHaveCorrectHolidayGroupPrivileges() == false )
			{
				throw new InvalidOperationException( Resources.AddScheduleNoPrivileges );
			}

			return true;
		}

		/// <summary>
		/// Leaves the field unchanged when the variable is absent, so a new instance then reads
		/// false.
		/// </summary>
		public void GetSchedulesRespectAllHolidayGroupsInPartitionSystemVariable()
		{
			var variant = SystemVariables.GetSystemVariable( RespectAllHolidayGroupsCategory, RespectAllHolidayGroupsSystemVariableName );

			if( variant != null )
			{
				_schedulesRespectAllHolidayGroupsInPartition = SystemVariables.GetSystemVariableBool( RespectAllHolidayGroupsCategory,
																																																RespectAllHolidayGroupsSystemVariableName );
			}
		}

		/// <summary>
		/// No system variable is read; the flag is always set to false.
		/// </summary>
		public void GetApcsRespectAllHolidayGroupsSystemVariable()
		{
			ApcRespectAllHolidayGroups = false;
		}

		/// <summary>
		/// Returns true or throws NotSupportedException; never false.
		/// </summary>
		public bool CanAddDeleteHolidayGroupInDefaultGlobalPartition()
		{
			if( HasSystemAllPrivileges == false )
			{
				throw new NotSupportedException( Resources.AddDeleteHolidayGroupNoSystemAllPrivilege );
			}
			return true;
		}

		/// <summary>
		/// Appends the partition and requires schedule privileges for the resulting list, throwing
		/// InvalidOperationException with the partition id in the message. The entry stays in
		/// Partitions afterward.
		/// </summary>
		public bool CanDeleteHolidayGroupInNonDefaultGlobalPartition( int partitionID )
		{
			Partitions.Add( partitionID );
			// verify that he has access.
			if( !DoesUserHaveCorrectSchedulePrivileges() )
			{
				throw new InvalidOperationException( string.Format( CultureInfo.CurrentCulture, Resources.AddHolidayGroupNoFullPrivilege,
																														partitionID ) );
			}
			return true;
		}

		/// <summary>
		/// Returns the schedules whose intervals changed. Shared to private (1 to 7): Partitions
		/// becomes every partition except 7, and the group's intervals there are flagged for
		/// deletion. Private to private (7 to 9): detach from partition 7's schedules, then clear
		/// the list, reset the schedule cache and attach to partition 9's schedules, returning both
		/// sets. Private to shared (7 to 1): every partition except 7 gains the group. Shared to
		/// shared returns an empty list. If only the excluded partition exists, the list is empty
		/// and the helper returns null.
		/// </summary>
		public IList<TimeSpec> ChangeHolidayGroupPartition( IGroup holidayGroup, int oldPartitionId, int newPartitionId )
		{
			var schedules = new List<TimeSpec>();
			if( oldPartitionId == DefaultPartitionId || IsGlobalPartitionId( oldPartitionId ) )
			{
				if( newPartitionId != DefaultPartitionId && IsGlobalPartitionId( newPartitionId ) == false )
				{
					Partitions = GetAllPartitionIdsWithExclusions( newPartitionId );
					schedules = UnassignDoNotActivateHolidayGroupFromAssociatedSchedules( holidayGroup );
				}
			}

			if( oldPartitionId != DefaultPartitionId && IsGlobalPartitionId( oldPartitionId ) == false &&
				 newPartitionId != DefaultPartitionId && IsGlobalPartitionId( newPartitionId ) == false )
			{
				Partitions.Add( oldPartitionId );
				schedules = UnassignDoNotActivateHolidayGroupFromAssociatedSchedules( holidayGroup );

				Partitions.Clear();
				_canSeeAllSchedules = TriStateVariable.NullState;
				Partitions.Add( newPartitionId );
				var additionalSchedules = AssignDoNotActivateHolidayGroupToSchedules( holidayGroup );
				schedules.AddRange( additionalSchedules );
			}

			if( oldPartitionId != DefaultPartitionId && IsGlobalPartitionId( oldPartitionId ) == false )
			{
				if( newPartitionId == DefaultPartitionId || IsGlobalPartitionId( newPartitionId ) )
				{
					Partitions = GetAllPartitionIdsWithExclusions( oldPartitionId );
					schedules = AssignDoNotActivateHolidayGroupToSchedules( holidayGroup );
				}
			}

			return schedules;
		}

		/// <summary>
		/// A group in the default or a global partition needs system-all privilege and is attached
		/// to schedules in every partition. Any other group is attached to schedules in the
		/// partitions now in Partitions, which include its own. The result is null when the helper
		/// gets no partitions or the fetch yields no collection.
		/// </summary>
		public List<TimeSpec> AddHolidayGroup( IGroup holidayGroup )
		{
			List<TimeSpec> schedules = new List<TimeSpec>();
			int groupPartitionId = holidayGroup.PartitionID;

			if( groupPartitionId == DefaultPartitionId || IsGlobalPartitionId( groupPartitionId ) )
			{
				if( HasSystemAllPrivileges == false )
				{
					throw new NotSupportedException( Resources.AddDeleteHolidayGroupNoSystemAllPrivilege );
				}
				Partitions = GetAllPartitionIdsWithExclusions();
				schedules = AssignDoNotActivateHolidayGroupToSchedules( holidayGroup );
			}
			else
			{
				Partitions.Add( groupPartitionId );
				schedules = AssignDoNotActivateHolidayGroupToSchedules( holidayGroup );
			}

			return schedules;
		}

		/// <summary>
		/// Mirrors AddHolidayGroup but flags the group's intervals for deletion instead of adding
		/// them. Through FetchSchedulesByPartition it covers recurring schedules as well as
		/// TimeSpec schedules.
		/// </summary>
		public List<ScheduleBase> DeleteHolidayGroup( IGroup holidayGroup )
		{
			var schedules = new List<ScheduleBase>();
			int groupPartitionId = holidayGroup.PartitionID;

			if( groupPartitionId == DefaultPartitionId || IsGlobalPartitionId( groupPartitionId ) )
			{
				if( HasSystemAllPrivileges == false )
				{
					throw new NotSupportedException( Resources.AddDeleteHolidayGroupNoSystemAllPrivilege );
				}
				Partitions = GetAllPartitionIdsWithExclusions();
				schedules = UnassignHolidayGroupFromAssociatedSchedules( holidayGroup );
			}
			else
			{
				Partitions.Add( groupPartitionId );
				schedules = UnassignHolidayGroupFromAssociatedSchedules( holidayGroup );
			}

			return schedules;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Count-only query for unprotected TimeSpec intervals on the schedule that carry a holiday
		/// group. It counts intervals, so a group used by two intervals counts twice. Returns 0
		/// when the result is not a DataServiceCollection.
		/// </summary>
		private int FetchHolidayGroupByScheduleCountOnly( int scheduleId )
		{
			int totalHolidayGroups = 0;

			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.CollectionOptions = CollectionOptions.CountOnly | CollectionOptions.OmitProtected;
			collectionCriteria.TypeFullName = typeof( TimeInterval ).FullName;
			collectionCriteria.WhereClause = String.Format( "(Protected = 0) AND (ScheduleID = {0}) AND (ParentClassType = '{1}') AND (NOT (HolidayGroupId IS NULL))",
																											scheduleId, typeof( TimeSpec ).FullName );

			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			if( collection != null )
			{
				totalHolidayGroups = collection.Count();
			}

			return totalHolidayGroups;
		}

		/// <summary>
		/// Fetches only the HolidayGroupId column of those same intervals, giving one id per
		/// interval, so ids can repeat.
		/// </summary>
		private IList<int> FetchHolidayGroupIdsBySchedule( int scheduleId )
		{
			IList<int> groupIds = new List<int>();
			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.TypeFullName = typeof( TimeInterval ).FullName;
			collectionCriteria.WhereClause = String.Format( "(Protected = 0) AND (ScheduleID = {0}) AND (ParentClassType = '{1}') AND (NOT (HolidayGroupId IS NULL))",
																											scheduleId, typeof( TimeSpec ).FullName );
			collectionCriteria.Properties = new[] { "HolidayGroupId" };

			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			foreach( System.Data.DataRow dataRow in collection.DataTable.Rows )
			{
				if( dataRow != null )
				{
					groupIds.Add( (int)dataRow[ "HolidayGroupId" ] );
				}
			}

			collection.Dispose();

			return groupIds;
		}

		/// <summary>
		/// Loads every unprotected TimeSpec holiday interval in the system; returns null, not an
		/// empty list, when the result is not a DataServiceCollection.
		/// </summary>
		private IList<TimeInterval> FetchAllTimeIntervalObjects()
		{
			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.TypeFullName = typeof( TimeInterval ).FullName;
			collectionCriteria.WhereClause = String.Format( "(Protected = 0) AND (ParentClassType = '{0}') AND (NOT (HolidayGroupId IS NULL))",
																											typeof( TimeSpec ).FullName );
			IList<TimeInterval> timeIntervalCollection = null;

			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			if( collection != null )
			{
				timeIntervalCollection = new List<TimeInterval>();
				foreach( TimeInterval ti in collection )
				{
					timeIntervalCollection.Add( ti );
				}
			}

			return timeIntervalCollection;
		}

		/// <summary>
		/// True when every holiday id belongs to at least one of the given groups, using one count
		/// query per holiday. Example: holidays {10, 11} and groups {4}: holiday 10 is in group 4,
		/// so the tally is 1; holiday 11 is in no listed group, and 1 != 2 gives false. With no
		/// group ids the tally stays 0, so the result is true only for an empty holiday list.
		/// </summary>
		private bool DoHolidayGroupMembersReferenceAllHolidays( IList<int> holidayGroupIds, IList<int> holidayIds )
		{
			int holidaysReferencedCount = 0;

			if( ( holidayGroupIds != null ) &&
				 ( holidayGroupIds.Count() > 0 ) )
			{
				foreach( int id in holidayIds )
				{
					var collectionCriteria = new CollectionCriteria();
					collectionCriteria.CollectionOptions = CollectionOptions.CountOnly | CollectionOptions.OmitProtected;
					collectionCriteria.TypeFullName = typeof( GroupMember ).FullName;
					collectionCriteria.WhereClause = String.Format( "(GroupType = '{0}') AND (TargetObjectID = {1}) AND ( {2} )",
																													typeof( Holiday ).FullName, id, CreateIdsOrWhereClause( "GroupID", holidayGroupIds ) );
					var collection =
						ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

					if( ( collection != null ) &&
						 ( collection.Count > 0 ) )
					{
						++holidaysReferencedCount;
					}
				}
			}

			return holidaysReferencedCount == holidayIds.Count;
		}

		/// <summary>
		/// Uses the same filter as FetchHolidayGroupByScheduleCountOnly, so both return the number
		/// of the schedule's holiday intervals.
		/// </summary>
		private int FetchAllTimeIntervalObjectsByScheduleCountOnly( int scheduleId )
		{
			var timeIntervalCount = 0;

			CollectionCriteria collectionCriteria = new CollectionCriteria();
			collectionCriteria.CollectionOptions = CollectionOptions.CountOnly | CollectionOptions.OmitProtected;
			collectionCriteria.TypeFullName = typeof( TimeInterval ).FullName;
			collectionCriteria.WhereClause = String.Format( "(Protected = 0) AND (ParentClassType = '{0}') AND (NOT (HolidayGroupId IS NULL)) AND ScheduleID = {1}",
																											typeof( TimeSpec ).FullName, scheduleId );
			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			if( collection != null )
			{
				timeIntervalCount = collection.Count;
			}

			return timeIntervalCount;
		}

		/// <summary>
		/// Counts only the schedule's holiday intervals whose DurationTime is above zero.
		/// </summary>
		private int FetchActivateOnlyTimeIntervalObjectsByScheduleCountOnly( int scheduleId )
		{
			var timeIntervalCount = 0;

			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.CollectionOptions = CollectionOptions.CountOnly | CollectionOptions.OmitProtected;
			collectionCriteria.TypeFullName = typeof( TimeInterval ).FullName;
			collectionCriteria.WhereClause = String.Format( @"(Protected = 0) AND (ParentClassType = '{0}') AND (DurationTime > 0) AND (NOT (HolidayGroupId IS NULL)) AND ScheduleID = {1}",
																											typeof( TimeSpec ).FullName, scheduleId );
			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			if( collection != null )
			{
				timeIntervalCount = collection.Count;
			}

			return timeIntervalCount;
		}

		/// <summary>
		/// Returns the HolidayGroupId of each positive-duration interval, not the interval ids.
		/// </summary>
		private IList<int> FetchActivateOnlyTimeIntervalObjectIdsBySchedule( int scheduleId )
		{
			IList<int> ids = new List<int>();
			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.TypeFullName = typeof( TimeInterval ).FullName;
			collectionCriteria.WhereClause = String.Format( @"(Protected = 0) AND (ParentClassType = '{0}') AND (DurationTime > 0) AND (NOT (HolidayGroupId IS NULL)) AND ScheduleID = {1}",
																											typeof( TimeSpec ).FullName, scheduleId );
			collectionCriteria.Properties = new[] { "HolidayGroupId" };

			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			foreach( System.Data.DataRow dataRow in collection.DataTable.Rows )
			{
				if( dataRow != null )
				{
					ids.Add( (int)dataRow[ "HolidayGroupId" ] );
				}
			}

			collection.Dispose();

			return ids;
		}

		/// <summary>
		/// The privilege checks run once, against the Partitions present on entry, and their
		/// results are cached. The loop then replaces Partitions for each schedule with that
		/// schedule's valid partitions before attaching groups, so the checks inside the helper
		/// reuse the cached answers.
		/// </summary>
		private IList<TimeSpec> AssignAllDoNotActivateHolidayGroupsToAllSchedules()
		{
			if( DoesUserHaveCorrectHolidayGroupPrivileges() == false ||
				 DoesUserHaveCorrectSchedulePrivileges() == false )
			{
				return null;
			}

			var schedules = FetchAllScheduleObjects();

			if( schedules == null || schedules.Count == 0 )
			{
				return null;
			}

			foreach( var schedule in schedules )
			{
				Partitions = GetValidScheduleHolidayGroupPartitions( schedule );
				AssignDoNotActivateHolidayGroupsToSchedule( schedule );
			}

			return schedules;
		}

		/// <summary>
		/// Attaches every holiday group from the partitions in Partitions that the schedule lacks.
		/// A user without holiday group privileges is refused with InvalidOperationException only
		/// when the schedule already holds a live interval for a group outside those partitions;
		/// otherwise the groups are attached. A null schedule or an empty Partitions returns
		/// without change.
		/// </summary>
		private TimeSpec AssignDoNotActivateHolidayGroupsToSchedule( TimeSpec schedule )
		{
			if( schedule == null )
			{
				return schedule;
			}

			if( Partitions.Count() > 0 )
			{
				var holidayGroups = FetchHolidayGroupsByPartitions();

				if( DoesUserHaveCorrectHolidayGroupPrivileges() == false &&
					 AreThereDoNotActivateHolidayGroupsToUnassociateWithSchedule( schedule, holidayGroups ) )
				{
					throw new InvalidOperationException();
				}
				else
				{
					if( holidayGroups != null && holidayGroups.Count() > 0 )
					{
						AssociateDoNotActivateHolidayGroupsToSchedule( schedule, holidayGroups );
					}
				}
			}

			return schedule;
		}

		/// <summary>
		/// Flags for deletion the schedule's intervals for holiday groups in Partitions. Without
		/// holiday group privileges nothing is flagged: the method throws when the schedule holds a
		/// group from outside those partitions, and otherwise returns unchanged.
		/// </summary>
		private TimeSpec UnassignDoNotActivateHolidayGroupsToSchedule( TimeSpec schedule )
		{
			if( schedule == null )
			{
				return schedule;
			}

			if( Partitions.Count() > 0 )
			{
				var holidayGroups = FetchHolidayGroupsByPartitions();

				if( holidayGroups != null && holidayGroups.Count() > 0 )
				{
					if( DoesUserHaveCorrectHolidayGroupPrivileges() == false )
					{
						if( AreThereDoNotActivateHolidayGroupsToUnassociateWithSchedule( schedule, holidayGroups ) )
						{
							throw new InvalidOperationException();
						}
					}
					else
					{
						UnassociateDoNotActivateHolidayGroupsToSchedule( schedule, holidayGroups );
					}
				}
			}

			return schedule;
		}

		/// <summary>
		/// If any listed partition is the default or a global one, system-all privilege is
		/// required; the loop stops at the first such id. Schedule privileges are checked against
		/// the same list. Intervals are only flagged through MarkForDeletion and travel in the
		/// returned list, which is null when Partitions is empty or the fetch yields no collection.
		/// </summary>
		private List<TimeSpec> UnassignDoNotActivateHolidayGroupFromAssociatedSchedules( IGroup holidayGroup )
		{
			List<TimeSpec> schedules = null;

			if( Partitions.Count() > 0 )
			{
				foreach( int partitionId in Partitions )
				{
					if( partitionId == DefaultPartitionId || IsGlobalPartitionId( partitionId ) )
					{
						if( HasSystemAllPrivileges == false )
						{
							throw new NotSupportedException( Resources.AddDeleteHolidayGroupNoSystemAllPrivilege );
						}
						break;
					}
				}

				schedules = FetchScheduleObjectsByPartition();

				if( DoesUserHaveCorrectSchedulePrivileges() == false )
				{
					throw new InvalidOperationException();
				}

				if( schedules != null && schedules.Count() > 0 )
				{
					foreach( var schedule in schedules )
					{
						foreach( TimeInterval ti in schedule.TimeIntervals )
						{
							if( ti.HolidayGroupId == holidayGroup.ObjectID )
							{
								ti.MarkForDeletion = true;
							}
						}
					}
				}
			}

			return schedules;
		}

		/// <summary>
		/// Applies the same partition and privilege gates as the unassign helper, then adds an
		/// interval to each fetched TimeSpec that has none for the group.
		/// </summary>
		private List<TimeSpec> AssignDoNotActivateHolidayGroupToSchedules( IGroup holidayGroup )
		{
			List<TimeSpec> schedules = null;

			if( Partitions.Count() > 0 )
			{
				foreach( int partitionId in Partitions )
				{
					if( partitionId == DefaultPartitionId || IsGlobalPartitionId( partitionId ) )
					{
						if( HasSystemAllPrivileges == false )
						{
							throw new NotSupportedException( Resources.AddDeleteHolidayGroupNoSystemAllPrivilege );
						}
						break;
					}
				}

				schedules = FetchScheduleObjectsByPartition();

				if( DoesUserHaveCorrectSchedulePrivileges() == false )
				{
					throw new InvalidOperationException();
				}

				if( schedules != null && schedules.Count() > 0 )
				{
					foreach( var schedule in schedules )
					{
						var existingIntervals = new TimeInterval[schedule.TimeIntervals.Count];
						schedule.TimeIntervals.CopyTo( existingIntervals, 0 );

						// Existing holiday intervals are matched on HolidayGroupId, as in
						// AssociateDoNotActivateHolidayGroupsToSchedule; ordinary intervals (no
						// group) never match, not even a new group that has no ID yet. The copy
						// lets the query run over a snapshot while intervals are added to the
						// schedule.
						var filteredIntervals = from tia
												in existingIntervals
												where tia.HolidayGroupId != int.MinValue && tia.HolidayGroupId == holidayGroup.ObjectID
												select tia;

						if( filteredIntervals.Count() == 0 )
						{
							// if there isn't one for this hol grp add new timeinterval.
							AssociateHolidayGroupToSchedule( holidayGroup, schedule );
						}
					}
				}
			}

			return schedules;
		}

		/// <summary>
		/// Works like UnassignDoNotActivateHolidayGroupFromAssociatedSchedules but over
		/// ScheduleBase items, so recurring schedules are included.
		/// </summary>
		private List<ScheduleBase> UnassignHolidayGroupFromAssociatedSchedules( IGroup holidayGroup )
		{
			List<ScheduleBase> schedules = null;

			if( Partitions.Count() > 0 )
			{
				foreach( int partitionId in Partitions )
				{
					if( partitionId == DefaultPartitionId || IsGlobalPartitionId( partitionId ) )
					{
						if( HasSystemAllPrivileges == false )
						{
							throw new NotSupportedException( Resources.AddDeleteHolidayGroupNoSystemAllPrivilege );
						}
						break;
					}
				}

				schedules = FetchSchedulesByPartition();

				if( DoesUserHaveCorrectSchedulePrivileges() == false )
				{
					throw new InvalidOperationException();
				}

				if( schedules != null && schedules.Count() > 0 )
				{
					foreach( var schedule in schedules )
					{
						foreach( TimeInterval ti in schedule.TimeIntervals )
						{
							if( ti.HolidayGroupId == holidayGroup.ObjectID )
							{
								ti.MarkForDeletion = true;
							}
						}
					}
				}
			}

			return schedules;
		}

		/// <summary>
		/// With countOnly the criteria carry CountOnly and OmitProtected; without it a normal fetch
		/// runs, and the read-only check treats equal counts as full visibility. An empty
		/// Partitions gives a null clause and so no partition filter. Example: Partitions [7, 1]
		/// appends " AND (PartitionID=7 OR PartitionID=1)".
		/// </summary>
		private int FetchScheduleObjectCountByPartition( bool countOnly )
		{
			var count = 0;

			var collectionCriteria = new CollectionCriteria();

			string partitionWhereClause = CreatePartitionWhereClause();
			if( countOnly )
			{
				collectionCriteria.CollectionOptions = CollectionOptions.CountOnly | CollectionOptions.OmitProtected;
			}

			collectionCriteria.WhereClause = string.Format( "ClassType='{0}' AND Protected=0{1}", typeof( TimeSpec ).FullName,
															partitionWhereClause == null
																? ""
																: string.Format( " AND {0}", partitionWhereClause ) );
			collectionCriteria.TypeFullName = typeof( TimeSpec ).FullName;

			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			if( collection != null )
			{
				count = collection.Count;
			}

			return count;
		}

		/// <summary>
		/// Holiday group counterpart of FetchScheduleObjectCountByPartition, over Group rows whose
		/// GroupType is Holiday.
		/// </summary>
		private int FetchHolidayGroupObjectCountByPartition( bool countOnly )
		{
			var count = 0;

			var collectionCriteria = new CollectionCriteria();

			if( countOnly )
			{
				collectionCriteria.CollectionOptions = CollectionOptions.CountOnly | CollectionOptions.OmitProtected;
			}
			string partitionWhereClause = CreatePartitionWhereClause();
			collectionCriteria.WhereClause = string.Format( "Protected=0 AND GroupType='{0}'{1}", typeof( Holiday ).FullName,
															partitionWhereClause == null
																? ""
																: string.Format( " AND {0}", partitionWhereClause ) );
			collectionCriteria.TypeFullName = typeof( Group ).FullName;

			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			if( collection != null )
			{
				count = collection.Count;
			}

			return count;
		}

		/// <summary>
		/// Count-only count of all holidays, with no where clause.
		/// </summary>
		private int FetchAllHolidaysInSystemCountOnly()
		{
			var count = 0;
			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.CollectionOptions = CollectionOptions.CountOnly | CollectionOptions.OmitProtected;
			collectionCriteria.TypeFullName = typeof( Holiday ).FullName;

			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			if( collection != null )
			{
				count = collection.Count;
			}

			return count;
		}

		/// <summary>
		/// Lists every holiday's ObjectID from a single-column fetch.
		/// </summary>
		private IList<int> FetchAllHolidayIdsInSystem()
		{
			IList<int> ids = new List<int>();
			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.TypeFullName = typeof( Holiday ).FullName;
			collectionCriteria.Properties = new[] { "ObjectID" };

			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			foreach( System.Data.DataRow dataRow in collection.DataTable.Rows )
			{
				if( dataRow != null )
				{
					ids.Add( (int)dataRow[ "ObjectId" ] );
				}
			}

			collection.Dispose();

			return ids;
		}

		/// <summary>
		/// Reads one TimeSpec read-only by id and returns the first item, or null when the result
		/// is not a DataServiceCollection.
		/// </summary>
		private TimeSpec FetchAScheduleObjectById( int scheduleId )
		{
			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.TypeFullName = typeof( TimeSpec ).FullName;
			collectionCriteria.WhereClause = String.Format( "ClassType='{0}' AND Protected=0 AND ObjectID={1}", typeof( TimeSpec ).FullName, scheduleId );
			collectionCriteria.CollectionOptions = CollectionOptions.SingleReadOnly;

			TimeSpec result = null;
			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			if( collection != null )
			{
				result = (TimeSpec)collection[ 0 ];
			}

			return result;
		}

		/// <summary>
		/// Loads every unprotected TimeSpec read-only; returns null rather than an empty list when
		/// the result is not a DataServiceCollection.
		/// </summary>
		private List<TimeSpec> FetchAllScheduleObjects()
		{
			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.TypeFullName = typeof( TimeSpec ).FullName;
			collectionCriteria.WhereClause = string.Format( "ClassType='{0}' AND Protected=0", typeof( TimeSpec ).FullName );
			collectionCriteria.CollectionOptions = CollectionOptions.SingleReadOnly;

			List<TimeSpec> result = null;
			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			if( collection != null )
			{
				result = new List<TimeSpec>();
				foreach( TimeSpec schedule in collection )
				{
					result.Add( schedule );
				}
			}

			return result;
		}

		/// <summary>
		/// Same as FetchAllScheduleObjects but limited to the partitions in Partitions; every
		/// caller reaches it with a non-empty list.
		/// </summary>
		private List<TimeSpec> FetchScheduleObjectsByPartition()
		{
			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.TypeFullName = typeof( TimeSpec ).FullName;
			collectionCriteria.WhereClause = String.Format( "(ClassType='{0}' AND Protected=0 AND ({1}))", typeof( TimeSpec ).FullName, CreatePartitionWhereClause() );
			collectionCriteria.CollectionOptions = CollectionOptions.SingleReadOnly;

			List<TimeSpec> result = null;
			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			if( collection != null )
			{
				result = new List<TimeSpec>();
				foreach( TimeSpec schedule in collection )
				{
					result.Add( schedule );
				}
			}

			return result;
		}

		/// <summary>
		/// The class types and the Protected value are passed as ? parameters, while the partition
		/// filter is formatted into the text. The query targets ScheduleItem, and each returned
		/// item is cast to ScheduleBase.
		/// </summary>
		private List<ScheduleBase> FetchSchedulesByPartition()
		{
			List<ScheduleBase> result = null;

			// Needs to include TimeSpec and RecurringSchedule
			string filter = string.Format( "(ClassType = ? or ClassType = ?) and Protected = ? and {0}", CreatePartitionWhereClause() );
			object[] parameters = { typeof( TimeSpec ).FullName, typeof(RecurringSchedule).FullName, 0 };

			var collection = ClientServerConnection.Instance.FindCollection( typeof( ScheduleItem ), filter, parameters, null, CollectionOptions.SingleReadOnly ) as IDataServiceCollection;

			if( collection != null )
			{
				result = new List<ScheduleBase>();
				foreach( ScheduleBase schedule in collection )
				{
					result.Add( schedule );
				}
			}

			return result;
		}

		/// <summary>
		/// Controller types are named here by full-name string; the count is 0 when the result is
		/// not a DataServiceCollection.
		/// </summary>
		public int FetchapCControllersForSystemCountOnly()
		{
			int count = 0;

			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.CollectionOptions = CollectionOptions.CountOnly | CollectionOptions.OmitProtected;
			collectionCriteria.TypeFullName = "LanneDex.NextGen.Common.SecurityObjects.ApcController";

			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			if( collection != null )
			{
				count = collection.Count();
			}

			return count;
		}

		/// <summary>
		/// Single-column fetch of every ApcController ObjectID.
		/// </summary>
		public IList<int> FetchapCControllerIdsForSystem()
		{
			IList<int> ids = new List<int>();
			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.TypeFullName = "LanneDex.NextGen.Common.SecurityObjects.ApcController";
			collectionCriteria.Properties = new[] { "ObjectID" };

			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			foreach( System.Data.DataRow dataRow in collection.DataTable.Rows )
			{
				if( dataRow != null )
				{
					ids.Add( (int)dataRow[ "ObjectID" ] );
				}
			}

			collection.Dispose();

			return ids;
		}

		/// <summary>
		/// Count-only count of ISCController objects, which DoISCControllersExist tests against
		/// zero.
		/// </summary>
		public int FetchISCControllersForSystemCountOnly()
		{
			int count = 0;

			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.CollectionOptions = CollectionOptions.CountOnly | CollectionOptions.OmitProtected;
			collectionCriteria.TypeFullName = "LanneDex.NextGen.Common.SecurityObjects.ISCController";

			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			if( collection != null )
			{
				count = collection.Count;
			}

			return count;
		}

		/// <summary>
		/// Counts every ControllerHolidayList row across all controllers.
		/// </summary>
		public int FetchapCToHolidayGroupsCountOnly()
		{
			int count = 0;

			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.CollectionOptions = CollectionOptions.CountOnly | CollectionOptions.OmitProtected;
			collectionCriteria.TypeFullName = "LanneDex.NextGen.Common.SecurityObjects.ControllerHolidayList";

			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			if( collection != null )
			{
				count = collection.Count();
			}

			return count;
		}

		/// <summary>
		/// Counts the ControllerHolidayList rows for one controller;
		/// DoapCReferenceHolidayGroupsOtherThanThoseReferencedBySchedule compares this against a
		/// group count.
		/// </summary>
		public int FetchapCReferencedHolidayGroupCountOnly( int apCId )
		{
			int count = 0;

			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.CollectionOptions = CollectionOptions.CountOnly | CollectionOptions.OmitProtected;
			collectionCriteria.TypeFullName = "LanneDex.NextGen.Common.SecurityObjects.ControllerHolidayList";
			collectionCriteria.WhereClause = String.Format( CultureInfo.CurrentCulture, "ControllerID = {0}", apCId );

			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			if( collection != null )
			{
				count = collection.Count;
			}

			return count;
		}

		/// <summary>
		/// Full fetch of every unprotected holiday group in the system, with no partition filter.
		/// </summary>
		private IList<Group> FetchAllHolidayGroups()
		{
			IList<Group> groups = new List<Group>();

			var collectionCriteria = new CollectionCriteria();

			collectionCriteria.WhereClause = string.Format( "Protected=0 AND GroupType='{0}'", typeof( Holiday ).FullName );
			collectionCriteria.TypeFullName = typeof( Group ).FullName;

			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			foreach( Group group in collection )
			{
				groups.Add( group );
			}

			return groups;
		}

		/// <summary>
		/// Holiday groups limited to Partitions; callers reach it only with a non-empty list.
		/// </summary>
		private IList<Group> FetchHolidayGroupsByPartitions()
		{
			IList<Group> groups = new List<Group>();

			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.WhereClause = string.Format( "(Protected=0 AND GroupType='{0}' AND ({1}))", typeof( Holiday ).FullName, CreatePartitionWhereClause() );
			collectionCriteria.TypeFullName = typeof( Group ).FullName;

			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			foreach( Group group in collection )
			{
				groups.Add( group );
			}

			return groups;
		}

		/// <summary>
		/// The count starts at 1, so a failed lookup reports an unpartitioned system; more than one
		/// partition gives true.
		/// </summary>
		public static bool IsAPartitionedSystem()
		{
			int count = 1;

			// check the SecurityPartition list.
			var svsList = ClientServerConnection.Instance.FindCollection( typeof( Partition ), null, null, null, CollectionOptions.PartitionIdReadOnly ) as DataServiceCollection;

			if( svsList != null )
			{
				count = svsList.Count;
				svsList.Dispose();
				svsList = null;
			}

			return count > 1;
		}

		/// <summary>
		/// With no arguments every partition id is returned. Example: partitions {1, 7, 9}
		/// excluding 7 give [1, 9].
		/// </summary>
		private IList<int> GetAllPartitionIdsWithExclusions( params int[] partitionIdsToExclude )
		{
			IList<int> partitionList = new List<int>();

			var svsList = ClientServerConnection.Instance.FindCollection( typeof( Partition ), null, null, null, CollectionOptions.None ) as DataServiceCollection;

			foreach( Partition partition in svsList )
			{
				if( partitionIdsToExclude.Contains( partition.ObjectID ) == false )
				{
					partitionList.Add( partition.ObjectID );
				}
			}

			return partitionList;
		}

		/// <summary>
		/// Computes the answer once per cache reset by comparing a normal and a count-only count of
		/// holiday groups in Partitions. Equal counts store TrueState and anything else stores
		/// FalseState; only TrueState returns true.
		/// </summary>
		private bool DoesUserHaveReadOnlyAccessToHolidayGroups()
		{
			if( _canSeeAllHolidayGroups == TriStateVariable.NullState )
			{
				if( FetchHolidayGroupObjectCountByPartition( false ) == FetchHolidayGroupObjectCountByPartition( true ) )
				{
					_canSeeAllHolidayGroups = TriStateVariable.TrueState;
				}
				else
				{
					_canSeeAllHolidayGroups = TriStateVariable.FalseState;
				}
			}

			if( _canSeeAllHolidayGroups != TriStateVariable.TrueState )
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Schedule counterpart of the holiday group check, using _canSeeAllSchedules, which
		/// ChangeHolidayGroupPartition resets.
		/// </summary>
		private bool DoesUserHaveReadOnlyAccessToSchedules()
		{
			if( _canSeeAllSchedules == TriStateVariable.NullState )
			{
				if( FetchScheduleObjectCountByPartition( false ) == FetchScheduleObjectCountByPartition( true ) )
				{
					_canSeeAllSchedules = TriStateVariable.TrueState;
				}
				else
				{
					_canSeeAllSchedules = TriStateVariable.FalseState;
				}
			}

			if( _canSeeAllSchedules != TriStateVariable.TrueState )
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Answers from the shared principal cache when it holds the current operator. An operator
		/// with ObjectID of 5000 or more is reloaded from the server, given the active application
		/// id and has its privileges cached before being stored; any other operator is stored as
		/// returned. No current operator, or any exception such as a failed reload, gives false.
		/// </summary>
		private bool DoesUserHaveSystemAllPrivileges()
		{
			try
			{
				lock( _operatorCollectionLock )
				{
					var windowsOperator = Operator.GetCurrentOperator() as Operator;

					if( windowsOperator != null && _operatorCollection != null && _operatorCollection.Count > 0 && _operatorCollection.ContainsKey( windowsOperator.WindowsPrincipal ) )
					{
						windowsOperator = _operatorCollection[ windowsOperator.WindowsPrincipal ] as Operator;

						if( windowsOperator != null )
						{
							return windowsOperator.IsAdministrator;
						}

						return false;
					}

					if( windowsOperator != null && windowsOperator.ObjectID >= 5000 )
					{
						windowsOperator = ClientServerConnection.Instance.FindObject( windowsOperator.ObjectKey, true ) as Operator;
						Guid myGuid = CallerContext.ActiveApplicationID;

						windowsOperator.CurrentClientApplicationGuid = myGuid;
						windowsOperator.CacheActivePrivileges();

						_operatorCollection.Add( windowsOperator.WindowsPrincipal, windowsOperator );

						return windowsOperator.IsAdministrator;
					}

					if( windowsOperator != null )
					{
						_operatorCollection.Add( windowsOperator.WindowsPrincipal, windowsOperator );

						return windowsOperator.IsAdministrator;
					}

					return false;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Compares two counts: true when every holiday interval of the schedule has DurationTime
		/// above zero. A schedule with no holiday intervals gives 0 == 0 and therefore true.
		/// </summary>
		public bool DoesScheduleOnlyReferenceActivateOnlyHolidayGroup( int scheduleId )
		{
			var groupCount = FetchHolidayGroupByScheduleCountOnly( scheduleId );
			var holidayCount = FetchActivateOnlyTimeIntervalObjectsByScheduleCountOnly( scheduleId );

			return groupCount == holidayCount;
		}


		/// <summary>
		/// True when at least one ControllerHolidayList row links the controller to the holiday
		/// group.
		/// </summary>
		public bool DoesapCToHolidayGroupAssociationExist( int apCId, int holidayGroupId )
		{
			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.CollectionOptions = CollectionOptions.CountOnly | CollectionOptions.OmitProtected;
			collectionCriteria.TypeFullName = "LanneDex.NextGen.Common.SecurityObjects.ControllerHolidayList";
			collectionCriteria.WhereClause = String.Format( CultureInfo.CurrentCulture,
															"ControllerID = {0} AND HolidayListID = {1}", apCId, holidayGroupId );
			var collection =
				ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			return collection != null && collection.Count() > 0;
		}

		/// <summary>
		/// ORs the ids in Partitions inside one pair of parentheses. Example: [7, 1, 2] gives
		/// "(PartitionID=7 OR PartitionID=1 OR PartitionID=2)"; an empty list gives null.
		/// </summary>
		private string CreatePartitionWhereClause()
		{
			string partitionsWhereClause = null;
			foreach( int partitionId in Partitions )
			{
				if( partitionsWhereClause == null )
				{
					partitionsWhereClause = string.Format( "(PartitionID={0}", partitionId );
				}
				else
				{
					partitionsWhereClause += string.Format( " OR PartitionID={0}", partitionId );
				}
			}

			if( partitionsWhereClause != null )
			{
				partitionsWhereClause += ")";
			}

			return partitionsWhereClause;
		}

		/// <summary>
		/// Works like CreatePartitionWhereClause but without outer parentheses, which the caller
		/// adds; null or empty ids give null. Example: GroupID with [4, 5] gives "GroupID=4 OR
		/// GroupID=5".
		/// </summary>
		private string CreateIdsOrWhereClause( string fieldName, IList<int> Ids )
		{
			string holidayGroupsORWhereClause = null;

			if( Ids != null )
			{
				foreach( int id in Ids )
				{
					if( holidayGroupsORWhereClause == null )
					{
						holidayGroupsORWhereClause = string.Format( "{0}={1}", fieldName, id );
					}
					else
					{
						holidayGroupsORWhereClause += string.Format( " OR {0}={1}", fieldName, id );
					}
				}
			}

			return holidayGroupsORWhereClause;
		}

		private void AssociateDoNotActivateHolidayGroupsToSchedule( TimeSpec schedule, IList<Group> holidayGroups )
		{
			var intervals = schedule.TimeIntervals;

			// add each group in the list to the schedule as time interval
			foreach( Group holidayGroup in holidayGroups )
			{
				// templates are not associated with physical controllers
				// since they are inherited from they can't be schedule members
				// they are just templates for other groups
				// we don't want to associate templates with anything
				if( holidayGroup.Template == false )
				{
					// A group counts as present when any interval already carries its ObjectID,
					// including an interval already marked for deletion.
					var existingIntervals = intervals.Cast<TimeInterval>().Where( tis => tis.HolidayGroupId == holidayGroup.ObjectID );

					if( existingIntervals.Count() == 0 )
					{
						// if there isn't one for this hol grp add new timeinterval.
						AssociateHolidayGroupToSchedule( holidayGroup, schedule );
					}
				}
			}
		}

		/// <summary>
		/// Flags live holiday intervals whose group appears in the list exactly once; intervals
		/// with no group (int.MinValue) or already marked are skipped. Example: intervals for
		/// groups 4 and 8 against the list {4, 5} flag only the group 4 interval.
		/// </summary>
		private void UnassociateDoNotActivateHolidayGroupsToSchedule( TimeSpec schedule, IList<Group> holidayGroups )
		{
			foreach( TimeInterval ti in schedule.TimeIntervals )
			{
				if( ti.HolidayGroupId != int.MinValue &&
					 ti.MarkForDeletion == false )
				{
					var filteredGroups = holidayGroups.Where( hg => ( hg.ObjectID == ti.HolidayGroupId ) );
					if( filteredGroups.Count() == 1 )
					{
						ti.MarkForDeletion = true;
					}
				}
			}
		}

		/// <summary>
		/// The new interval comes from the schedule's CreateTimeInterval. An unsaved group or
		/// schedule id (int.MinValue) is stored as 0, and start and end are both set to 00:01 on
		/// today's local date.
		/// </summary>
		private void AssociateHolidayGroupToSchedule( IGroup holidayGroup, TimeSpec ts )
		{
			var ti = ts.CreateTimeInterval as TimeInterval;

			if( holidayGroup.ObjectID == int.MinValue )
			{
				ti.HolidayGroupId = 0;
			}
			else
			{
				ti.HolidayGroupId = holidayGroup.ObjectID;
			}

			if( ts.ObjectID == int.MinValue )
			{
				ti.ScheduleID = 0;
			}
			else
			{
				ti.ScheduleID = ts.ObjectID;
			}
			ti.StartTimeAsDateTime = new DateTime( DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 1, 0 );
			ti.EndTimeAsDateTime = new DateTime( DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 1, 0 );
		}

		/// <summary>
		/// True as soon as one group in the list has no interval on the schedule, counting
		/// intervals marked for deletion; an empty list gives false.
		/// </summary>
		[CLSCompliant( false )]
		public bool AreThereDoNotActivateHolidayGroupsToAssociateWithSchedule( TimeSpec schedule, IList<Group> holidayGroups )
		{
			bool isTherefoo = false;
			var intervals = schedule.TimeIntervals;

			foreach( Group holidayGroup in holidayGroups )
			{
				var existingIntervals = intervals.Cast<TimeInterval>().Where( tis => ( tis.HolidayGroupId == holidayGroup.ObjectID ) );

				if( existingIntervals.Count() == 0 )
				{
					isTherefoo = true;
					break;
				}
			}

			return isTherefoo;
		}

		public bool DoISCControllersExist()
		{
			return FetchISCControllersForSystemCountOnly() > 0;
		}

		public bool DoapCControllersExist()
		{
			return FetchapCControllersForSystemCountOnly() > 0;
		}

		/// <summary>
		/// Reads the schedule's holiday group ids, repeated when several intervals use a group, and
		/// delegates to the list overload.
		/// </summary>
		public bool DoapCReferenceAllHolidayGroupsReferencedBySchedule( int scheduleId )
		{
			IList<int> groupIds = FetchHolidayGroupIdsBySchedule( scheduleId );

			return DoapCReferenceAllHolidayGroupsReferencedBySchedule( groupIds );
		}

		/// <summary>
		/// True when there are no groups or no controllers. Otherwise every controller must be
		/// linked to every group, with one query per pair, stopping at the first missing link.
		/// Example: controllers {20, 21} and groups {4, 5} check (20,4), (20,5), (21,4) and (21,5)
		/// until one fails.
		/// </summary>
		public bool DoapCReferenceAllHolidayGroupsReferencedBySchedule( IList<int> groupIds )
		{
			// check if there are any apcs
			bool doesAssociationExist = true;

			if( groupIds.Count() == 0 )
			{
				return true;
			}

			IList<int> controllerIds = FetchapCControllerIdsForSystem();
			if( controllerIds.Count() == 0 )
			{
				return true;
			}

			foreach( int controllerId in controllerIds )
			{
				foreach( int groupId in groupIds )
				{
					if( DoesapCToHolidayGroupAssociationExist( controllerId, groupId ) == false )
					{
						doesAssociationExist = false;
						break;
					}
				}
				if( doesAssociationExist == false )
				{
					break;
				}
			}

			return doesAssociationExist;
		}

		public bool DoapCReferenceHolidayGroupsOtherThanThoseReferencedBySchedule( int scheduleId )
		{
			IList<int> groupIds = FetchHolidayGroupIdsBySchedule( scheduleId );

			return DoapCReferenceHolidayGroupsOtherThanThoseReferencedBySchedule( groupIds );
		}

		/// <summary>
		/// False for no groups or no controllers. Otherwise true when any controller has more
		/// ControllerHolidayList rows than there are group ids. Only counts are compared: groups
		/// [4, 5] and a controller with 3 rows give true whichever groups those rows name.
		/// </summary>
		public bool DoapCReferenceHolidayGroupsOtherThanThoseReferencedBySchedule( IList<int> groupIds )
		{
			// check if there are any apcs
			bool doesAssociationExist = false;

			if( groupIds.Count() == 0 )
			{
				return false;
			}

			IList<int> controllerIds = FetchapCControllerIdsForSystem();
			if( controllerIds.Count() == 0 )
			{
				return false;
			}

			foreach( int controllerId in controllerIds )
			{
				int referencedGroupCount = FetchapCReferencedHolidayGroupCountOnly( controllerId );
				if( referencedGroupCount > groupIds.Count )
				{
					doesAssociationExist = true;
					break;
				}
			}

			return doesAssociationExist;
		}

		public bool DoesSchedulesActivateOnlyHolidayGroupsReferenceAllSystemHolidays( int scheduleId )
		{
			IList<int> activateOnlyTimeIntIds = FetchActivateOnlyTimeIntervalObjectIdsBySchedule( scheduleId );

			return DoesSchedulesActivateOnlyHolidayGroupsReferenceAllSystemHolidays( activateOnlyTimeIntIds );
		}

		/// <summary>
		/// An empty list of positive-duration group ids gives false and a system with no holidays
		/// gives true; otherwise every holiday must belong to one of the groups.
		/// </summary>
		public bool DoesSchedulesActivateOnlyHolidayGroupsReferenceAllSystemHolidays( IList<int> activateOnlyTimeInt )
		{
			if( activateOnlyTimeInt.Count == 0 )
			{
				return false;
			}

			IList<int> allHolidayIds = FetchAllHolidayIdsInSystem();

			if( allHolidayIds.Count == 0 )
			{
				return true;
			}

			return DoHolidayGroupMembersReferenceAllHolidays( activateOnlyTimeInt, allHolidayIds );
		}

		/// <summary>
		/// True when the schedule holds a live holiday interval whose group is not in the list,
		/// that is, a group outside the partitions being handled. The assign and unassign helpers
		/// use this to refuse users without holiday group privileges.
		/// </summary>
		private bool AreThereDoNotActivateHolidayGroupsToUnassociateWithSchedule( TimeSpec schedule, IList<Group> holidayGroups )
		{
			bool isTherefoo = false;
			foreach( TimeInterval ti in schedule.TimeIntervals )
			{
				if( ti.HolidayGroupId != int.MinValue &&
					 ti.MarkForDeletion == false )
				{
					var filteredGroups = holidayGroups.Where( hg => ( hg.ObjectID == ti.HolidayGroupId ) );
					if( filteredGroups.Count() == 0 )
					{
						isTherefoo = true;
						break;
					}
				}
			}

			return isTherefoo;
		}

		/// <summary>
		/// Considers only the listed groups in the given partition and returns true as soon as one
		/// of them has no interval on the schedule.
		/// </summary>
		private bool AreThereDoNotActivateHolidayGroupsToUnassociateWithScheduleForPartition( TimeSpec schedule, IList<Group> holidayGroups, int partitionId )
		{
			bool isTherefoo = false;
			var intervals = schedule.TimeIntervals;
			var partitionHolidayGroups = from x in holidayGroups where x.PartitionID == partitionId select x;
			foreach( Group holidayGroup in partitionHolidayGroups )
			{
				var existingIntervals = intervals.Cast<TimeInterval>().Where( tis => tis.HolidayGroupId == holidayGroup.ObjectID );

				if( existingIntervals.Count() == 0 )
				{
					isTherefoo = true;
					break;
				}
			}

			return isTherefoo;
		}

		/// <summary>
		/// Count-only count of partitions; the collection is disposed after reading.
		/// </summary>
		private int GetPartitionObjectCountForSystem()
		{
			var count = 0;
			CollectionCriteria collectionCriteria = new CollectionCriteria();
			collectionCriteria.CollectionOptions = CollectionOptions.CountOnly | CollectionOptions.OmitProtected;
			collectionCriteria.TypeFullName = typeof( Partition ).FullName;

			var collection = ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			if( collection != null )
			{
				count = collection.Count;
				collection.Dispose();
			}

			return count;
		}

		/// <summary>
		/// Count-only count of every unprotected holiday group, the reference value for
		/// DoesUserHavePrivilegesToViewAllHolidayGroups.
		/// </summary>
		private int GetHolidayGroupObjectCountForSystem()
		{
			var count = 0;
			var collectionCriteria = new CollectionCriteria();
			collectionCriteria.CollectionOptions = CollectionOptions.CountOnly | CollectionOptions.OmitProtected;
			collectionCriteria.WhereClause = string.Format( "Protected=0 AND GroupType='{0}'", typeof( Holiday ).FullName );
			collectionCriteria.TypeFullName = typeof( Group ).FullName;

			var collection = ClientServerConnection.Instance.FindCollection( collectionCriteria ) as DataServiceCollection;

			count = collection.Count();
			collection.Dispose();

			return count;
		}

		/// <summary>
		/// Appends the global partitions to the shared Partitions list rather than to a new list.
		/// </summary>
		private void AddGlobalPartitionsToPartitionList()
		{
			AddGlobalParitionsToPartitionList( Partitions );
		}

		/// <summary>
		/// Adds nothing unless the system has global partitions; ids already in the list are added
		/// again.
		/// </summary>
		private void AddGlobalParitionsToPartitionList( IList<int> partitionList )
		{
			if( partitionList != null && HasGlobalPartitions )
			{
				foreach( int partitionId in GlobalPartionIds )
				{
					partitionList.Add( partitionId );
				}
			}
		}

		#endregion

		#region Enumerations

		/// <summary>
		/// Cache states for the read-only access checks; NullState, the default, means not yet
		/// computed.
		/// </summary>
		public enum TriStateVariable
		{
			NullState,
			TrueState,
			FalseState
		}

		#endregion
	}
}
