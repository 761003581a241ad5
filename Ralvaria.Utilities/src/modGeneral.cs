/*
 * Shared helpers for application paths, logging, exception reports, serialization and turning
 * database values into typed results. Paths under the common application-data folder are built
 * from the assembly name. They are created on demand by GetAndCreateAppDataPath and AddToLogFile.
 * The NullTo* converters map DBNull, null or unparseable input to a default rather than throwing.
 * GetExceptionText builds its report from GetStackTraceString and GetCallingFunction.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Ralvaria.Utilities {
    [StandardModule]
    public sealed class modGeneral {
        /// <summary>
        /// Sentinel returned by NullToInt and NullToInteger when a value is missing or cannot be
        /// parsed.
        /// </summary>
        public const int INVALID_ID = -1;

        /// <summary>
        /// Cache for GetApplicationExecutablePath; an empty value means it has not been computed
        /// yet.
        /// </summary>
        private static string m_sExecutablePath = "";

        public static string RemoveMoreThanOneSpace(string myString) {
            // Any run of two or more whitespace characters, including tabs and line breaks,
            // becomes one space. "a \t b" becomes "a b", but a single tab in "a\tb" is left as it
            // is.
            return Regex.Replace(myString, @"\s{2,}", " ");
        }

        public static string GetAppPath() {
            return AppDomain.CurrentDomain.BaseDirectory.ToString();
        }

        public static string GetApplicationExecutablePath() {
            // The path is computed once and then reused. The cached value is the directory of the
            // executing assembly followed by a backslash.
            if (Operators.CompareString(m_sExecutablePath, "", false) == 0)
                m_sExecutablePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\".Replace(@"\\", @"\").Replace(@"file:\", "");

            return m_sExecutablePath;
        }

        public static string GetAndCreateAppDataPath(bool allUsers = true) {
            var retVal = "";
            var AppName = My.MyProject.Application.Info.AssemblyName;
            // Assembly names that start with this prefix share one fixed folder name, so their
            // variants all use the same data directory.
            if (AppName.ToLower().StartsWith("xpressentry")) AppName = "XPressEntry";
            retVal = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Ralvaria\\" + AppName + "\\".Replace(@"\\", @"\");
            if (!Directory.Exists(retVal)) {
                var sid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                if (!Directory.Exists(retVal)) {
                    try {
                        var dInfo = Directory.CreateDirectory(retVal);
                        if (allUsers) {
                            var dSecurity = dInfo.GetAccessControl();
                            // Grants the built-in Users group Modify on the new folder's contents.
                            // ContainerInherit and ObjectInherit carry the grant to subfolders and
                            // files, and InheritOnly keeps it off the folder itself.
                            var rule = new FileSystemAccessRule(sid, FileSystemRights.Modify, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow);
                            dSecurity.ModifyAccessRule(AccessControlModification.Add, rule, out _);
                            dInfo.SetAccessControl(dSecurity);
                        }
                    } catch (Exception ex) {
                        ProjectData.SetProjectError(ex);
                        var exception = ex;
                        ProjectData.ClearProjectError();
                    }
                }
            }

            return retVal;
        }

        public static bool AddToLogFile(string sMsg, [Optional, DefaultParameterValue("")] ref string sFile, [Optional, DefaultParameterValue("")] ref string sDir, [Optional, DefaultParameterValue("")] ref string sErr, [Optional, DefaultParameterValue(true)] ref bool boolDebugPrint) {
            StreamWriter sw = null;
            try {
                // sDir and sFile are ref, so a caller that passed empty values gets back the
                // defaults actually used. These are a log folder under common application data and
                // a file named LOG-yyyy-MM-dd.txt for the current day.
                if (Operators.CompareString(sDir, "", false) == 0)
                    sDir = (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Ralvaria\\" + My.MyProject.Application.Info.AssemblyName + "\\log\\").Replace(@"\\", @"\");

                if (!Directory.Exists(sDir)) Directory.CreateDirectory(sDir);
                if (Operators.CompareString(sFile, "", false) == 0) sFile = "LOG-" + DateAndTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ".txt";
                // Opens in append mode, so each call adds one line to that day's file. The finally
                // block closes the writer even when WriteLine throws.
                sw = new StreamWriter(sDir + sFile, true);
                sw.WriteLine(sMsg);
                sw.Close();
                return true;
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                var exception = ex;
                sErr = exception.Message;
                ProjectData.ClearProjectError();
                return false;
            } finally {
                if (sw != null) sw.Close();
                if (sw != null) sw.Dispose();
            }
        }

        public static string GetExceptionText(Exception e, int iDepth = 25) {
            var sb = new StringBuilder();
            try {
                sb.AppendLine("--------------------------------------------");
                // The header carries the current time and the application title with its four-part
                // version. These are followed by the current call stack and the exception's type,
                // message and own stack trace.
                sb.AppendLine(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss", CultureInfo.InvariantCulture));
                sb.AppendLine("Please email this file to helpdesk@support.example");
                sb.AppendLine("along with a description of what you were doing");
                sb.AppendLine("--------------------------------------------");
                sb.AppendLine("------" + My.MyProject.Application.Info.Title + " v" + My.MyProject.Application.Info.Version.Major + "." + My.MyProject.Application.Info.Version.Minor + "." + My.MyProject.Application.Info.Version.Build + "." + My.MyProject.Application.Info.Version.Revision + "------");
                sb.AppendLine("---Calling Functions---------------------------");
                // iDepth applies only to this outer stack listing; the recursive calls for inner
                // exceptions use the default depth.
                sb.AppendLine(GetStackTraceString(iDepth));
                sb.AppendLine("---Exception Message--------------------------");
                sb.AppendLine(e.GetType().ToString());
                sb.AppendLine(e.Message);
                sb.AppendLine("---Exception Stack Trace----------------------");
                sb.AppendLine(e.StackTrace);
                if (e.InnerException != null) {
                    sb.AppendLine("---Begin Inner Exception  ------------------");
                    // Inner exceptions are formatted by recursive calls, each producing a full
                    // report of its own. Any failure while building the text is swallowed, and
                    // whatever was appended so far is returned.
                    sb.AppendLine(GetExceptionText(e.InnerException));
                    sb.AppendLine("---End Inner Exception  --------------------");
                    if (e.InnerException.InnerException != null) {
                        sb.AppendLine("---Begin Inner Inner Exception  ------------------");
                        sb.AppendLine(GetExceptionText(e.InnerException.InnerException));
                        sb.AppendLine("---End Inner Inner Exception  --------------------");
                        if (e.InnerException.InnerException.InnerException != null) {
                            sb.AppendLine("---Begin Inner Inner Inner Exception  ------------------");
                            sb.AppendLine(GetExceptionText(e.InnerException.InnerException.InnerException));
                            sb.AppendLine("---End Inner Inner Inner Exception  --------------------");
                        }
                    }
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                var exception = ex;
                ProjectData.ClearProjectError();
            }

            return sb.ToString();
        }

        public static string GetStackTraceString(int iDepth = 5) {
            string loopToHandleExceptions;
            var sb = new StringBuilder();
            try {
                // The trace is captured here, so frame 0 is this method and the loop starts at
                // frame 1, the caller.
                var st = new StackTrace();
                sb.AppendLine("-Calling Functions---------------------------");
                var loopTo = checked(st.FrameCount - 1);
                // The break comes after appending, so up to iDepth + 1 frames are written; with
                // the default 5, that is frames 1 to 6 when the stack is deep enough.
                for (var i = 1; i <= loopTo; i = checked(i + 1)) {
                    sb.AppendLine(GetCallingFunction(i, st));
                    if (i > iDepth) break;
                }

                loopToHandleExceptions = sb.ToString();
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                var exception = ex;
                loopToHandleExceptions = "Error Getting Stack Trace";
                ProjectData.ClearProjectError();
            }

            return loopToHandleExceptions;
        }

        public static string GetCallingFunction(int iDepth, StackTrace stackTrace) {
            // Get the method informaiton using the method info class
            var mi = stackTrace.GetFrame(iDepth).GetMethod();
            // Only the bare method name is given, without its type, indented by two spaces with
            // one trailing space.
            return string.Format("  {0} ", mi.Name);
        }

        public static object DeSerializeDataFromB64(string sB64) {
            var fd = new BinaryFormatter();
            var ms = new MemoryStream();
            // Inverse of SerializeDatatoB64. Text that is not valid base64 throws a
            // FormatException to the caller, while an empty string decodes to zero bytes and
            // yields null.
            var myBlock = Convert.FromBase64String(sB64);
            if (myBlock.Length == 0) return null;
            ms.Write(myBlock, 0, myBlock.Length);
            // The stream must be rewound after writing, or Deserialize would start at the end and
            // find no data.
            ms.Position = 0L;
            return fd.Deserialize(ms);
        }

        public static string SerializeDatatoB64(object m_data) {
            var fd = new BinaryFormatter();
            var ms = new MemoryStream();
            fd.Serialize(ms, RuntimeHelpers.GetObjectValue(m_data));
            // The object graph is written with BinaryFormatter and the bytes are base64-encoded so
            // they can be kept as text.
            return Convert.ToBase64String(ms.ToArray());
        }

        public static int NullToInt(object vArg, int bDefault = INVALID_ID) {
            return NullToInteger(RuntimeHelpers.GetObjectValue(vArg), bDefault);
        }

        public static string NullToString(object vArg, string sDefault = "") {
            var iRetVal = sDefault;

            // DBNull and null both give the default. Any value whose string conversion throws also
            // keeps the default.
            if (vArg == DBNull.Value || vArg is null)
                iRetVal = sDefault;
            else
                try {
                    iRetVal = Conversions.ToString(vArg);
                } catch (Exception ex) {
                    ProjectData.SetProjectError(ex);
                    var exception = ex;
                    ProjectData.ClearProjectError();
                }

            return iRetVal;
        }

        public static int NullToInteger(object Value, int iDefault = INVALID_ID) {
            var iRet = iDefault;
            try {
                if (!(Information.IsDBNull(RuntimeHelpers.GetObjectValue(Value)) | (Value is null)))
                    if (!int.TryParse(Conversions.ToString(Value), out iRet))
                        iRet = iDefault;
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                iRet = iDefault;
                ProjectData.ClearProjectError();
            }

            return iRet;
        }

        public static double NullToDouble(object Value, double dDefault = 0.0) {
            var iRet = dDefault;
            try {
                // Conversion.Val reads the leading number and stops at the first character it
                // cannot use; "12abc" gives 12 and "abc" gives 0. The default is returned only for
                // DBNull or when conversion throws.
                if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(Value))) iRet = Conversion.Val(RuntimeHelpers.GetObjectValue(Value));
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            return iRet;
        }

        public static DateTime NullToDate(object Value) {
            // Fixed fallback returned for DBNull, null (Value.ToString throws and is caught) or
            // text that cannot be parsed.
            var dt = new DateTime(1970, 1, 1);
            try {
                if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(Value))) {
                    if (Value is DateTime)
                        dt = (DateTime)Value;
                    else
                        dt = DateTime.Parse(Value.ToString(), CultureInfo.InvariantCulture);
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            return dt;
        }

        public static DateTime? NullableToDate(object Value) {
            var dt = default(DateTime);
            // Despite the nullable return type, the result is never null: missing or unparseable
            // input becomes DateTime.MinValue, which callers must test for.
            if (Value == DBNull.Value | (Value is null))
                dt = DateTime.MinValue;
            else
                try {
                    if (Value is DateTime)
                        dt = (DateTime)Value;
                    else
                        dt = DateTime.Parse(Value.ToString(), CultureInfo.InvariantCulture);
                } catch (Exception ex) {
                    ProjectData.SetProjectError(ex);
                    var exception = ex;
                    dt = DateTime.MinValue;
                    ProjectData.ClearProjectError();
                }

            return dt;
        }

        public static bool NullToBoolean(object Value) {
            var iRet = false;
            try {
                // Conversions.ToBoolean accepts "True" or "False" text and treats nonzero numbers
                // as true. Anything it rejects leaves the result false.
                if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(Value))) iRet = Conversions.ToBoolean(Value);
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            return iRet;
        }

        public static System.Collections.Generic.List<string> ReadAllLines(string sFile) {
            var lst = new System.Collections.Generic.List<string>();
            using (var sr = new StreamReader(sFile)) {
                while (!sr.EndOfStream) {
                    var line = sr.ReadLine();
                    // Lines that are empty or only whitespace are skipped; other lines are kept
                    // untrimmed.
                    if (Operators.CompareString(line.Trim(), "", false) != 0) lst.Add(line);
                }
            }

            return lst;
        }

        public static bool LoadCommandsFromFile(string sFile, ref System.Collections.Generic.List<string> loColl) {
            var result = false;
            // A missing file returns false and leaves loColl untouched. On success the list is
            // replaced by a new one holding the file's non-blank lines, not appended to.
            if (File.Exists(sFile))
                try {
                    if (loColl == null) loColl = new System.Collections.Generic.List<string>();
                    // If reading throws after a null loColl was replaced by an empty list, the
                    // caller gets false and that empty list.
                    loColl = ReadAllLines(sFile);
                    result = true;
                } catch (Exception ex) {
                    ProjectData.SetProjectError(ex);
                    var exception = ex;
                    result = false;
                    ProjectData.ClearProjectError();
                }

            return result;
        }

        public static bool AppIsCompiledForx86() {
            var executable = PortableExecutableKinds.ILOnly;
            var processorArchitecture = ImageFileMachine.I386;
            // The initial values above are only placeholders, since GetPEKind overwrites both. The
            // result is true only when this assembly's PE header carries the Required32Bit flag,
            // so a plain AnyCPU build returns false.
            Assembly.GetExecutingAssembly().ManifestModule.GetPEKind(out executable, out processorArchitecture);
            return (executable & PortableExecutableKinds.Required32Bit) != 0;
        }
    }
}
