// An example host of the data-manager plug-ins: it does the part of the outside data-manager service
// (which is not in this repository) that runs one sync, and no more.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using DataManagerBase;
using Ralvaria.Models;
using Ralvaria.Utilities;
using Ralvaria.Utilities.Logging;

namespace DataManagerHost
{
    /// <summary>
    /// DataManagerHost plug-in.dll settings.json local.db [script.sql ...]
    /// Loads the plug-in assembly, creates its cBaseDataManager class, hands it the settings (the data
    /// manager settings file that 048's JsonDataManagerSettingsHelper exports) and the local XPressEntry
    /// database (118's cDb on SQLite), asks for its status, runs one UpdateTables and prints the plug-in's
    /// events and the rows of the tables it wrote. Each script is run on the local database first (the
    /// database file is made when missing), so sample data can be loaded from SQL text.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: DataManagerHost plug-in.dll settings.json local.db [script.sql ...]");
                return 2;
            }

            string sLocalPath = Path.GetFullPath(args[2]);
            foreach (string sScript in args.Skip(3))
            {
                RunScript(sLocalPath, sScript);
                Console.WriteLine("Ran " + sScript + " on " + sLocalPath);
            }

            string sErr = "";
            Hashtable htSettings = JsonDataManagerSettingsHelper.ImportFromJson(args[1], ref sErr);
            if (htSettings == null)
            {
                Console.WriteLine("Settings not read: " + sErr);
                return 2;
            }

            Assembly asmPlugin = Assembly.LoadFrom(Path.GetFullPath(args[0]));
            Type tPlugin = asmPlugin.GetExportedTypes().FirstOrDefault(t => typeof(cBaseDataManager).IsAssignableFrom(t) && !t.IsAbstract && t.Assembly == asmPlugin);
            if (tPlugin == null)
            {
                Console.WriteLine("No data manager class in " + args[0]);
                return 2;
            }

            var dm = (cBaseDataManager)Activator.CreateInstance(tPlugin);
            var lstTables = new List<string>();
            dm.LoggedEvent += (sender, sMsg, iType) => Console.WriteLine("[" + iType + "] " + sMsg);
            dm.RecordsAddedOrUpdated += (sender, sTable, iRecords) =>
            {
                Console.WriteLine("Records added or updated: " + sTable + " " + iRecords);
                if (!lstTables.Contains(sTable))
                    lstTables.Add(sTable);
            };
            dm.TableRecordsChanged += (sender, sTable, lst, bRemoved) => PrintRecords(sTable + (bRemoved ? " removed" : " changed"), lst);
            dm.TableRecordsUpdated += (sender, sTable, lst, bSave) => PrintRecords(sTable + " updated (save " + bSave + ")", lst);
            dm.MessageQueueDataChanged += (sender, lst) => PrintRecords("software events", lst);
            dm.TableStateChanged += (sender, sKey, sValue) => Console.WriteLine("State " + sKey + " = " + sValue);

            var dbLocal = new cDb("Data Source=" + sLocalPath, cDb.dbTypeSQLite);
            Console.WriteLine("Plug-in " + tPlugin.FullName + " (" + dm.GetDataManagerType() + "), settings " + string.Join(", ", htSettings.Keys.Cast<object>().OrderBy(k => k.ToString()).Select(k => k + "=" + htSettings[k])));
            dm.SetSettings(htSettings, dbLocal);

            // the status check the service asks for (a plug-in that overrides only GetStatus(ref string) is
            // reached through cBaseDataManager's GetStatus(sender, ref string) unless a base between overrides it)
            sErr = "";
            bool bStatus = dm.GetStatus(dm, ref sErr);
            Console.WriteLine("GetStatus: " + bStatus + (sErr == "" ? "" : " " + sErr));

            bool bUpdated = dm.UpdateTables(dm);
            Console.WriteLine("UpdateTables: " + bUpdated);

            foreach (string sTable in lstTables)
                PrintTable(dbLocal, sTable);
            return bUpdated ? 0 : 1;
        }

        private static void RunScript(string sDbPath, string sScript)
        {
            using (DbConnection conn = DbProviderFactories.GetFactory(cDb.dbTypeSQLite).CreateConnection())
            {
                conn.ConnectionString = "Data Source=" + sDbPath;
                conn.Open();
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(sScript);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private static void PrintRecords(string sWhat, List<BaseData> lst)
        {
            Console.WriteLine("Records " + sWhat + ": " + lst.Count);
            foreach (BaseData bd in lst)
                Console.WriteLine("  " + bd.GetType().Name + " external_id=" + bd.external_id);
        }

        private static void PrintTable(cDb db, string sTable)
        {
            string sErr = "";
            DataTable dt = db.GetDataTableBySQL("SELECT * FROM " + sTable + " ORDER BY id", null, null, ref sErr);
            if (dt == null)
            {
                Console.WriteLine(sTable + ": " + sErr);
                return;
            }
            Console.WriteLine(sTable + " (" + dt.Rows.Count + " rows):");
            foreach (DataRow dr in dt.Rows)
                Console.WriteLine("  " + string.Join(", ", dt.Columns.Cast<DataColumn>().Where(c => dr[c] != DBNull.Value).Select(c => c.ColumnName + "=" + dr[c])));
        }
    }
}
