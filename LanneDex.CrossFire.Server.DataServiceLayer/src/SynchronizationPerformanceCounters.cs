/*
 * Sets up the four multi-instance performance counter helpers used by synchronization and keeps
 * them in internal static fields for the rest of the assembly. Init must run before those fields
 * are read, and they stay null until it does. It first makes sure the counter categories for all
 * four counter types are installed. Then it creates one helper per type in a fixed order.
 */
using System;
using System.Diagnostics;
using LanneDex.CrossFire.Common.PerformanceCounterHelper;
using PerformanceHelper = LanneDex.CrossFire.Common.PerformanceCounterHelper.PerformanceHelper;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
	public static class SynchronizationPerformanceCounters
	{
		/// <summary>
		/// Each field stays null if Init has not run, or if a NotSupportedException stops Init
		/// before that field's assignment is reached. Code reading these fields must allow for
		/// null.
		/// </summary>
		internal static MultiInstanceCounterHelper<SyncConflictPerformanceCounters> SyncConflictCounterHelper;
		internal static MultiInstanceCounterHelper<SyncPerformanceCounters> SyncPerformanceCounterHelper;
		internal static MultiInstanceCounterHelper<SyncStoredProcedureCounters> SyncStoredProcedureCounterHelper;
		internal static MultiInstanceCounterHelper<SyncQueueCounters> SyncQueueCounterHelper;

		public static void Init()
		{
			// ensure that the performance counters that we are using have been installed
			Type[] counters = new[]
				{
					typeof ( SyncConflictPerformanceCounters ),
					typeof ( SyncPerformanceCounters ),
					typeof ( SyncStoredProcedureCounters ),
					typeof ( SyncQueueCounters ),
				};
			// This call sits outside the try, so any exception it throws leaves Init before any
			// helper is created.
			PerformanceHelper.EnsurePerformanceCountersInstalled( counters );

			try
			{
				SyncConflictCounterHelper = new MultiInstanceCounterHelper<SyncConflictPerformanceCounters>();
				if ( null == SyncConflictCounterHelper &&
				     SynchronizationServices.TraceSwitch.TraceError )
				{
					Trace.WriteLine( "Synchronization Performance Counters failed to register/initialize" );
				}

				SyncPerformanceCounterHelper = new MultiInstanceCounterHelper<SyncPerformanceCounters>();
				if ( null == SyncPerformanceCounterHelper &&
				     SynchronizationServices.TraceSwitch.TraceError )
				{
					Trace.WriteLine( "Synchronization Performance Counters failed to register/initialize" );
				}

				SyncStoredProcedureCounterHelper = new MultiInstanceCounterHelper<SyncStoredProcedureCounters>();
				if ( null == SyncStoredProcedureCounterHelper &&
				     SynchronizationServices.TraceSwitch.TraceError )
				{
					Trace.WriteLine( "Synchronization Performance Counters failed to register/initialize" );
				}

				SyncQueueCounterHelper = new MultiInstanceCounterHelper<SyncQueueCounters>();
				if ( null == SyncQueueCounterHelper &&
				     SynchronizationServices.TraceSwitch.TraceError )
				{
					Trace.WriteLine( "Synchronization Performance Counters failed to register/initialize" );
				}
			}
			catch ( NotSupportedException )
			{
				// A NotSupportedException from any constructor is traced only under error tracing
				// and then swallowed. Helpers created before it keep their new values, and later
				// ones are not assigned. For example, if the third constructor throws, the first
				// two fields are set and the last two keep their earlier values.
				if ( SynchronizationServices.TraceSwitch.TraceError )
				{
					Trace.WriteLine( "Synchronization Performance Counters failed to register/initialize" );
				}
			}
		}
	}
}
