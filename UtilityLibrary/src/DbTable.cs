/*
 * Holds a database table's schema: its name, column records, index names, and status flags.
 * ComparisonMismatch carries three strings: a property name, a property-side value and a
 * column-side value. Columns are made through CreateColumn so each one knows its table, and index
 * names are added one at a time with AddIndex. ResolveIndexes matches the index names against
 * column names using the IX_ naming pattern and marks each column. Columns call it lazily the
 * first time their indexed flag is read.
 */
using System;
using System.Collections.Generic;

namespace UtilityLibrary
{ 
    public class ComparisonMismatch
    {
        public string MismatchPropertyName { get; set; }
        public string PropertyAttribute { get; set; }
        public string DatabaseTableColumnAttribute { get; set; }

        public ComparisonMismatch(string propertyName, string propertyAttribute, string databaseTableColumnAttribute)
        {
            MismatchPropertyName = propertyName;
            PropertyAttribute = propertyAttribute;
            DatabaseTableColumnAttribute = databaseTableColumnAttribute;
        }

        public override string ToString()
        {
            // Joins the three values with commas and no spaces; a null part adds nothing, so
            // ("Id", null, "int") gives "Id,,int".
            return MismatchPropertyName + "," + PropertyAttribute + "," + DatabaseTableColumnAttribute;
        }
    }

    public class DbTable
    {        
        public IList<string> ErrorMessages { get; set; }
        public bool ResolvedIndexes { get; set; }
        public bool ResolvedDefaultValues { get; set; }
        public string TableName { get; set; }
        public IList<string> Indexes { get; set; }
        /// <summary>
        /// CreateColumn adds to this list and ResolveIndexes walks it.
        /// </summary>
        public IList<DbTableColumnInfo> Columns = new List<DbTableColumnInfo>();

        public DbTable(string tableName)
        {
            TableName = tableName;
            Indexes = new List<string>();
            ErrorMessages = new List<string>();
        }

        public DbTableColumnInfo CreateColumn()
        {
            // Passing this table as parent lets the column trigger ResolveIndexes on demand;
            // columns are kept in creation order.
            DbTableColumnInfo col = new DbTableColumnInfo(this);

            Columns.Add(col);

            return col;
        }

        /// <summary>
        /// sp_Helpindex outputs three fields
        /// index_name, index_description, index_keys
        /// we only need the index_name
        /// </summary>
        public void AddIndex(string indexName)
        {
            Indexes.Add(indexName);
        }

        public void ResolveIndexes()
        {           
            // May lose one trailing underscore below; it is declared outside both loops, so once
            // trimmed it stays trimmed for every later index and column.
            string permissiveTableName = TableName;

            foreach (DbTableColumnInfo col in this.Columns)
            {
                // Reset first so the flag reflects only the current Indexes list, even when
                // ResolveIndexes runs again.
                col.IsColumnIndexed = false;

                foreach (var indexName in Indexes)
                {
                    string[] tokens = indexName.Split(new char[] { '_' });

                    // Three parts means IX_Column_Table: for "IX_Name_Customer" and TableName
                    // "Customer", only the Name column is marked.
                    if (tokens.Length == 3)
                    {
                        // Lets table "Order_" match index "IX_Id_Order": the name ends with an
                        // underscore and contains "Order", and the token does not end with one, so
                        // the trailing underscore is dropped.
                        if (permissiveTableName.EndsWith("_") && permissiveTableName.IndexOf(tokens[2]) != -1 && !tokens[2].EndsWith("_"))
                        {
                            permissiveTableName = permissiveTableName.Substring(0, permissiveTableName.Length - 1);
                        }

                        if (tokens[0] == "IX" && tokens[2] == permissiveTableName && col.ColumnName == tokens[1])
                        {
                            col.IsColumnIndexed = true;
                            break;
                        }
                    }
                    else if (tokens.Length > 3)
                    {
                        // Four or more parts read as IX_Col1_..._ColN_Table:
                        // "IX_First_Last_Person" on table "Person" marks both First and Last; only
                        // the final token is compared with the table name.
                        if (permissiveTableName.EndsWith("_") && permissiveTableName.IndexOf(tokens[tokens.Length - 1]) != -1 && !tokens[tokens.Length - 1].EndsWith("_"))
                        {
                            permissiveTableName = permissiveTableName.Substring(0, permissiveTableName.Length - 1);
                        }

                        if (tokens[0] == "IX" && tokens[tokens.Length - 1] == permissiveTableName)
                        {
                            // The break below leaves only this token loop; the outer loop still
                            // goes on to later index names.
                            for (int ii = 1; ii < tokens.Length - 1; ii++)
                            {
                                if (col.ColumnName == tokens[ii])
                                {
                                    col.IsColumnIndexed = true;
                                    break;
                                }
                            }
                        }
                    }
                    else if (tokens.Length == 2)
                    {
                        // Two parts (IX_Column) carry no table name, so any column with that name
                        // is marked.
                        if (tokens[0] == "IX" && col.ColumnName == tokens[1])
                        {
                            col.IsColumnIndexed = true;
                            break;
                        }
                    }
                    else
                    {
                        // A name with no underscore at all lands here and does not mark this
                        // column as indexed.
                        continue;
                    }
                }
            }

            // Set only after every column is processed; the IsColumnIndexed getter checks this
            // flag so it resolves only once.
            ResolvedIndexes = true;
        }        
    }       
}
