/*
 * Runs a shell command through cmd.exe with no window and returns the text it writes to standard
 * output. runProcess builds the cmd.exe arguments, picks the working directory, reads output until
 * the stream ends and reports start-up failures through its ref error argument.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Ralvaria.Utilities {
    [StandardModule]
    public sealed class modCommandLine {
        private static bool m_bKillProcess;

        public static void killProcess() {
            m_bKillProcess = true;
        }

        // lets start our own command line functions
        public static string runProcess(string sCommand, [Optional, DefaultParameterValue("")] string sPath, [Optional, DefaultParameterValue("")] string sParams, [Optional, DefaultParameterValue("")] ref string strError) {
            var sValue = "";
            // An empty path falls back to the application base directory, so the command runs
            // relative to it.
            if (Operators.CompareString(sPath, "", false) == 0) sPath = modGeneral.GetAppPath();
            if (Operators.CompareString(sCommand, "", false) != 0)
                try {
                    var cCmdResults = "";
                    var processStartInfo = new ProcessStartInfo("cmd.exe");
                    processStartInfo.UseShellExecute = false;
                    processStartInfo.CreateNoWindow = true;
                    processStartInfo.RedirectStandardOutput = true;
                    processStartInfo.RedirectStandardError = true;
                    processStartInfo.WorkingDirectory = sPath;
                    var process = new Process();
                    cCmdResults = sCommand + " " + sParams;
                    // /c makes cmd.exe exit after the command, which lets the EndOfStream loop
                    // below finish; for example "dir" with "/b" becomes "/c dir /b".
                    processStartInfo.Arguments = "/c " + cCmdResults;
                    process.StartInfo = processStartInfo;
                    process.Start();
                    // Standard error is consumed asynchronously while output is read; none of its
                    // lines reach the returned text.
                    process.BeginErrorReadLine();
                    var standardOutput = process.StandardOutput;
                    var standardOutput1 = process.StandardOutput;
                    while (!standardOutput.EndOfStream)
                        try {
                            var iChar = standardOutput.Read();
                            // Output is read one character at a time; NUL characters are dropped
                            // and every other code is appended.
                            if (iChar != 0) sValue += Strings.Chr(iChar);
                        } catch (Exception ex) {
                            ProjectData.SetProjectError(ex);
                            var exception = ex;
                            // A read failure keeps the text gathered so far, puts the exception
                            // message in front of it and stops reading.
                            sValue = exception.Message + "\r\n" + sValue;
                            ProjectData.ClearProjectError();
                            break;
                        }

                    standardOutput1.Close();
                    process.Close();
                } catch (Exception ex) {
                    ProjectData.SetProjectError(ex);
                    var exception = ex;
                    // Setup or start failures leave the return value empty and are reported only
                    // through strError.
                    strError = "Failed to Run Process: " + exception.Message;
                    ProjectData.ClearProjectError();
                }
            else
                sValue = "Empty Command!";

            return sValue;
        }
    }
}
