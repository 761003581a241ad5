/*
 * Provides scope lookup, creation and deletion by checking arguments and passing each call to the
 * provider held in SynchronizationServices.SyncProvider. Lookup by type name first resolves the
 * type through DataServiceEngine and then its class info. It returns null rather than throwing
 * when either step fails. No state is kept here, and each call reads the provider again.
 */
using System;
using System.Diagnostics;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
	/// <summary>
	/// This class provides an API for adding new scopes
	/// </summary>
	public sealed class SyncProvisioningAPI : ISynchronizationProvisioningAPI
	{
		/// <summary>
		/// Read on each access rather than cached, so a provider replaced in
		/// SynchronizationServices is used by the next call.
		/// </summary>
		private static ISynchronizationAbstraction SyncProvider
		{
			get { return SynchronizationServices.SyncProvider; }
		}

		#region ISynchronizationProvisioning members

		public SynchronizationScope FindScopeByScopeName( string schemaName, string scopeName )
		{
			// Null and empty strings are both rejected with ArgumentNullException before the
			// provider is reached.
			if ( string.IsNullOrEmpty( schemaName ) )
			{
				throw new ArgumentNullException( "schemaName", "A value is required for the schemaName parameter" );
			}

			if ( string.IsNullOrEmpty( scopeName ) )
			{
				throw new ArgumentNullException( "scopeName", "A value is required for the scopeName parameter" );
			}

			return SyncProvider.GetScopeByScopeName( schemaName, scopeName );
		}

		public SynchronizationScope FindScopeByTypeName( string typeName )
		{
			if ( string.IsNullOrEmpty( typeName ) )
			{
				throw new ArgumentNullException( "typeName", "A value is required for the typeName parameter" );
			}

			Type syncType = null;
			// A failure to resolve the type is traced only when error tracing is on and is then
			// swallowed. That leaves syncType null, so the method falls through to return null.
			try
			{
				syncType = DataServiceEngine.Instance.FindTypeWithUDF( typeName );
			}
			catch ( Exception ex )
			{
				// don't throw this, just log it
				if ( SynchronizationServices.TraceSwitch.TraceError )
				{
					Trace.WriteLine( string.Format( "FindScopeByTypeName encountered an error loading the type '{0}':  {1}", typeName, ex ) );
				}
			}

			// Null comes back when the type is not found or has no class info. Otherwise the
			// provider's result is returned as is.
			if ( null != syncType )
			{
				ClassInfoHolder classInfo = DataServiceEngine.Instance.GetClassInfo( syncType );
				if ( classInfo != null )
				{
					return SyncProvider.GetScopeForClass( classInfo );
				}
			}

			return null;
		}

		public string[] CreateNewScope( CreateNewScopeTableDescription[] newScopeTableDescriptions, string scopeName )
		{
			// An empty array is rejected the same way as null. scopeName is not validated here.
			if ( null == newScopeTableDescriptions || 0 == newScopeTableDescriptions.Length )
			{
				throw new ArgumentNullException( "newScopeTableDescriptions", "A value is required for newScopeTableDescriptions" );
			}

			return SyncProvider.CreateNewScope( newScopeTableDescriptions, scopeName );
		}

		public void DeleteScope( SynchronizationScope scope, bool removeTrackingData )
		{
			if ( null == scope )
			{
				throw new ArgumentNullException( "scope", "A value is required for the scope parameter" );
			}

			SyncProvider.DeleteScope( scope, removeTrackingData );
		}

		#endregion
	}
}
