/*
 * Starts the print queue manager executable without a window, but only if no process of that name
 * is already running; a failed start is reported to the user in an error box instead of being
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.ClientUtilities
{
    public class ProcessManager
    {
        private ProcessManager() { }

        /// <summary>
        /// The check is by process name only, so a matching process from any path counts as
        /// running; in that case proc is never started and nothing is shown.
        /// </summary>
        private static void ActivateProcessRestrictToSingleInstance(string processName, Process proc, bool waitFlag)
        {
            Process[] p = Process.GetProcessesByName(processName);
            if (p.Length == 0)
            {
                try
                {                   
                    proc.Start();                                  
                }
                catch (Exception ecc)
                {
                    // Includes the exception text so the box shows why the start failed.
                    string strMsg = string.Format("Unable to start up {0}: {1}", proc.StartInfo.FileName, ecc.Message);
                    MessageBox.Show(strMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
        }
        /// <summary>
        /// Activate the Print Queue Manager
        /// </summary>        
        public static void ActivatePrintQueueManager()
        {
            System.Diagnostics.Process proc;
            proc = new System.Diagnostics.Process();
            proc.StartInfo.CreateNoWindow = true;
            string defaultPath = "CCUREIDPrintQueueManager";
            // The same string serves as file name and as the name the running-instance check
            // matches.
            proc.StartInfo.FileName = defaultPath;
            ActivateProcessRestrictToSingleInstance(defaultPath, proc, false);
        }
    }

}
