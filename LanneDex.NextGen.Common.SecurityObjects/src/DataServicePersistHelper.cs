/*
 * Persists data service objects and broadcasts their changes through the shared
 * ClientServerConnection.Instance. Failures are written to Trace and never thrown.
 * PersistDSLObject reports success as a bool, while NotifyDataServiceObjectChanged returns the raw
 * ServerResult, or null.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	internal static class DataServicePersistHelper
	{
		/// <summary>
		/// Send object to DSL to persist it into database
		/// </summary>
		/// <param name="dslObject"></param>
		/// <returns></returns>
		public static bool PersistDSLObject(DataServiceObject dslObject)
		{
			// The result is false for a null object, for any exception from the connection, or
			// when no result comes back. It is true only when the result has no Fault.
			bool retVal = false;

			ServerResult result = null;

			if(dslObject != null)
			{				
				try
				{
					result = ClientServerConnection.Instance.PersistObject(dslObject, null);
				}
				catch(DataServiceException e)
				{
					System.Diagnostics.Trace.WriteLine(e.Message);
					System.Diagnostics.Trace.WriteLine(e.Source);
					System.Diagnostics.Trace.WriteLine(e.StackTrace);
				}
				catch(Exception e)
				{
					System.Diagnostics.Trace.WriteLine(e.Message);
					System.Diagnostics.Trace.WriteLine(e.Source);
					System.Diagnostics.Trace.WriteLine(e.StackTrace);
				}
			}

			if(result != null)
			{
				// A non-null result can still report failure; only a null Fault counts as success.
				retVal = (result.Fault == null);
			}

			return retVal;
		}

		/// <summary>
		/// Notify other compoenents(such as GUI) to update object changes
		/// </summary>
		/// <param name="dslObject">changed dslobject</param>
		/// <returns></returns>
		public static ServerResult NotifyDataServiceObjectChanged(DataServiceObject dslObject)
		{
			if(dslObject == null)
			{
				System.Diagnostics.Trace.WriteLine("Null Data Service Object(Notify Data Service Object Change)");
				return null;
			}

			if(dslObject.ObjectKey == null)
			{
				System.Diagnostics.Trace.WriteLine("Null Data Service Object Key(Notify Data Service Object Change)");
			}

			ServerResult retVal = null;

			try
			{
				ObjectChangedEventArgs args = new ObjectChangedEventArgs(dslObject.ClassType, dslObject.ObjectKey.Guid, "", dslObject.ChangedProperties);

				// The request is routed by the full name of IClientInterfaceEngine and the method
				// name "Notify", with the object, the change arguments and true as parameters. Any
				// exception while building the arguments or sending is traced, and the method
				// returns null.
				retVal = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { dslObject, args, true });
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e.Message);
				System.Diagnostics.Trace.WriteLine(e.Source);
				System.Diagnostics.Trace.WriteLine(e.StackTrace);
			}

			return retVal;
		}
	}
}
