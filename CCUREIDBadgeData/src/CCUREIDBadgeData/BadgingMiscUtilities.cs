// BadgingMiscUtilities.cs 
namespace CCUREIDBadgeData
{
    using System;
    using System.Security;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using System.Threading;
    using LanneDex.CrossFire.Common.Core;
    using TORLEVO.Enterprise.Common.Services;
   
    public class BadgingMiscUtilities
    {
        public static bool IsCCURE9000
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Attempts ConnectToServer up to five times and returns whether or not a connection was
        /// made. With loopCount 5, the fifth failed attempt brings it to 0 and exits the loop.
        /// </summary>
        public static void InitializeBatchPrinting()
        {
            int loopCount = 5;
            // Loads every assembly in the application base directory before the server connection
            // is attempted.
            LanneDex.CrossFire.Common.Core.TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, true);

            while (!ClientServerConnection.Instance.ConnectToServer())
            {
                // Processes pending window messages so the UI keeps responding, then busy-waits
                // briefly before the next attempt.
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.SpinWait(5000);
                if ((--loopCount) == 0) break;
            }
        }

        /// <summary>
        /// Disposes the shared connection instance opened by InitializeBatchPrinting.
        /// </summary>
        public static void UninitializeBatchPrinting()
        {
            ClientServerConnection.Instance.Dispose();
        }
    }
}
