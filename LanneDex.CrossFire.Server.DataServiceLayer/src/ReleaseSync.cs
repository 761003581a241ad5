using System;
using System.Diagnostics;
using System.Threading;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
	/// <summary>
	/// This class is intended for use with the using keyword to
	/// release the sync lock.  It also has a finalizer which
	/// will release the lock if it is not done correctly by the
	/// caller.
	/// </summary>
	internal class ReleaseSync : IDisposable
	{
		/// <summary>
		/// Each instance gets its own lock, so it only keeps Dispose and the finalizer of one
		/// instance from both decrementing; the shared count relies on Interlocked.
		/// </summary>
		private readonly object _decrementLock = new object();
		/// <summary>
		/// Built with useRefCount false, so it is already marked decremented and never touches the
		/// count.
		/// </summary>
		private static readonly ReleaseSync InertInstance = new ReleaseSync( false );

		// this keep track of the reference count to the sync lock
		// imagine syncservice has a lock then calls two methods that
		// both lock.  We can't unlock until all three "locks" are 
		// released.
		private static int _referenceCount;
		private bool _performedDecrement;

		/// <summary>
		/// This creates the "inert" instance.
		/// That instance's dispose method does nothing.
		/// (Note that if someone finalize's instance without
		/// calling Dispose, it will still release the sync
		/// flag).
		/// </summary>
		private ReleaseSync( bool useRefCount )
		{
			if ( useRefCount )
			{
				// Interlocked keeps the shared count exact when several threads take the lock at
				// once.
				int newValue = Interlocked.Increment( ref _referenceCount );
				if ( SynchronizationServices.TraceSwitch.TraceInfo )
				{
					Trace.WriteLine(
						String.Format( "ReleaseSync has incremented the reference count to {0}", newValue ) );
				}
			}
			else
			{
				// Marking this as already decremented makes every later Dispose on it return
				// without touching the count.
				_performedDecrement = true;
				// With no increment to undo, the finalizer has nothing to do for this instance.
				GC.SuppressFinalize( this );
			}
		}

		~ReleaseSync()
		{
			// Only reports when this instance still held a count, meaning the caller never
			// disposed it.
			if ( DecrementAndRelease() )
			{
				Trace.WriteLine(
					"ReleaseSync's finalizer was called.  This could indicate sync was locked for an unnecessisarily long time." );
			}
		}

		/// <summary>
		/// This returns an inert instance of the ReleaseSync object--
		/// a Dispose on it does nothing.  This is used if an already
		/// existing ReleaseSync object exists already and we don't
		/// want to actually take action to decrement the reference
		/// count.
		/// 
		/// SuppressFinalize has already been called.
		/// </summary>
		public static ReleaseSync Inert
		{
			get { return InertInstance; }
		}

		/// <summary>
		/// This returns an "Active" instance of the ReleaseSync.
		/// Such an instance will increment the reference count
		/// to the sync lock and then decrement it when the
		/// Dispose is called or it is finalized
		/// </summary>
		public static ReleaseSync Active
		{
			// Each call adds one holder, so every instance returned here must be disposed exactly
			// once or the lock is only freed when the GC finalizes it.
			get { return new ReleaseSync( true ); }
		}

		#region IDisposable Members

		public void Dispose()
		{
			DecrementAndRelease();
			// The count is already settled, so a later finalizer run would only return false.
			GC.SuppressFinalize( this );
		}

		#endregion

		private bool DecrementAndRelease()
		{
			lock ( _decrementLock )
			{
				// A second Dispose, or a finalizer after Dispose, stops here, so one instance can
				// never decrement twice.
				if ( _performedDecrement )
				{
					return false; // don't do anything (this instance already decremented)
				}

				// we should never get below zero because if this succeeds
				// (performedDecrement = false) then an increment has to happen
				int newValue = Interlocked.Decrement( ref _referenceCount );
				// Only the last holder clears the state; with a count of 3, the first two
				// disposals only trace 2 and 1.
				if ( newValue == 0 )
				{
					if ( SynchronizationServices.TraceSwitch.TraceInfo )
					{
						Trace.WriteLine(
							String.Format( "ReleaseSync is releasing the sync lock, reference count is 0" ) );
					}
					SynchronizationServices.SynchronizationState = SyncState.Idle;
				}
				else if ( SynchronizationServices.TraceSwitch.TraceInfo )
				{
					Trace.WriteLine(
						String.Format( "ReleaseSync has decremented the reference count to {0}", newValue ) );
				}

				// Set after the decrement so that an exception while tracing leaves the instance
				// able to try again.
				_performedDecrement = true;
			}
			return true;
		}
	}
}
