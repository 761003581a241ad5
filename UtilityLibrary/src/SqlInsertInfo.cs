/*
 * Holds the parts of one parameterized INSERT: the comma-joined column names, the matching
 * comma-joined parameter names and the SqlParameter objects, all filled by SetupInsert.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace UtilityLibrary
{
    public class SqlInsertInfo
    {
        public IList<SqlParameter> Parameters { get; set; }
        public string FieldNames { get; set; }
        public string ValueNames { get; set; }

        public SqlInsertInfo()
        {
            Parameters = new List<SqlParameter>();
        }
    }
}
