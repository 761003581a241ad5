/*
 * Helpers for opening, locating, reading and writing files, and for exporting a DataTable as CSV.
 * SplitFile breaks a full path into folder, name, extension and bare name. Both
 * GetLatestFileMatching overloads use those parts to build a wildcard pattern for the directory
 * search. The read and write helpers catch their own exceptions and report failure through a
 * return value, a message box or an error string.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Ralvaria.Utilities {
    [StandardModule]
    public sealed class modFileFunctions {
        public static bool OpenDocument(string DocName) {
            try {
                // The document is handed to Process.Start so the system opens it with whatever
                // program is associated with it; any failure is shown to the user and turned into
                // false.
                Process.Start(DocName);
                return true;
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                var exception = ex;
                Interaction.MsgBox("File: " + DocName + "\r\n" + exception.Message);
                ProjectData.ClearProjectError();
                return false;
            }
        }

        public static bool FolderExists(string FolderPath) {
            return new DirectoryInfo(FolderPath).Exists;
        }

        public static bool SplitFile(string sFileFullPath, [Optional, DefaultParameterValue("")] ref string sPath, [Optional, DefaultParameterValue("")] ref string sFile, [Optional, DefaultParameterValue("")] ref string sExtension, [Optional, DefaultParameterValue("")] ref string sFileNoExt) {
            try {
                // Example: "C:\a\report.v2.txt" yields sPath "C:\a", sFile "report.v2.txt",
                // sFileNoExt "report.v2" and sExtension "txt". A name without an extension gives
                // an empty extension and the whole name as sFileNoExt. If the path is rejected,
                // the FileInfo constructor throws before any ref argument is assigned, so they
                // keep the caller's values.
                var fi = new FileInfo(sFileFullPath);
                sPath = fi.DirectoryName;
                sFile = fi.Name;
                sFileNoExt = modByteFunctions.Left(fi.Name, checked(Strings.Len(fi.Name) - Strings.Len(fi.Extension)));
                sExtension = fi.Extension.Replace(".", "");
                return true;
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return false;
            }
        }

        public static string GetLatestFileMatchingName(string sSearch, string sPath) {
            var sFileName = "";
            // The early baseline lets the first matching file win. Because the comparison below is
            // strict, a later file with an identical creation time does not replace an earlier
            // one.
            var dtDate = new DateTime(1968, 4, 5);
            var di = new DirectoryInfo(sPath);
            // The search is non-recursive and wraps the term in wildcards, so "app" matches
            // "myapp.log" as well as "app.txt"; with no match the result stays empty.
            var rgFiles = di.GetFiles("*" + sSearch + "*");
            foreach (var fi in rgFiles)
                if (DateTime.Compare(fi.CreationTime.ToUniversalTime(), dtDate) > 0) {
                    sFileName = fi.FullName;
                    dtDate = fi.CreationTime.ToUniversalTime();
                }

            return sFileName;
        }

        public static string GetLatestFileMatchingName(string sFile) {
            var sFileName = "";
            var sSearch = sFile;
            var sPath = "";
            var sFileWithExt = "";
            var sExtension = "";
            // Only the folder and the name without extension are used. For example,
            // "C:\logs\app.txt" searches C:\logs for "*app*", which matches files with any
            // extension.
            SplitFile(sSearch, ref sPath, ref sFileWithExt, ref sExtension, ref sFileName);
            return GetLatestFileMatchingName(sFileName, sPath);
        }

        public static string GetLatestFileMatchingNameAndExt(string sFile) {
            string result;
            if (string.IsNullOrEmpty(sFile)) {
                result = "";
            } else {
                var sFileNoExt = "";
                var sPath = "";
                var sExt = "";
                var argsFileFullPath = sFile;
                var filename = "";
                SplitFile(argsFileFullPath, ref sPath, ref filename, ref sExt, ref sFileNoExt);
                // Example: "C:\logs\app.txt" searches C:\logs for "*app*.txt*", so the extension
                // must also match.
                result = GetLatestFileMatchingName(sFileNoExt + "*." + sExt, sPath);
            }

            return result;
        }

        public static string GetFileContents(string FullPath, [Optional, DefaultParameterValue("")] ref string ErrInfo) {
            string result;
            StreamReader sr = null;
            try {
                sr = new StreamReader(FullPath);
                // On failure the caller gets an empty string and the exception message in ErrInfo.
                // An empty result therefore cannot by itself tell an empty file from a failed
                // read.
                result = sr.ReadToEnd();
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                var exception = ex;
                ErrInfo = exception.Message;
                result = "";
                ProjectData.ClearProjectError();
            } finally {
                if (sr != null) {
                    sr.Close();
                    sr.Dispose();
                    sr = null;
                }
            }

            return result;
        }

        public static bool SaveTextToFile(string strData, string FullPath, string ErrInfo = "", bool bAppend = false) {
            var b_Result = false;
            StreamWriter sw = null;
            try {
                // The two-argument StreamWriter writes UTF-8 without a byte-order mark; bAppend
                // true adds to an existing file instead of replacing it.
                sw = new StreamWriter(FullPath, bAppend);
                sw.Write(strData);
                sw.Close();
                b_Result = true;
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                var exception = ex;
                ErrInfo = exception.Message;
                ProjectData.ClearProjectError();
            } finally {
                if (sw != null) sw.Close();
                if (sw != null) sw.Dispose();
            }

            return b_Result;
        }

        public static bool ExportTableToCSV(string sFile, DataTable dt) {
            // The writer is opened outside the try, so a file that cannot be created throws to the
            // caller instead of showing the message box below. An empty table still creates or
            // truncates the file but writes no header.
            var sw = new StreamWriter(sFile);
            try {
                if (dt.Rows.Count > 0) {
                    // The header is written first. The last column ends the line, and every other
                    // column is followed by a comma.
                    foreach (DataColumn col in dt.Columns)
                        if (col.Ordinal == checked(dt.Columns.Count - 1))
                            sw.WriteLine(CsvField(col.ColumnName));
                        else
                            sw.Write(CsvField(col.ColumnName) + ",");

                    // Each row is written in the same column order as the header. The cell in the
                    // last column closes the line.
                    foreach (DataRow row in dt.Rows)
                        foreach (DataColumn col in dt.Columns)
                            if (col.Ordinal == checked(dt.Columns.Count - 1)) {
                                if (row[col] != null)
                                    sw.WriteLine(CsvField(row[col]));
                                else
                                    sw.WriteLine("");
                            } else if (row[col] != null) {
                                sw.Write(CsvField(row[col]) + ",");
                            } else {
                                sw.Write("" + ",");
                            }
                }

                return true;
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                var exception = ex;
                Interaction.MsgBox("Error Creating .csv File: " + modGeneral.GetExceptionText(exception));
                ProjectData.ClearProjectError();
                return false;
            } finally {
                sw.Close();
                sw.Dispose();
            }
        }

        private static string CsvField(object value) {
            // Every field is quoted and inner quotes are doubled, so He said "hi" becomes "He said
            // ""hi""". Convert.ToString turns DBNull into an empty string, so empty cells come out
            // as "".
            return "\"" + Convert.ToString(value).Replace("\"", "\"\"") + "\"";
        }

        public static bool SaveFileUTF8(string strData, string FullPath, string ErrInfo = "", bool bAppend = false) {
            var b_Result = false;
            StreamWriter sw = null;
            try {
                // Encoding.UTF8 writes a byte-order mark when it starts a new file, which is the
                // difference from SaveTextToFile.
                sw = new StreamWriter(FullPath, bAppend, Encoding.UTF8);
                sw.Write(strData);
                sw.Close();
                b_Result = true;
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                var exception = ex;
                ErrInfo = exception.Message;
                ProjectData.ClearProjectError();
            } finally {
                if (sw != null) sw.Close();
                if (sw != null) sw.Dispose();
            }

            return b_Result;
        }
    }
}
