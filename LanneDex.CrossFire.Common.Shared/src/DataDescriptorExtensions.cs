/*
 * Builds sample data from a DataDescriptor's selected tables and columns, and flattens bridge
 * tables by copying columns and values from their single child table into them. FetchSampleData
 * drives the process in order. First PopulateSampleData creates each selected table with generated
 * rows and rebuilds the schema's relations between them. Then CopyExtendedProperties copies table
 * and column metadata from the schema onto the new tables. Last, MergeBridgeTables walks down the
 * child relations from the main table. ApplySelection maps the selection made on a merged
 * descriptor back onto the original descriptor, sending each merged column to the table it came
 * from.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Shared
{
    public static class DataDescriptorExtensions
    {
        #region Public Methods
        /// <summary>
        /// Copies the extended properties from one data set to another.
        /// </summary>
        /// <param name="descriptor">The descriptor.</param>
        /// <param name="dataSet">The data set.</param>
        /// <returns></returns>
        public static DataDescriptor CopyExtendedProperties(this DataDescriptor descriptor, DataSet dataSet)
        {
            //must copy extended properties accross to the new data result.
            foreach (DataTable sourceTable in descriptor.DataSchema.Tables)
            {
                // Schema tables missing from the data set are skipped, and so are missing columns
                // below. Only names present on both sides are updated.
                if (dataSet.Tables.Contains(sourceTable.TableName))
                {
                    DataTable targetTable = dataSet.Tables[sourceTable.TableName];
                    foreach (object key in sourceTable.ExtendedProperties.Keys)
                    {
                        // The indexer overwrites any key the target already has and adds the ones
                        // it lacks, but it removes none.
                        targetTable.ExtendedProperties[key] = sourceTable.ExtendedProperties[key];
                    }
                    //column properties.
                    foreach (DataColumn column in sourceTable.Columns.OfType<DataColumn>())
                    {
                        if (targetTable.Columns.Contains(column.ColumnName))
                        {
                            targetTable.Columns[column.ColumnName].CopyExtendedProperties(column);
                        }
                    }
                }
            }
            return descriptor;
        }

        public static DataColumn CopyExtendedProperties(this DataColumn target, DataColumn source)
        {
            foreach (object key in source.ExtendedProperties.Keys)
            {
                target.ExtendedProperties[key] = source.ExtendedProperties[key];
            }
            return target;
        }

        public static bool IsMerged(this DataDescriptor descriptor)
        {
            // Returns true as soon as any schema table is flagged IsMerge in the descriptor, and
            // false for a schema with no tables.
            return descriptor.DataSchema.Tables.OfType<DataTable>().FirstOrDefault(table => descriptor.GetTable(table.TableName).IsMerge) != null;
        }

        public static bool IsBridged(this DataDescriptor descriptor)
        {
            // Works the same way as IsMerged, but tests the IsBridge flag.
            return descriptor.DataSchema.Tables.OfType<DataTable>().FirstOrDefault(table => descriptor.GetTable(table.TableName).IsBridge) != null;
        }

        public static DataDescriptor MergeBridgeTables(this DataDescriptor descriptor)
        {
            DataDescriptor resultDescriptor = descriptor;
            if (descriptor.IsBridged())
            {
                // Merging runs on a new DataDescriptor built from the given one. When no table is
                // bridged, the given descriptor is returned as it is.
                resultDescriptor = new DataDescriptor(descriptor);
                resultDescriptor.DataSchema.MergeBridgeTables(resultDescriptor.MainTable);
            }
            return resultDescriptor;
        }

        /// <summary>
        /// Merges the N:N bridge tables.
        /// </summary>
        /// <param name="dataSet">The data set.</param>
        /// <param name="tableName">Name of the table.</param>
        /// <returns></returns>
        public static DataSet MergeBridgeTables(this DataSet dataSet, string tableName)
        {
            // An unknown table name leaves the data set unchanged, which also ends the recursion
            // for that branch.
            if (dataSet.Tables[tableName] != null)
            {
                ExtendedDataTable table = new ExtendedDataTable(dataSet.Tables[tableName]);
                if (table.IsBridge)
                {
                    // Only a bridge with exactly one child relation has its child's columns
                    // merged. In every other case the bridge just has its flag cleared, and the
                    // recursion continues.
                    if (table.Table.ChildRelations.Count == 1)
                    {
                        DataRelation parentRelation = table.Table.ChildRelations[0];
                        // This wrapper is reused for every column by swapping its Column, so one
                        // object reads and writes the extended flags.
                        ExtendedDataColumn editedColumn = new ExtendedDataColumn(null);
                        if (parentRelation != null)
                        {
                            table.MergedTableName = parentRelation.ChildTable.TableName;
                            foreach (DataColumn column in parentRelation.ChildTable.Columns.OfType<DataColumn>())
                            {
                                editedColumn.Column = column;
                                // A child column is added only if it is both selected and sortable
                                // and the bridge has no column of that name yet.
                                if (editedColumn.IsSelected && editedColumn.IsSortable && !table.Table.Columns.Contains(column.ColumnName))
                                {
                                    //add the column to the current table with screen properties.
                                    editedColumn.Column = new DataColumn(column.ColumnName, column.DataType).CopyExtendedProperties(column);
                                    // IsMerge marks the columns added here. The row copy below
                                    // fills only these columns and never the bridge's own columns
                                    // that share a name.
                                    editedColumn.IsMerge = true;
                                    table.Table.Columns.Add(editedColumn);
                                }
                            }
                            //merge rows
                            foreach (DataRow rowToUpdate in table.Table.Rows.OfType<DataRow>().ToArray())
                            {
                                //copy the column values for rows if the column is on the grid.
                                foreach (DataRow mergeRow in rowToUpdate.GetChildRows(parentRelation))
                                {
                                    // When a bridge row has several child rows, each one
                                    // overwrites the merged columns in turn, so the last child
                                    // row's values remain.
                                    foreach (DataColumn col in parentRelation.ChildTable.Columns)
                                    {
                                        if (rowToUpdate.Table.Columns.Contains(col.ColumnName))
                                        {
                                            editedColumn.Column = rowToUpdate.Table.Columns[col.ColumnName];
                                            if (editedColumn.IsMerge)
                                            {
                                                rowToUpdate[col.ColumnName] = mergeRow[col.ColumnName];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //reset the 'IsBridge' state to allow children tables to be merged.
                    table.IsBridge = false;
                    // The table name is processed again, and with IsBridge now cleared, that pass
                    // follows the else branch into the table's child relations.
                    dataSet.MergeBridgeTables(table.Table.TableName);
                }
                else
                {
                    //process all child tables.
                    foreach (DataTable childTable in table.Table.ChildRelations.OfType<DataRelation>().Select(rel => rel.ChildTable))
                    {
                        // Each child table is visited recursively, so the schema's relations must
                        // not form a cycle or this never terminates.
                        dataSet.MergeBridgeTables(childTable.TableName);
                    }
                }
            }
            return dataSet;
        }

        public static DataDescriptor ApplySelection(this DataDescriptor mergedDescriptor, DataDescriptor originalDescriptor)
        {
            foreach (ExtendedDataTable sourceTable in mergedDescriptor.DataSchema.Tables.OfType<DataTable>().Select(tbl => new ExtendedDataTable(tbl)))
            {
                // Tables that are not selected on the merged descriptor leave the original
                // descriptor untouched.
                if (sourceTable.IsSelected)
                {
                    List<string> columns = mergedDescriptor.GetColumns(sourceTable.Table.TableName,
                        DataDescriptor.ExtendedColumnFlags.IsSelected,
                        DataDescriptor.FlagConcatination.FlagsAnd);
                    originalDescriptor.CheckForColumns = false;
                    originalDescriptor.SelectTable(sourceTable.Table.TableName);
                    foreach (string columnName in columns)
                    {
                        ExtendedDataColumn column = mergedDescriptor.GetColumn(sourceTable.Table.TableName, columnName);
                        // A merged column is selected on the child table it was copied from. For
                        // example, a column "Name" merged into a bridge from child "Person" is
                        // selected on "Person", not on the bridge.
                        if (column.IsMerge)
                        {
                            originalDescriptor.SelectTable(sourceTable.MergedTableName);
                            originalDescriptor.SelectColumn(sourceTable.MergedTableName, columnName);
                        }
                        else
                        {
                            originalDescriptor.SelectTable(sourceTable.Table.TableName);
                            originalDescriptor.SelectColumn(sourceTable.Table.TableName, columnName);
                        }
                    }
                }
            }
            // The original descriptor is changed in place and also returned for chaining.
            return originalDescriptor;
        }

        public static DataSource FetchSampleData(this DataDescriptor descriptor, CultureInfo culture, int fetchingLimit)
        {
            DataSet resultData = new DataSet();
            // Properties are copied after population because the generated columns start without
            // extended properties. The bridge merge, which runs last, reads the column flags these
            // properties carry.
            PopulateSampleData(resultData, descriptor, fetchingLimit);
            descriptor.CopyExtendedProperties(resultData);
            return new DataSource(descriptor, resultData.MergeBridgeTables(descriptor.MainTable));
        }

        /// <summary>
        /// Popilates the data using the data descriptor.
        /// </summary>
        /// <param name="dataResult">The data result.</param>
        /// <param name="descriptor">The descriptor.</param>
        /// <param name="fetchingLimit">The number of sample rows per table.</param>
        private static void PopulateSampleData(DataSet dataResult, DataDescriptor descriptor, int fetchingLimit)
        {
            //create the main parent table.
            DataTable table = new DataTable(descriptor.MainTable);
            // Without relations, only the main table is generated.
            if (descriptor.DataSchema.Relations.Count == 0)
            {
                PopulateSampleData(table, descriptor, fetchingLimit);
                dataResult.Tables.Add(table);
            }
            else
            {
                //validate that the selected columns match relations.
                foreach (DataRelation relation in descriptor.DataSchema.Relations)
                {
                    foreach (DataColumn col in relation.ParentColumns)
                    {
                        // Key columns of every relation are forced into the selection on selected
                        // tables, so that the new tables contain the columns needed to rebuild the
                        // relation below.
                        if (descriptor.IsTableSelected(relation.ParentTable.TableName) && !descriptor.IsColumnSelected(relation.ParentTable.TableName, col.ColumnName))
                        {
                            descriptor.SelectColumn(relation.ParentTable.TableName, col.ColumnName);
                        }
                    }
                    foreach (DataColumn col in relation.ChildColumns)
                    {
                        if (descriptor.IsTableSelected(relation.ChildTable.TableName) && !descriptor.IsColumnSelected(relation.ChildTable.TableName, col.ColumnName))
                        {
                            descriptor.SelectColumn(relation.ChildTable.TableName, col.ColumnName);
                        }
                    }
                }
                // The main table is generated only after the selection changes, so its key columns
                // are present.
                PopulateSampleData(table, descriptor, fetchingLimit);
                dataResult.Tables.Add(table);

                //create child tables and relations.
                foreach (DataRelation relation in descriptor.DataSchema.Relations)
                {
                    DataTable parent = dataResult.Tables[relation.ParentTable.TableName];
                    // A table is generated only once and only if it is selected. A relation whose
                    // parent or child is not selected stays null on that side and is skipped.
                    if (parent == null && descriptor.IsTableSelected(relation.ParentTable.TableName))
                    {
                        parent = new DataTable(relation.ParentTable.TableName);
                        PopulateSampleData(parent, descriptor, fetchingLimit);
                        dataResult.Tables.Add(parent);
                    }
                    DataTable child = dataResult.Tables[relation.ChildTable.TableName];
                    if (child == null && descriptor.IsTableSelected(relation.ChildTable.TableName))
                    {
                        child = new DataTable(relation.ChildTable.TableName);
                        PopulateSampleData(child, descriptor, fetchingLimit);
                        dataResult.Tables.Add(child);
                    }
                    if (child != null && parent != null)
                    {
                        DataColumn[] parentColumns = relation.ParentColumns;
                        DataColumn[] childColumns = relation.ChildColumns;
                        for (int index = 0; index < parentColumns.Length; index++)
                        {
                            // Each key column is swapped for the same-named column of the
                            // generated table, so the new relation binds to the sample tables and
                            // not to the schema.
                            parentColumns[index] = parent.Columns[parentColumns[index].ColumnName];
                        }
                        for (int index = 0; index < childColumns.Length; index++)
                        {
                            childColumns[index] = child.Columns[childColumns[index].ColumnName];
                            // String sample values carry the column name, so a differently named
                            // child key takes the parent key's values to keep the rows related.
                            if (childColumns[index].DataType == typeof(string) && parentColumns[index].DataType == typeof(string)
                                && childColumns[index].ColumnName != parentColumns[index].ColumnName)
                            {
                                // Rows are paired by index up to the shorter table. For example,
                                // parent key "PersonID" with value "PersonID 2" gives the child
                                // key "OwnerID" in row 2 the value "PersonID 2". Numeric keys
                                // already match, because every row stores its index.
                                for (int rowIndex = 0; rowIndex < child.Rows.Count && rowIndex < parent.Rows.Count; rowIndex++)
                                {
                                    child.Rows[rowIndex][childColumns[index]] = parent.Rows[rowIndex][parentColumns[index]];
                                }
                            }
                        }
                        DataRelation resultRelation = new DataRelation(relation.RelationName, parentColumns, childColumns);
                        // DataRelation creates constraints by default, so every child key value
                        // must exist in the parent, which the key copying above provides for
                        // string keys.
                        dataResult.Relations.Add(resultRelation);
                    }
                }
            }
        }

        /// <summary>
        /// Populates a data table corresponding to the data descriptor.
        /// </summary>
        /// <param name="tableResult">The table result.</param>
        /// <param name="descriptor">The descriptor.</param>
        private static void PopulateSampleData(DataTable tableResult, DataDescriptor descriptor, int fetchingLimit)
        {
            //create the schema.
            ICollection<DataColumn> selectedColumns = descriptor.GetSelectedColumns(tableResult.TableName);
            // Only the selected columns are created. ObjectKey and enum types become string
            // columns, so they receive the "name index" text values below.
            foreach (DataColumn column in selectedColumns)
            {
                //emulate an enum column type is a string.
                System.Type columnType = column.DataType;
                //object key is a 'SampleExtended' workaround. 
                if (columnType == typeof(ObjectKey) || columnType.IsEnum)
                {
                    columnType = typeof(string);
                }
                DataColumn resultColumn = new DataColumn(column.ColumnName, columnType);
                tableResult.Columns.Add(resultColumn);
            }
            // Exactly fetchingLimit rows are generated per table, and none when the limit is zero
            // or negative.
            for (int index = 0; index < fetchingLimit; index++)
            {
                DataRow row = tableResult.NewRow();
                foreach (DataColumn column in tableResult.Columns)
                {
                    if (column.DataType.IsEnum) //for some reason is 'Investigation' CHUI-17714 opens enums as strings and cannot populate them as numbers.
                    {
                        row[column] = 0;
                    }
                    else if (column.DataType == typeof(string))
                    {
                        // Row 3 of a column "Name" gets "Name 3".
                        row[column] = column.ColumnName + " " + index;
                    }
                    else if (column.DataType == typeof(System.Type))
                    {
                        row[column] = typeof(System.Type);
                    }
                    else if (column.DataType == typeof(System.Guid))
                    {
                        // Builds a GUID whose first field is the row index in hex, with every
                        // other field zero. For example, row 10 gives
                        // 0000000a-0000-0000-0000-000000000000.
                        row[column] = new System.Guid("{0x" + index.ToString("x") + ",0x0,0x0,{0x0,0x0,0x0,0x0,0x0,0x0,0x0,0x0}}");
                    }
                    else if (column.DataType == typeof(short) || column.DataType == typeof(int) || column.DataType == typeof(long) || column.DataType == typeof(decimal))
                    {
                        row[column] = index;
                    }
                    else if (column.DataType == typeof(decimal))
                    {
                        row[column] = new System.Decimal(index);
                    }
                    else if (column.DataType == typeof(bool))
                    {
                        // Even rows get true and odd rows get false.
                        row[column] = index % 2 != 0 ? false : true;
                    }
                    else if (column.DataType == typeof(System.DateTime))
                    {
                        // Uses UTC time only for columns whose DateTimeMode is Utc, and local time
                        // for the rest.
                        System.DateTime date = column.DateTimeMode == DataSetDateTime.Utc ? System.DateTime.UtcNow : System.DateTime.Now;
                        row[column] = date; //governed to DataSetDateTime mode.
                    }
                }
                // Columns whose type matches none of the branches above stay DBNull in every row.
                tableResult.Rows.Add(row);
            }
        }
        #endregion
    }
}
