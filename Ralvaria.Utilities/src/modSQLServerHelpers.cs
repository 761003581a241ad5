using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Text.RegularExpressions;

namespace Ralvaria.Utilities
{
    /// <summary>
    /// Rewrites the portable SQL that the callers write (NOW(), a trailing LIMIT n) into the form
    /// that the connection's database understands.
    /// </summary>
    public static class modSQLServerHelpers
    {
        private static readonly Regex rxNow = new Regex(@"\bNOW\(\)", RegexOptions.IgnoreCase);
        private static readonly Regex rxSelectLimit = new Regex(@"^\s*SELECT\s+(?<body>.*?)\s+LIMIT\s+(?<n>\d+)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>NOW() becomes the database's current UTC time; other databases keep NOW().</summary>
        public static string SQL_NOW_HELPER(string sSQL, DbConnection conn)
        {
            if (sSQL == null)
                return null;
            if (conn is SqlConnection)
                return rxNow.Replace(sSQL, "GETUTCDATE()");
            if (conn is SQLiteConnection)
                return rxNow.Replace(sSQL, "strftime('%Y-%m-%d %H:%M:%f','now')");
            return sSQL;
        }

        /// <summary>For SQL Server: NOW() as in SQL_NOW_HELPER, and "SELECT ... LIMIT n" as "SELECT TOP n ...".</summary>
        public static string ReplaceSQLServerSpecificConstructs(string sSQL, DbConnection conn)
        {
            sSQL = SQL_NOW_HELPER(sSQL, conn);
            if (sSQL == null)
                return null;
            Match m = rxSelectLimit.Match(sSQL);
            if (m.Success)
                sSQL = "SELECT TOP " + m.Groups["n"].Value + " " + m.Groups["body"].Value;
            return sSQL;
        }
    }
}
