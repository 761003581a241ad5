/*
 * Fetches a badge image by running an external console executable on a thread-pool thread and
 * returning the bytes of the image file it names. The two public entry points build one argument
 * string, either the bare credential id or a "$"-joined list. Each queues ThreadProc once and
 * waits on a BlockingCounter for up to 30 seconds. ThreadProc finds the client install folder from
 * the registry or from fixed folders, quotes the argument with QuoteArgument, and reads the file
 * path the executable prints to standard output. It deletes that file after reading it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Extensions;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Exposes the class to service requests, with AuthorizedCallers set to certificate callers.
    /// </summary>
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Certificate)]
    internal class CcureIdUtilities : ICcureIdUtilities
    {
        #region ICcureIdUtilities Members

        /// <summary>
        /// The credential id is passed to the executable unchanged as the whole argument, and the
        /// other two parameters are not read.
        /// </summary>
        public ServerResult GetBadgePreview(string credentialid, string notUsed1, string notUsed2)
        {
            // The queued delegate writes this local, so it stays null if the work item is never
            // queued or ThreadProc throws.
            ServerResult result = null;
            // call out to Ccure core server for image
            int maxThreadNumber = 0;
            string max = ConfigurationManager.AppSettings["MaxBadgeProcessNum"];
            // Convert.ToInt32 returns 0 when the setting is missing, because the string is then
            // null, and it throws FormatException for non-numeric text.
            maxThreadNumber = Convert.ToInt32(max);
            using (var pool = new BlockingCounter(maxThreadNumber))
            {
                // The counter is raised before queueing, so CloseAndWait cannot see a zero count
                // before the work item has started.
                pool.WaitableIncrement();
                if (!ThreadPool.QueueUserWorkItem(
                    obj =>
                    {
                        try
                        {
                            result = ThreadProc(obj);
                        }
                        catch (Exception ex)
                        {
                            Encoding.UTF8.GetBytes(ex.Message);
                        }
                        finally
                        {
                            // Decrementing in finally releases the waiting caller even when
                            // ThreadProc throws.
                            pool.WaitableDecrement();
                        }
                    },
                    credentialid))
                {
                    // When queueing fails, this undoes the increment, so CloseAndWait is not left
                    // waiting for work that will never run.
                    pool.WaitableDecrement();
                }

                //blocking the main thread until all work is done, 
                //the parameter 30000 represents the thread waiting time, 30000ms = 30s
                pool.CloseAndWait(30000);
            }
            return result;
        }

        public ServerResult GetBadgeByPersonIDBadgeID(string personnelid, string badgeid)
        {
            // Visit id "0" is passed when the caller has none.
            return GetBadgeByPersonIDBadgeID(personnelid, badgeid, "0");
        }

        public ServerResult GetBadgeByPersonIDBadgeID(string personnelid, string badgeid, string visitid)
        {
            ServerResult result = null;
            // call out to Ccure core server for image

            int maxThreadNumber = 0;
            string max = ConfigurationManager.AppSettings["MaxBadgeProcessNum"];
            maxThreadNumber = Convert.ToInt32(max);
            string paras = string.Empty;
            // For personnel "12", badge "7" and visit "0", the argument is "0$12$7$0", and its
            // first field is always "0".
            paras = "0" + "$" + personnelid + "$" + badgeid + "$" + visitid;

            using (var pool = new BlockingCounter(maxThreadNumber))
            {
                pool.WaitableIncrement();
                if (!ThreadPool.QueueUserWorkItem(
                    obj =>
                    {
                        try
                        {
                            result = ThreadProc(obj);
                        }
                        catch (Exception ex)
                        {
                            Encoding.UTF8.GetBytes(ex.Message);
                        }
                        finally
                        {
                            pool.WaitableDecrement();
                        }
                    },
                    paras))
                {
                    pool.WaitableDecrement();
                }

                //blocking the main thread until all work is done, 
                //the parameter 30000 represents the thread waiting time, 30000ms = 30s
                pool.CloseAndWait(30000);
            }
            return result;
        }


        private static ServerResult ThreadProc(object obj)
        {
            string paras = string.Empty;
            paras = (string)obj;


            Dictionary<string, object> resultObject = new Dictionary<string, object>();
            // The 32-bit registry view is read first, then the native key. GetValue returns null
            // for a missing key and the empty default for a missing value, and "as string" turns a
            // non-string value into null.
            string uiEnginePath32 = Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Wow6432Node\Ralsavio Electronics Corporation\LORMEZASystem\Setup", "Client_InstallLocation", string.Empty) as string;

            if (string.IsNullOrWhiteSpace(uiEnginePath32))
            {
                uiEnginePath32 = Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Ralsavio Electronics Corporation\LORMEZASystem\Setup", "Client_InstallLocation", string.Empty) as string;
            }

            if (string.IsNullOrWhiteSpace(uiEnginePath32))
            {
                // The fixed folders are fallbacks and are kept only if they exist on disk.
                uiEnginePath32 = @"C:\Program Files (x86)\Renvenor";
                if (!Directory.Exists(uiEnginePath32))
                {
                    uiEnginePath32 = string.Empty;
                }
            }

            if (string.IsNullOrWhiteSpace(uiEnginePath32))
            {
                uiEnginePath32 = @"C:\Program Files\Renvenor";
                if (!Directory.Exists(uiEnginePath32))
                {
                    uiEnginePath32 = string.Empty;
                }
            }

            if (!string.IsNullOrWhiteSpace(uiEnginePath32))
            {
                var path = uiEnginePath32;
                // The trailing backslash lets the executable name be appended by plain
                // concatenation below.
                path = Path.Combine(uiEnginePath32, @"CCURE Client\");
                if (Directory.Exists(path))
                {
                    Process pro = new Process();
                    pro.StartInfo.FileName = path + "BadgeConsole.exe";
                    pro.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    pro.StartInfo.UseShellExecute = false;
                    pro.StartInfo.RedirectStandardOutput = false;
                    // Standard output must be redirected so the printed file path can be read from
                    // StandardOutput.
                    pro.StartInfo.RedirectStandardOutput = true;
                    // Quoting keeps the whole parameter string as a single argument, even if it
                    // contains spaces or quotes.
                    pro.StartInfo.Arguments = QuoteArgument(paras);

                    StreamReader reader = null;
                    pro.Start();
                    pro.WaitForExit();
                    reader = pro.StandardOutput;
                    string result = reader.ReadToEnd();
                    string strpath = result;
                    int strlength = result.Length;
                    // If the output contains CRLF anywhere, the last two characters are dropped.
                    // For example, "C:\t\b.jpg\r\n" becomes "C:\t\b.jpg".
                    if (result.Contains("\r\n"))
                    {
                        strpath = result.Remove(strlength - 2);
                        strlength = strpath.Length;
                    }
                    // Empty output means no image was produced, which is reported as NotFound.
                    if (strlength == 0)
                    {
                        resultObject.Add("HttpStatusCode", HttpStatusCode.NotFound);
                    }
                    else
                    {
                        // ReadAllBytes throws if the printed path does not exist, and that
                        // exception reaches the caller's catch, leaving the result null.
                        var imageList = File.ReadAllBytes(strpath);
                        if (imageList != null)
                        {
                            resultObject.Add("OperationResult", imageList);
                            resultObject.Add("HttpStatusCode", HttpStatusCode.OK);
                            // The image file is deleted once its bytes are in memory, so each
                            // printed path is read only once.
                            File.Delete(strpath);
                        }
                        else
                        {
                            resultObject.Add("HttpStatusCode", HttpStatusCode.NotFound);
                        }
                    }
                    pro.Close();
                }
                else
                {
                    // NoContent is returned when the install folder exists but has no client
                    // subfolder, and also when no install folder was found at all.
                    resultObject.Add("HttpStatusCode", HttpStatusCode.NoContent);
                }
            }
            else
            {
                resultObject.Add("HttpStatusCode", HttpStatusCode.NoContent);
            }

            // Every path that returns here has set HttpStatusCode, and OperationResult is present
            // only alongside OK.
            return new ServerResult(resultObject);
        }

        /// <summary>
        /// Wraps the value in double quotes for the Windows command-line parser. Backslashes that
        /// precede a quote are doubled plus one to escape the quote, and trailing backslashes are
        /// doubled before the closing quote. Other backslashes stay as they are. For example, a\"b
        /// becomes "a\\\"b", x\ becomes "x\\", and an empty string becomes "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (value == null)
            {
                return null;
            }
            var builder = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char ch in value)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                // A run of backslashes counted so far is written out only here, once the next
                // non-backslash character is known.
                builder.Append('\\', ch == '"' ? backslashes * 2 + 1 : backslashes);
                builder.Append(ch);
                backslashes = 0;
            }
            builder.Append('\\', backslashes * 2);
            return builder.Append('"').ToString();
        }
        #endregion
    }
}
