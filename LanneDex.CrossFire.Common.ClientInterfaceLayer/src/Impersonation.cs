using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// Logs a Windows user on with domain, name and password and, unless built with
    /// <c>impersonate = false</c>, makes the calling thread run as that user until
    /// <see cref="FinishImpersonation"/> is called.
    /// </summary>
    public class Impersonation
    {
        private const int LOGON32_LOGON_NETWORK = 3;
        private const int LOGON32_PROVIDER_DEFAULT = 0;

        [ThreadStatic]
        private static WindowsImpersonationContext _impersonationContext;

        private readonly bool _impersonate;

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(string userName, string domain, string password, int logonType, int logonProvider, out IntPtr token);

        public Impersonation() : this(true)
        {
        }

        /// <param name="impersonate">false only checks the credentials; the thread keeps its identity.</param>
        public Impersonation(bool impersonate)
        {
            _impersonate = impersonate;
        }

        /// <summary>
        /// Logs the user on; returns false when the credentials are refused or this platform cannot
        /// log Windows users on.
        /// </summary>
        public bool ImpersonateUser(string domain, string userName, string password)
        {
            IntPtr token;
            if (!Logon(domain, userName, password, out token))
            {
                return false;
            }
            try
            {
                if (_impersonate)
                {
                    FinishImpersonation();
                    using (WindowsIdentity identity = new WindowsIdentity(token))
                    {
                        _impersonationContext = identity.Impersonate();
                    }
                }
                return true;
            }
            finally
            {
                SafeNativeMethods.CloseHandle(token);
            }
        }

        /// <summary>Reverts the calling thread to its own identity, if it impersonates.</summary>
        public static void FinishImpersonation()
        {
            WindowsImpersonationContext context = _impersonationContext;
            _impersonationContext = null;
            if (context != null)
            {
                context.Undo();
                context.Dispose();
            }
        }

        /// <summary>Checks the credentials of a Windows user without impersonating.</summary>
        public static bool ValidateWindowsUser(string domain, string userName, string password)
        {
            IntPtr token;
            if (!Logon(domain, userName, password, out token))
            {
                return false;
            }
            SafeNativeMethods.CloseHandle(token);
            return true;
        }

        private static bool Logon(string domain, string userName, string password, out IntPtr token)
        {
            token = IntPtr.Zero;
            try
            {
                if (LogonUser(userName, domain, password, LOGON32_LOGON_NETWORK, LOGON32_PROVIDER_DEFAULT, out token))
                {
                    return true;
                }
                Trace.WriteLine(string.Format("Logon of {0}\\{1} failed: {2}", domain, userName, new Win32Exception(Marshal.GetLastWin32Error()).Message));
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                Trace.WriteLine(string.Format("Logon of {0}\\{1} failed: Windows logon is not available on this platform", domain, userName));
            }
            return false;
        }
    }
}
