using System;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using System.Collections.Generic;

/// <summary>
///   The data service object, persistent layer completed partial class object. 
/// </summary>
namespace LanneDex.CrossFire.Common.DataServiceLayer
{
	/// <summary>
	///   PermissionCheck. Asks the registered access handlers whether reading an object is denied.
	/// </summary> 
	public class PermissionCheck
	{
		#region Construction

		/// <summary>
		///   A custom constructor for PermissionCheck object.
		/// </summary> 
		public PermissionCheck()
			: base()
		{
		}

		#endregion
		
		#region Methods

		/// <summary>
		/// The static handler list is shared across the process, and nothing shown removes a
		/// handler once it is added.
		/// </summary>
		private static List<HasAnyAccess> accesslist = new List<HasAnyAccess>();
		public delegate bool HasAnyAccess(string principal, string verb, ICoreObject co);
		public static void RegisterHasAnyAccess(HasAnyAccess m)
		{
			// Registering the same delegate twice adds it once; delegate equality compares target
			// and method.
			if (!PermissionCheck.accesslist.Contains(m))
			{
				PermissionCheck.accesslist.Add(m);
			}
		}

		/// <summary>
		///   Called to check whether any access is allowed. 
		/// </summary>
		/// <param name="co">
		///   The ICoreObject. 
		/// </param>
		public static bool CheckHasAnyAccess(ICoreObject co, string windowsPrincipal = null)
		{
			// With no principal given, the connection's Windows principal is used.
			if (string.IsNullOrEmpty(windowsPrincipal))
				windowsPrincipal = ClientServerConnection.Instance.ClientInfo.WindowsPrincipal;
			foreach (HasAnyAccess h in PermissionCheck.accesslist)
			{
				// Each handler is asked whether the DenyRead verb applies, and the first handler
				// to return true denies access.
				if (h(windowsPrincipal, typeof(LanneDex.CrossFire.Common.Core.DenyRead).FullName, co))
				{
					return false;
				}
			}
			// With no handlers registered, access is always granted.
			return true;
		}
		#endregion

	}
}
