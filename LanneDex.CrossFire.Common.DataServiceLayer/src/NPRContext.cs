using System;
using System.Security.Principal;
using System.Threading;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
   /// <summary>
   /// Class providing helper usings statment for NPR using so that it isdisposes automatically
   /// </summary>
   public class NPRContext : IDisposable
   {
      private IPrincipal Identity;

      private bool _disposed;

      public NPRContext()
      {
         // Set the principal to NPR privilege for the current thread.
         ThreadData.SetValue("IgnorePriv", true, true);
         // Capture the caller's principal before replacing it so Dispose can restore it; the
         // IgnorePriv flag is pushed first and popped last.
         Identity = Thread.CurrentPrincipal;
         // Null roles mean the new principal reports membership in no role.
         Thread.CurrentPrincipal = new GenericPrincipal(WindowsIdentity.GetCurrent(), null);
      }

      public void Dispose()
      {
         if (!_disposed)
         {
				// Set before restoring so a second Dispose neither restores again nor pops
				// IgnorePriv twice.
				_disposed = true;
				if (Identity != null)
				{
					Thread.CurrentPrincipal = Identity;
				}
            // Reset the principal for the current thread.				
            ThreadData.Pop("IgnorePriv");
            GC.SuppressFinalize(this);
         }
      }
   }
}
