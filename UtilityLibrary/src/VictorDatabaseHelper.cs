/*
 * Inserts map, map layer and map icon records into a local SQL Server database, one row per call.
 * Each Add method first gives the object a new ObjectID from GetNextAvailableObjectID. SetupInsert
 * then reflects over the object's public properties to build the column list, the parameter names
 * and typed SqlParameters, and the INSERT runs on a fresh connection. The ID is the table's
 * current MAX plus one, read in separate queries before the insert, and the ClassType string picks
 * the table, so property names must match the table's column names.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace UtilityLibrary
{
    public class VictorDatabaseHelper
    {
        /// <summary>
        /// Maps the three known ClassType strings to table names; any other string returns -1
        /// without a query, and the object is then inserted with ObjectID -1.
        /// </summary>
        public static int GetNextAvailableObjectID(string objectType)
        {
            var value = -1;
            if (objectType == "LanneDex.CrossFire.Common.DataServiceLayer.Map")
            {
                value = GetNextAvailableObjectIDImpl("Map");
            }
            else if(objectType == "LanneDex.CrossFire.Common.DataServiceLayer.MapObject")
            {
                value = GetNextAvailableObjectIDImpl("MapObject");
            }
            else if(objectType == "LanneDex.CrossFire.Common.DataServiceLayer.MapLayer")
            {
                value = GetNextAvailableObjectIDImpl("MapLayer");
            }

            return value;
        }

        public static void AddMap(VictorMap map)
        {
            // ObjectID is written to the caller's object before the insert, so it stays set even
            // if the insert then fails.
            map.ObjectID = GetNextAvailableObjectID(map.ClassType);
            // Built after ObjectID is assigned, so the new ID is among the parameters.
            var insertInfo = SetupInsert(map);
            // Each insert opens its own connection to the local TORLEVOCore database using Windows
            // authentication.
            using (
                SqlConnection conn =
                    new SqlConnection(@"Data Source=.;Initial Catalog=TORLEVOCore;Integrated Security=True"))
            {
                // Only column and parameter names go into the SQL text; the values travel as
                // parameters.
                using (var cmd =
                    new SqlCommand(
                        $"INSERT INTO Map ( {insertInfo.FieldNames} ) VALUES ( {insertInfo.ValueNames} );",
                        conn))
                {
                    // A SqlParameter can belong to only one command; SetupInsert builds a fresh
                    // list on each call, so each parameter is added to exactly one command.
                    foreach (var parameter in insertInfo.Parameters)
                    {
                        cmd.Parameters.Add(parameter);
                    }

                    // Opened just before execution; the using blocks dispose the command and close
                    // the connection even when the insert throws.
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public static void AddMapLayer(VictorMapLayer mapLayer)
        {
            // Same flow as AddMap, writing to the MapLayer table.
            mapLayer.ObjectID = GetNextAvailableObjectID(mapLayer.ClassType);
            var insertInfo = SetupInsert(mapLayer);
            using (SqlConnection conn = new SqlConnection(@"Data Source=.;Initial Catalog=TORLEVOCore;Integrated Security=True"))
            {
                using (
                    SqlCommand cmd =
                        new SqlCommand(
                            $"INSERT INTO MapLayer ( {insertInfo.FieldNames} ) VALUES ( {insertInfo.ValueNames} );", conn))
                {
                    foreach (var parameter in insertInfo.Parameters)
                    {
                        cmd.Parameters.Add(parameter);
                    }

                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public static void AddMapIcon(VictorMapIcon mapIcon)
        {
            // Icons go to the MapObject table, the table that their ClassType maps to in
            // GetNextAvailableObjectID.
            mapIcon.ObjectID = GetNextAvailableObjectID(mapIcon.ClassType);
            var insertInfo = SetupInsert(mapIcon);
            using (
                SqlConnection conn =
                    new SqlConnection(@"Data Source=.;Initial Catalog=TORLEVOCore;Integrated Security=True"))
            {
                using (
                    SqlCommand cmd =
                        new SqlCommand(
                            $"INSERT INTO MapObject ( {insertInfo.FieldNames} ) VALUES ( {insertInfo.ValueNames} );", conn))
                {
                    foreach (var parameter in insertInfo.Parameters)
                    {
                        cmd.Parameters.Add(parameter);
                    }

                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns MAX(objectid)+1 for the table, or 5000 when the table is empty, a query gives
        /// nothing or any error occurs. Example: with rows holding IDs 5000 and 5007, the count is
        /// 2, MAX is 5007, and 5008 is returned.
        /// </summary>
        private static int GetNextAvailableObjectIDImpl(string tableName)
        {
            var value = 5000;
            try
            {
                var dbi = new SqlDatabaseInterogator(@"Data Source=.;Initial Catalog=TORLEVOCore;Integrated Security=True");
                // tableName is placed directly in the SQL text; it only ever gets one of the three
                // fixed names from GetNextAvailableObjectID.
                var count = dbi.ExecuteSQL($"Select Count(objectid) as ObjectIDCount FROM [TORLEVOCore].[dbo].[{tableName}]");
                if (count != null)
                {
                    var countTable = count.Tables[0];
                    if (countTable != null)
                    {
                        // The count is checked first so MAX is read only when rows exist; on an
                        // empty table MAX comes back as DBNull, and the int cast below would
                        // throw.
                        if (countTable.Rows.Count > 0 && (int) countTable.Rows[0]["ObjectIDCount"] > 0)
                        {
                            var idResult =
                                dbi.ExecuteSQL($"Select MAX(objectid) as ObjectID FROM [TORLEVOCore].[dbo].[{tableName}]");
                            if (idResult != null)
                            {
                                var idTable = idResult.Tables[0];
                                if (idTable != null)
                                {
                                    if (idTable.Rows.Count > 0)
                                    {
                                        // The cast requires objectid to come back as a SQL int;
                                        // any other numeric type throws and falls to the catch.
                                        value = (int) idTable.Rows[0]["ObjectID"];
                                        value++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are shown in a message box, not rethrown, so the caller still gets the
                // default and goes on to insert with it.
                MessageBox.Show(
                    $"VictorDatabaseHelper: GetNextAvailableObjectIDImpl: An error occurred: {e.Message}");
            }
            return value;
        }

        private static SqlInsertInfo SetupInsert(object o)
        {
            IList<string> parameterNames = new List<string>();
            IList<string> parameterValueNames = new List<string>();
            var insertInfo = new SqlInsertInfo();
            // loop through the properties and push them out to the sql insert statement.
            foreach (var propertyInfo in o.GetType().GetProperties())
            {
                // Get the value of the property.
                var value = propertyInfo.GetValue(o, null);
                // No null values are allowed.
                if (value != null)
                {
                    // Value-type properties are boxed and never null, so only string and byte[]
                    // properties can be skipped; ints, doubles, bools and bytes are always
                    // written, even at 0 or false.
                    var parameterValueName = "@" + propertyInfo.Name;
                    parameterNames.Add(propertyInfo.Name);
                    parameterValueNames.Add(parameterValueName);

                    // first do var types
                    var p = propertyInfo.PropertyType;
                    // DateTime shares the VarChar mapping with string.
                    if (p == typeof(string) || p == typeof(DateTime))
                    {
                        var param = new SqlParameter(parameterValueName, System.Data.SqlDbType.VarChar);
                        insertInfo.Parameters.Add(param);

                        param.Value = value;
                    }
                    else if (p == typeof(byte))
                    {
                        // byte properties map to SQL Bit, so flags declared as byte, such as a
                        // layer's Displayed = 1, go out as bit values.
                        var param = new SqlParameter(parameterValueName, System.Data.SqlDbType.Bit);
                        insertInfo.Parameters.Add(param);

                        param.Value = propertyInfo.GetValue(o, null);
                    }
                    else if (p == typeof(byte[]))
                    {
                        // Size is the array's length; a 1024-byte image gives Binary(1024).
                        var param = new SqlParameter(parameterValueName, System.Data.SqlDbType.Binary,
                            ((byte[]) value)?.Length ?? 0);
                        insertInfo.Parameters.Add(param);

                        param.Value = value;
                    }
                    else if (p == typeof(int))
                    {
                        var param = new SqlParameter(parameterValueName, System.Data.SqlDbType.Int);
                        insertInfo.Parameters.Add(param);

                        param.Value = value;
                    }
                    else if (p == typeof(double))
                    {
                        // double maps to SQL Float, the 8-byte floating type.
                        var param = new SqlParameter(parameterValueName, System.Data.SqlDbType.Float);
                        insertInfo.Parameters.Add(param);

                        param.Value = value;
                    }
                    else if (p == typeof(bool))
                    {
                        var param = new SqlParameter(parameterValueName, System.Data.SqlDbType.Bit);
                        insertInfo.Parameters.Add(param);

                        param.Value = value;
                    }
                    else
                    {
                        // Any other property type, such as long or a nested object, stops the
                        // whole insert with InvalidOperationException before any SQL runs.
                        throw new InvalidOperationException("Unsupported type.");
                    }
                }
            }

            // setup the names
            var fields = new StringBuilder();
            // loop through the property names and push them out to the sql insert statement.
            foreach (var propertyName in parameterNames)
            {
                // Comma-joins the column names; for example, Name and Enabled give "Name,Enabled".
                if (fields.Length == 0)
                {
                    fields.Append(propertyName);
                }
                else
                {
                    fields.Append("," + propertyName);
                }
            }

            insertInfo.FieldNames = fields.ToString();

            // setup the values
            var values = new StringBuilder();
            // loop through the parameter names and push them out to the sql insert statement.
            foreach (var parameterName in parameterValueNames)
            {
                // Same joining for the parameter names; for example, "@Name,@Enabled", in the same
                // order as the columns.
                if (values.Length == 0)
                {
                    values.Append(parameterName);
                }
                else
                {
                    values.Append("," + parameterName);
                }
            }

            insertInfo.ValueNames = values.ToString();

            return insertInfo;
        }
    }
}
