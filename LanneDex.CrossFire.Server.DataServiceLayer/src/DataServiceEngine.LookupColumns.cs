/*
 * Adds display columns to a DataTable of persisted objects and fills them by resolving the ID and
 * type-name columns that the collection type declares through LookUpIDAttribute. FillLookupColumns
 * works in two passes. The first pass adds the columns and builds or reuses cached lookup tables,
 * keyed by target type and target property. The second pass walks every row, finding each key in a
 * cached view or fetching the missing row through one shared data adapter. Fetched tables and rows
 * go through FilterTableForLookup or FilterRowForLookup, which blank denied rows via FilterRow and
 * append a partition name via UpdateLookupRow. Before that, adjustcolumnforPartitionName widens
 * string columns so the suffix fits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Reflection.Emit;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading;
using System.Transactions;

using System.Xml.Serialization;

using TORLEVO.Enterprise.Common.Audit;
using TORLEVO.Enterprise.Common.Services;

using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;

using CommonResources = LanneDex.CrossFire.Common.DataServiceLayer.Properties.Resources;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// The data service engine
    /// </summary>
    public sealed partial class DataServiceEngine : IDataServiceEngine, IPlatformComponent, IAuditServiceProvider, IRelationalProvider
    {
        /// <summary>
        /// The table and the lookup-table cache both come in by ref, and the cache can outlive the
        /// call so later calls reuse its tables, unless clearLookups asks for disposal at the end.
        /// Only names in propertyNames that match a LookUpIDAttribute's PropertyName get a column;
        /// other names are ignored. The adapter da is shared by all single-row fetches of the
        /// population pass and is disposed whenever the target class changes and again in the final
        /// block.
        /// </summary>
        private void FillLookupColumns ( Type collectionType, ref DataTable dataTable, ref Dictionary<string, DataTable> lookupTables, string[] propertyNames, LocalizationInfo localizationInfo, bool clearLookups, bool invariantFormatting, IDataServiceCollection opPartitions, ComplexCollectionManager ccm )
        {
            // internal use variable:
            DbDataAdapter da = null;
            // check if we need to do any work first
            if ( propertyNames == null || propertyNames.Length == 0 )
                return;
            // find the appropriate lookup attribute for the specified property list
            LookUpIDAttribute[] lookupAttributes = ( LookUpIDAttribute[] ) collectionType.GetCustomAttributes( typeof( LookUpIDAttribute ), true );
            // With inherit set to true, attributes declared on base classes of collectionType
            // count too; with none there is nothing to fill and the table is returned unchanged.
            if ( lookupAttributes == null || lookupAttributes.Length == 0 )
                return;
            // this is how we add a special column for Partition lookup
            DataTable partitionTable = null;
            // With no partitions passed in, the current operator's partitions are read from its
            // public OperatorPartitions property through reflection, since the operator is only
            // known here as IDataServiceObject.
            if ( opPartitions == null )
            {
                IDataServiceObject co = EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator( CurrentPrincipal, null ) as IDataServiceObject;
                opPartitions = co.GetType().InvokeMember( "OperatorPartitions", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, co, null ) as IDataServiceCollection;
            }
            // Partition names are only added when the operator sees more than one partition or
            // invariant formatting is asked for; otherwise partitionTable stays null, addLength
            // stays 0 and no value gets a partition suffix.
            if ( ( opPartitions ).Count > 1 || invariantFormatting )
            {
                partitionTable = opPartitions.DataTable;
                // Sorting by ObjectID is what lets the later DefaultView.Find calls locate a
                // partition row from a PartitionID value.
                partitionTable.DefaultView.Sort = "ObjectID";
            }
            // build a list of ids and property names to create lookup columns for
            Dictionary<string, LookUpIDAttribute> idKeys = new Dictionary<string, LookUpIDAttribute>();
            //dictionary to have the data-views for looking-up Collectionof ID
            Dictionary<string, DataView> lookUpView = new Dictionary<string, DataView>();
            // Each property name maps to the first attribute whose PropertyName matches it; a name
            // repeated in propertyNames that has a matching attribute makes Dictionary.Add throw
            // ArgumentException.
            foreach ( string pn in propertyNames )
            {
                foreach ( LookUpIDAttribute la in lookupAttributes )
                {
                    if ( la.PropertyName == pn )
                    {
                        idKeys.Add( pn, la );
                        break;
                    }
                }
            }
            int addLength = 0;
            if ( partitionTable != null )
            {
                // addLength is the extra width a string needs to carry a partition suffix: the
                // format rendered with empty arguments plus the partition Name column's MaxLength.
                // With the fallback format "{0} [{1}]" the rendering is " []", 3 characters, so a
                // Name column of MaxLength 50 gives 53.
                addLength = string.Format(GetPartitionFormatString(localizationInfo, invariantFormatting), "", "").Length;
                addLength += partitionTable.Columns["Name"].MaxLength;
            }
            // build the lookup columns
            foreach ( KeyValuePair<string, LookUpIDAttribute> kvp in idKeys )
            {
                // First pass: one display column per attribute and, for fixed external targets, a
                // cached lookup table; no row values are written here.
                DataTable lookupTable = null;
                DataColumn targetColumn = null;

                // handle special cases
                if ( kvp.Value.IsTypeLookup )
                {
                    // get target column from the data table
                    targetColumn = dataTable.Columns[ kvp.Value.PropertyName ];
                    // create new column
                    DataColumn assemblyColumn = new DataColumn( kvp.Value.PropertyName );
                    // A new DataColumn given only a name holds strings, so a type lookup gets a
                    // string column defaulting to empty text, filled with a translated type name
                    // in the second pass. Adding throws DuplicateNameException if dataTable
                    // already has a column of that name.
                    assemblyColumn.DefaultValue = string.Empty;
                    dataTable.Columns.Add( assemblyColumn );
                }
                else if ( kvp.Value.TargetType == collectionType )
                {
                    // when our collection is a lookuptarget for itself get appropriate settings from original
                    targetColumn = dataTable.Columns[ kvp.Value.TargetName ];
                    // Self-lookup: the display column copies the type and default of the target
                    // column and is widened by addLength so a partition suffix fits.
                    DataColumn subColumn = new DataColumn( kvp.Value.PropertyName, targetColumn.DataType );
                    subColumn.DefaultValue = targetColumn.DefaultValue;
                    subColumn.MaxLength = targetColumn.MaxLength + addLength;
                    dataTable.Columns.Add( subColumn );
                    // we will need a DataView on our dataTable to look up rows
                    if ( lookUpView.ContainsKey( kvp.Value.TargetObjectID ) == false )
                    {
                        // One view per TargetObjectID, sorted on it, serves every self-lookup in
                        // the second pass; it covers the rows of dataTable itself, so IDs already
                        // present in the result are resolved without any fetch.
                        DataView tempview = new DataView( dataTable, null, kvp.Value.TargetObjectID, DataViewRowState.CurrentRows );
                        lookUpView.Add( kvp.Value.TargetObjectID, tempview );
                    }
                }
                else if ( kvp.Value.TargetType == null )
                {
                    // A lookup with no fixed target resolves its target type per row from a stored
                    // type name, so here it only gets a string column defaulting to empty text.
                    targetColumn = dataTable.Columns[ kvp.Value.PropertyName ];
                    // create new column
                    DataColumn assemblyColumn = new DataColumn( kvp.Value.PropertyName );
                    assemblyColumn.DefaultValue = string.Empty;
                    dataTable.Columns.Add( assemblyColumn );
                }
                // as a last resort, retrieve one so we can copy its details
                else
                {
                    // if we've already added a column that lookups on a target we've already got its details
                    // so no need to do a query and build another table:
                    string lookupName = kvp.Value.TargetType.FullName + "__" + kvp.Value.TargetName;
                    // The cache key is the target's full type name, two underscores and the target
                    // property, such as "Ns.Customer__Name", so attributes sharing a target and
                    // property share one table.
                    if ( lookupTables.ContainsKey( lookupName ) == true )
                    {
                        lookupTable = lookupTables[ lookupName ];
                        // A cached table that already has a column of this display name needs
                        // nothing more for this attribute.
                        if ( lookupTable.Columns.Contains( kvp.Value.PropertyName ) == true )
                            continue;
                    }
                    else
                    {
                        // first get classinfo for target type
                        ClassInfoHolder classInfo = GetClassInfo( kvp.Value.TargetType );
                        // Without class info the target cannot be queried, so no column is created
                        // and the second pass finds no cache entry for this attribute.
                        if ( classInfo == null )
                            continue;

                        // Get enough rows to cope with a fill, but without downloading a whole table!
                        string criteria = null;
                        object[] criteriaParams = null;
                        // A result under 100 rows asks only for ObjectID -1, or for the empty
                        // GUID, so the table serves mainly as schema and rows are fetched one at a
                        // time when a key misses. From 100 rows up, rows with ObjectID 0 or above
                        // are asked for. Any other case keeps null criteria and parameters.
                        if ( dataTable.Rows.Count < 100 )
                        {
                            if ( classInfo.ProperyMap.ContainsKey( "ObjectID" ) == true )
                            {
                                criteria = kvp.Value.TargetType.Name + ".ObjectID = ?";
                                criteriaParams = new object[] { -1 };
                            }
                            else if ( classInfo.ProperyMap.ContainsKey( "GUID" ) == true )
                            {
                                criteria = kvp.Value.TargetType.Name + ".GUID = ?";
                                criteriaParams = new object[] { Guid.Empty };
                            }
                        }
                        else
                        {
                            if (classInfo.ProperyMap.ContainsKey("ObjectID") == true)
                            {
                                criteria = kvp.Value.TargetType.Name + ".ObjectID >= ?";
                                criteriaParams = new object[] { 0 };
                            }
                        }
                        CollectionCriteria cc = new CollectionCriteria( kvp.Value.TargetType.FullName, criteria, criteriaParams, new string[] { kvp.Value.TargetName } );
                        // Only the first page of 10000 rows is loaded, sorted on the first primary
                        // key when one exists; keys beyond that page are fetched individually in
                        // the second pass.
                        cc.PageSize = 10000;
                        cc.PageNumber = 1;
                        if ( classInfo.PrimaryKeys != null && classInfo.PrimaryKeys.Length > 0 )
                            cc.Sort = classInfo.PrimaryKeys[ 0 ];
                        // The criteria start with TargetName as the only property;
                        // BuildPropertyList gets that list by ref with CollectionOptions.Custom,
                        // and its result is written back into cc.
                        List<string> properties = new List<string>( cc.Properties );
                        CollectionOptions options = CollectionOptions.Custom;
                        // we don't need full extended properties for lookup tables
                        BuildPropertyList( classInfo.ObjectType, ref options, ref properties, true, null );
                        cc.Properties = properties.ToArray();

                        // build table
                        lookupTable = BuildDataTable( ref cc, ccm, null );

                        // bail on invalid tables
                        if ( classInfo.PrimaryKeys == null || classInfo.PrimaryKeys.Length == 0 )
                            continue;
                        // A class without primary keys is dropped above without caching, so this
                        // attribute gets no column. The view is sorted on the first primary key
                        // before widening and filtering because both skip the sort column, which
                        // keeps key values unformatted for later DefaultView.Find calls.
                        lookupTable.DefaultView.Sort = classInfo.PrimaryKeys[ 0 ];
                        // adjust columns to allow for partition name
                        adjustcolumnforPartitionName(lookupTable, addLength);
                        // Filter by ACL permissoins
                        FilterTableForLookup( lookupTable, kvp.Value.TargetType, localizationInfo, invariantFormatting , partitionTable);
                        // save the lookup table for future use
                        lookupTables.Add( lookupName, lookupTable );
                    }

                    try
                    {
                        // targetColumn supplies the type, default and already widened MaxLength
                        // for the display column on dataTable.
                        targetColumn = lookupTable.Columns[ kvp.Value.TargetName ];
                    }
                    catch ( IndexOutOfRangeException )
                    {
                        Trace.WriteLineIf( DataServiceEngineTrace.TraceError, string.Format( "Target object {0} does not contain property {1}", lookupTable.TableName, kvp.Value.TargetName ) );
                        continue;
                    }
                    // create column on base table
                    if ( dataTable.Columns.Contains( kvp.Value.PropertyName ) == false )
                    {
                        // The display column is created only when dataTable lacks it, copying the
                        // lookup column's settings.
                        DataColumn newColumn = new DataColumn( kvp.Value.PropertyName, targetColumn.DataType );
                        newColumn.DefaultValue = targetColumn.DefaultValue;
                        newColumn.MaxLength = targetColumn.MaxLength;
                        dataTable.Columns.Add( newColumn );
                    }
                    // add lookup property to the persisted property
                    string lookupList = ( string ) dataTable.Columns[ kvp.Value.PersistProperty ].ExtendedProperties[ "LookupProperty" ];
                    // The persisted ID column's LookupProperty extended property lists,
                    // comma-separated, the display columns filled from it: with none yet it
                    // becomes "A", and a second attribute makes it "A,B".
                    if ( !String.IsNullOrEmpty( lookupList ) )
                        lookupList = lookupList + "," + kvp.Value.PropertyName;
                    else
                        lookupList = kvp.Value.PropertyName;
                    dataTable.Columns[ kvp.Value.PersistProperty ].ExtendedProperties[ "LookupProperty" ] = lookupList;
                }
            }

            // populate new lookup cells
            try
            {
                // Second pass: every row is visited and every attribute resolved for it, writing
                // the display value into the column added above.
                foreach ( DataRow dr in dataTable.Rows )
                {
                    foreach ( KeyValuePair<string, LookUpIDAttribute> kvp in idKeys )
                    {
                        // These locals start empty for each attribute of each row.
                        ClassInfoHolder classInfo = null;
                        DataTable lookupTable = null;
                        DataColumn targetColumn = null;
                        Type objType = null;
                        // A type lookup reads a type name from PersistentTypeProperty and resolves
                        // it through TypeManager; a DBNull or unresolved name leaves the empty
                        // default.
                        if ( kvp.Value.IsTypeLookup )
                        {
                            targetColumn = dataTable.Columns[ kvp.Value.PersistentTypeProperty ];
                            if ( dr[ kvp.Value.PersistentTypeProperty ] != DBNull.Value )
                            {
                                objType = TypeManager.Instance[ ( string ) dr[ kvp.Value.PersistentTypeProperty ] ];
                                if ( objType != null )
                                {
                                    // The translated name follows the thread's UI culture, so that
                                    // culture is switched to the caller's for the call and
                                    // restored in finally even if translation throws.
                                    CultureInfo oldUICI = System.Threading.Thread.CurrentThread.CurrentUICulture;
                                    try
                                    {
                                        // Change culture to local
                                        System.Threading.Thread.CurrentThread.CurrentUICulture = localizationInfo.Culture;
                                        dr[ kvp.Value.PropertyName ] = CoreUtilities.GetTranslatedNameFromType( objType );
                                    }
                                    finally
                                    {
                                        // Change culture back to original
                                        System.Threading.Thread.CurrentThread.CurrentUICulture = oldUICI;
                                    }
                                }
                            }
                        }
                        // for assembly type lookups with no target type
                        else if ( kvp.Value.TargetType == null )
                        {
                            targetColumn = dataTable.Columns[ kvp.Value.PersistentTypeProperty ];

                            if ( dr[ kvp.Value.PersistentTypeProperty ] != DBNull.Value )
                            {
                                // The stored type name is resolved per row, so rows of one
                                // collection can point at different target types.
                                objType = TypeManager.Instance[ ( string ) dr[ kvp.Value.PersistentTypeProperty ] ];
                                // check to see if valid assembly type
                                if ( objType != null && kvp.Value.ValidLookupTypes != null && kvp.Value.ValidLookupTypes.Contains( objType ) == false )
                                {
                                    // A resolved type outside ValidLookupTypes is replaced by the
                                    // first listed type it derives from, in list order; with no
                                    // such base it stays as resolved, and without a list it is
                                    // never replaced.
                                    foreach ( Type t in kvp.Value.ValidLookupTypes )
                                    {
                                        if ( objType.IsSubclassOf( t ) )
                                        {
                                            objType = t;
                                            break;
                                        }
                                    }
                                }
                                if ( objType!=null )
                                {
                                    if ( classInfo == null || classInfo.ObjectType != objType )
                                    {
                                        classInfo = GetClassInfo( objType );
                                        if ( classInfo == null )
                                            continue;
                                        // Before another class is queried, any adapter kept from
                                        // an earlier fetch is closed and disposed, since da is
                                        // passed by ref to BuildDataRow and may still belong to
                                        // the previous class.
                                        if ( da != null )
                                        {
                                            da.SelectCommand.Connection.Close();
                                            da.SelectCommand.Connection.Dispose();
                                            da.Dispose();
                                            da = null;
                                        }
                                        // A type whose table does not exist is skipped, leaving
                                        // the empty default.
                                        if (classInfo.ProviderGrammar.TableExists == false)
                                            continue;
                                    }
                                    // A target property that does not persist on the resolved type
                                    // cannot be read, so the row keeps the empty default and only
                                    // a verbose trace is written.
                                    if ( classInfo.DoesPropertyPersist( kvp.Value.TargetName ) == false )
                                    {
                                        Trace.WriteLineIf( DataServiceEngineTrace.TraceVerbose, string.Format( "Target object {0} does not contain property {1}", objType.Name, kvp.Value.TargetName ) );
                                        continue;
                                    }
                                    // get or build cache table
                                    string lookupName = objType.FullName + "__" + kvp.Value.TargetName;
                                    // The key uses the resolved type, so each concrete target type
                                    // gets its own cached table.
                                    if ( lookupTables.ContainsKey( lookupName ) == true )
                                    {
                                        lookupTable = lookupTables[ lookupName ];
                                    }
                                    else
                                    {
                                        // build new cache
                                        string criteria = null;
                                        // Unlike the first pass, this cache asks for all rows with
                                        // ObjectID 0 or above, up to one page of 10000, and skips
                                        // BuildPropertyList; a class without ObjectID gets no
                                        // criteria.
                                        if ( classInfo.ProperyMap.ContainsKey( "ObjectID" ) == true )
                                        {
                                            criteria = "ObjectID >= 0";
                                        }
                                        CollectionCriteria cc = new CollectionCriteria( objType.FullName, criteria, null, new string[] { kvp.Value.TargetName } );
                                        cc.PageSize = 10000;
                                        cc.PageNumber = 1;
                                        if ( classInfo.PrimaryKeys != null && classInfo.PrimaryKeys.Length > 0 )
                                            cc.Sort = classInfo.PrimaryKeys[ 0 ];
                                        // build lookup table
                                        lookupTable = BuildDataTable( ref cc, ccm, null );
                                        // bail on invalid tables
                                        if ( classInfo.PrimaryKeys == null || classInfo.PrimaryKeys.Length == 0 )
                                            continue;
                                        // Sorting before widening and filtering keeps the key
                                        // column unformatted, as in the first pass.
                                        lookupTable.DefaultView.Sort = classInfo.PrimaryKeys[ 0 ];
                                        // adjust columns to allow for partition name
                                        adjustcolumnforPartitionName(lookupTable, addLength);
                                        // Filter by ACL permissions
                                        FilterTableForLookup( lookupTable, objType, localizationInfo, invariantFormatting, partitionTable );
                                        // save the lookup table for future use
                                        lookupTables.Add( lookupName, lookupTable );
                                    }
                                    // create column on new dataset
                                    if ( dataTable.Columns.Contains( kvp.Value.PropertyName ) == false )
                                    {
                                        // Runs only when dataTable has no column of this display
                                        // name; it then copies the lookup column's settings and
                                        // records the name in LookupProperty as in the first pass.
                                        try
                                        {
                                            targetColumn = lookupTable.Columns[ kvp.Value.TargetName ];
                                        }
                                        catch ( IndexOutOfRangeException )
                                        {
                                            Trace.WriteLineIf( DataServiceEngineTrace.TraceError, string.Format( "Target object {0} does not contain property {1}", lookupTable.TableName, kvp.Value.TargetName ) );
                                            continue;
                                        }
                                        // create column on base table
                                        if ( dataTable.Columns.Contains( kvp.Value.PropertyName ) == false )
                                        {
                                            DataColumn newColumn = new DataColumn( kvp.Value.PropertyName, targetColumn.DataType );
                                            newColumn.DefaultValue = targetColumn.DefaultValue;
                                            newColumn.MaxLength = targetColumn.MaxLength;
                                            dataTable.Columns.Add( newColumn );
                                        }
                                        // add lookup property to the persisted property
                                        string lookupList = ( string ) dataTable.Columns[ kvp.Value.PersistProperty ].ExtendedProperties[ "LookupProperty" ];
                                        if ( !String.IsNullOrEmpty( lookupList ) )
                                            lookupList = lookupList + "," + kvp.Value.PropertyName;
                                        else
                                            lookupList = kvp.Value.PropertyName;
                                        dataTable.Columns[ kvp.Value.PersistProperty ].ExtendedProperties[ "LookupProperty" ] = lookupList;
                                    }
                                    // don't do lookup if our key value is null or empty
                                    object lookId;
                                    try
                                    {
                                        lookId = dr[ kvp.Value.PersistProperty ];
                                        // Null, DBNull, non-positive integer and empty GUID keys
                                        // mean no reference, so the display cell is left as it is;
                                        // a key of any other type passes these tests and is looked
                                        // up as it stands.
                                        if ( lookId == DBNull.Value || lookId == null )
                                            continue;
                                        if ( (lookId is int? && ((int?) lookId) <= 0) || (lookId is Guid? && ((Guid?) lookId) == Guid.Empty) )
                                            continue;
                                    }
                                    catch ( InvalidCastException )
                                    {
                                        // An InvalidCastException while reading or testing the key
                                        // skips this attribute for the row.
                                        continue;
                                    }
                                    // see if the default view has been configured for our lookup, if not configure it
                                    if (!String.IsNullOrEmpty(kvp.Value.TargetObjectID) && String.Compare(lookupTable.DefaultView.Sort, kvp.Value.TargetObjectID, true) != 0)
                                        lookupTable.DefaultView.Sort = kvp.Value.TargetObjectID;
                                    // When the attribute names a TargetObjectID, the cached view
                                    // is re-sorted on it, compared case-insensitively so an equal
                                    // sort is not reapplied, and Find then matches the key against
                                    // that column instead of the primary key. Find returns -1 when
                                    // no row has the key.
                                    int lookUp = lookupTable.DefaultView.Find( lookId );
                                    DataRow lookRow;
                                    // not found, so retrieve item from data service
                                    if ( lookUp == -1 )
                                    {
                                        // On a miss one row is fetched by key through the shared
                                        // adapter; a null result skips the cell.
                                        lookRow = BuildDataRow( classInfo, new object[] { lookId }, ref da, false );
                                        if ( lookRow == null )
                                            continue;
                                        // The fetched row is widened, filtered and trimmed to the
                                        // cached table's columns before being added, so later rows
                                        // with the same key hit the cache.
                                        adjustcolumnforPartitionName( lookRow.Table, addLength );
                                        FilterRowForLookup( lookRow, classInfo.ObjectType, localizationInfo, partitionTable, invariantFormatting, lookupTable.Columns );
                                        // Rows.Add maps array items by position, so
                                        // OrderedItemArray lines the values up with the cached
                                        // table's column order.
                                        lookupTable.Rows.Add( OrderedItemArray( lookRow, lookupTable.Columns ) );
                                    }
                                    else
                                        lookRow = lookupTable.DefaultView[ lookUp ].Row;
                                    dr.BeginEdit();
                                    dr[ kvp.Value.PropertyName ] = lookRow[ kvp.Value.TargetName ];
                                    dr.EndEdit();
                                }
                            }
                        }
                        // for internal lookup types, find rows using our precreated dataview
                        else if ( kvp.Value.TargetType == collectionType)
                        {
                            // Self-lookup cells are first cleared to DBNull, so a row whose key is
                            // DBNull or below 1 ends up with DBNull.
                            dr[kvp.Value.PropertyName] = DBNull.Value;

                            // get ID of target for lookup
                            if ( dr[ kvp.Value.PersistProperty ] != DBNull.Value )
                            {
                                // The key is cast straight to int, so the PersistProperty column
                                // must hold integers; an InvalidCastException here leaves the
                                // method after the final block disposes the adapter.
                                int lookId = ( int ) dr[ kvp.Value.PersistProperty ];
                                if ( lookId >= 1)
                                {
                                    // see if we can find it in existing data first
                                    int lookUp = lookUpView[ kvp.Value.TargetObjectID ].Find( lookId );
                                    // lookValue is the text to show and partitionIndex the
                                    // partition's position in partitionTable's view: -1 means not
                                    // found or not looked up, and -2 marks a value already
                                    // replaced by the no-privilege text, which must get no suffix.
                                    object lookValue = null;
                                    int partitionIndex = -1;
                                    // not found, so retrieve item from data service
                                    if ( lookUp == -1 )
                                    {
                                        // Set permissions criteria
                                        string regularCriteria = kvp.Value.TargetObjectID + " = ?";

                                        // a denied item comes back as null
                                        ThreadData.SetValue("PermissionReturnsNull", true, true);
                                        DataServiceObject dso = null;
                                        try
                                        {
                                            // The missing ID is searched on the collection's own
                                            // type with criteria of the form "TargetObjectID = ?".
                                            // The PermissionReturnsNull flag is popped in finally
                                            // so it does not stay set for later Find calls on this
                                            // thread; a null result becomes the localized
                                            // NoPrivilege text with partitionIndex -2.
                                            dso = Find(collectionType.ToString(), regularCriteria, new object[] { lookId }, false);
                                            if (dso == null)
                                            {
                                                lookValue = CommonResources.ResourceManager.GetString("NoPrivilege", localizationInfo.Culture);
                                                partitionIndex = -2;
                                            }
                                        }
                                        finally
                                        {
                                            ThreadData.Pop("PermissionReturnsNull");
                                        }

                                        if (dso != null)
                                        {
                                            lookValue = dso.Property[kvp.Value.TargetName];

                                            // The partition of the found object is only looked up
                                            // for string values, since only strings get a suffix.
                                            if (partitionTable != null && dso.Property.Contains("PartitionID")
                                                && (lookValue.GetType() == typeof(string)))
                                            {
                                                partitionIndex = partitionTable.DefaultView.Find(dso.Property["PartitionID"]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A hit reads the value from a row of dataTable itself,
                                        // and its partition comes from that row's PartitionID when
                                        // dataTable has such a column.
                                        lookValue = lookUpView[kvp.Value.TargetObjectID][lookUp].Row[kvp.Value.TargetName];
                                        if (partitionTable != null && dataTable.Columns.Contains("PartitionID")
                                            && (lookValue.GetType() == typeof(string)))
                                        {
                                            partitionIndex = partitionTable.DefaultView.Find(lookUpView[kvp.Value.TargetObjectID][lookUp].Row["PartitionID"]);
                                        }
                                    }

                                    if (lookValue != null)
                                    {
                                        string partname = null;
                                        // A found partition gives its Name. Any other index except
                                        // -2, while partitions are shown and formatting is not
                                        // invariant, gives the NoPrivilege text as the name.
                                        // Otherwise there is no suffix.
                                        if (partitionIndex >= 0)
                                        {
                                            partname = ((string)partitionTable.DefaultView[partitionIndex]["Name"]);
                                        }
                                        else if (partitionIndex != -2 && partitionTable != null && !invariantFormatting)
                                        {
                                            partname = CommonResources.ResourceManager.GetString("NoPrivilege", localizationInfo.Culture);
                                        }

                                        if (partname != null)
                                        {
                                            string lukustrifyd = lookValue.ToString();

                                            // Blank values stay unchanged. Otherwise, with format
                                            // "{0} [{1}]", the value "Alpha" in partition "North"
                                            // becomes "Alpha [North]", and invariant formatting
                                            // gives "Alpha [[North]]".
                                            if (!String.IsNullOrWhiteSpace(lukustrifyd))
                                            {
                                                lookValue = string.Format(GetPartitionFormatString(localizationInfo, invariantFormatting), lukustrifyd, partname);
                                            }
                                        }

                                        dr[kvp.Value.PropertyName] = lookValue;
                                    }
                                }
                            }
                        }
                        else // standard external lookup by ID
                        {
                            // The remaining lookups use the attribute's fixed TargetType as their
                            // target.
                            if (objType == null || objType != kvp.Value.TargetType)
                            {
                                objType = kvp.Value.TargetType;
                                if (objType == null)
                                    continue;
                            }
                            // first get classinfo for target type
                            if ( classInfo == null || classInfo.ObjectType != objType )
                            {
                                // Class info is resolved for this attribute, and any adapter kept
                                // from a previous class is closed and disposed so none from
                                // another class reaches BuildDataRow.
                                classInfo = GetClassInfo( objType );
                                if ( classInfo == null )
                                    continue;
                                if ( da != null )
                                {
                                    da.SelectCommand.Connection.Close();
                                    da.SelectCommand.Connection.Dispose();
                                    da.Dispose();
                                    da = null;
                                }
                            }
                            // get or build cache table
                            string lookupName = objType.FullName + "__" + kvp.Value.TargetName;
                            // Only targets given a cached table in the first pass are filled; for
                            // a target dropped there, the row is left untouched.
                            if ( lookupTables.ContainsKey( lookupName ) == true )
                            {
                                lookupTable = lookupTables[ lookupName ];

                                // determine if we also need to do a lookup
                                // don't do lookup if our key value is null or empty
                                object lookId = dr[ kvp.Value.PersistProperty ];
                                if ( lookId != DBNull.Value && lookId != null )
                                {
                                    if ( (lookId is int? && ((int?) lookId) <= 0) || (lookId is Guid? && ((Guid?) lookId) == Guid.Empty))
                                        continue;
                                    DataRow lookRow = null;
                                    // see if the default view has been configured for our lookup, if not configure it
                                    if (!String.IsNullOrEmpty(kvp.Value.TargetObjectID) && String.Compare(lookupTable.DefaultView.Sort, kvp.Value.TargetObjectID, true) != 0)
                                        lookupTable.DefaultView.Sort = kvp.Value.TargetObjectID;
                                    int lookUp = lookupTable.DefaultView.Find(lookId);
                                    // not found, so retrieve item from data service
                                    if ( lookUp == -1 )
                                    {
                                        // A failed fetch is traced only when error tracing is on,
                                        // and the cell is then skipped like a missing row.
                                        try
                                        {
                                            lookRow = BuildDataRow(classInfo, new object[] { lookId }, ref da, false);
                                        }
                                        catch ( Exception ex )
                                        {
                                            if ( DataServiceEngineTrace.TraceError )
                                                Trace.WriteLine( string.Format( "DataServiceEngine.FillLookupColumn: {0} for {1}:{2}", ex.Message, classInfo.ObjectType.Name, lookId.ToString() ) );
                                        }
                                        // Maybe found item is not matched with criteria
                                        if ( lookRow == null )
                                            continue;
                                        // As in the type-name branch, the fetched row is fitted to
                                        // the cached table and added, so the next occurrence of
                                        // the key is a view hit.
                                        adjustcolumnforPartitionName(lookRow.Table, addLength);
                                        FilterRowForLookup( lookRow, classInfo.ObjectType, localizationInfo, partitionTable, invariantFormatting , lookupTable.Columns);
                                        lookupTable.Rows.Add( OrderedItemArray( lookRow, lookupTable.Columns ) );
                                    }
                                    else
                                        lookRow = lookupTable.DefaultView[ lookUp ].Row;
                                    // copy values on found row (no need for edit, as read-only post-process)
                                    dr[ kvp.Value.PropertyName ] = lookRow[ kvp.Value.TargetName ];
                                }
                            }
                        }
                    }
                }
                // clean up lookup table cache if needed
                if ( clearLookups == true && lookupTables.Count > 0 )
                {
                    // With clearLookups the cached tables are disposed and the dictionary emptied
                    // once all rows are filled; otherwise the caller's cache keeps them for the
                    // next call. This runs only when the population pass ends without an
                    // exception.
                    foreach ( DataTable dt in lookupTables.Values )
                    {
                        dt.Dispose();
                    }
                    lookupTables.Clear();
                }
            }

            finally // make sure we dispose of the data adapter properly
            {
                // Any adapter still held here is closed and disposed, whatever its connection state,
                // except a connection borrowed from the ambient transaction, which stays open for its owner.
                if ( da != null )
                {
                    // Transaction.Current is the ambient System.Transactions transaction; with
                    // none, transMgr is null and the adapter's connection is closed.
                    PersistenceServiceObject.TransactionManager transMgr = Transaction.Current != null ? PersistenceServiceObject.GetTransactionManager(Transaction.Current.TransactionInformation.LocalIdentifier) : null;
                    if ( transMgr == null || transMgr.Connection != da.SelectCommand.Connection )
                    {
                        da.SelectCommand.Connection.Close();
                        da.SelectCommand.Connection.Dispose();
                    }
                    da.Dispose();
                }
            }
        }
        /// <summary>
        /// Builds an item array for a table with the given columns by reading each column from dr
        /// by name, so values follow the order of columns rather than dr's own order. A column dr
        /// lacks throws inside the loop and is left out of the array, so each later value sits one
        /// position earlier.
        /// </summary>
        private static object[] OrderedItemArray(DataRow dr, DataColumnCollection columns)
        {
            List<object> toReturn = new List<object>();
            foreach (DataColumn dc in columns)
            {
                try
                {
                    toReturn.Add(dr[dc.ColumnName]);
                }
                catch
                {
                }
            }
            return toReturn.ToArray();
        }

        /// <summary>
        /// Prepares one fetched row for a lookup table: it trims the row's table to targetColumns,
        /// blanks the row if read is denied, and otherwise either appends a partition name or fills
        /// cached properties. Columns are removed from row.Table itself, so every row of that table
        /// loses them.
        /// </summary>
        private static void FilterRowForLookup(DataRow row, Type tableType, LocalizationInfo localizationInfo, DataTable partitionTable, bool invariantFormatting, DataColumnCollection targetColumns)
        {
            // Parameter types of the public static BuildPermissionKeys(DataRow, bool) through
            // which permission keys are read.
            Type[] typeArray = { typeof(DataRow), typeof(bool) };

            ClassInfoHolder ch = null; 
            try
            {
                // A failure to get class info leaves ch null, which turns off cached-property
                // handling below.
                ch = Instance.GetClassInfo(tableType);
            }
            catch
            {
                // ch will be null on exception...
            }

            //Kill off the extra aliased stuff here (Not 100% satisfactory result)
            if (targetColumns != null)
            {
                // First trim: a column outside targetColumns is kept only when it appears in the
                // cached-property list of some key that is itself a target column, because
                // PopulatePropertyCacheEnabled may need it; without class info every such column
                // goes. Names are collected first because the column collection cannot change
                // while it is enumerated.
                List<string> columnsToRemove = new List<string>();
                foreach (DataColumn dc in row.Table.Columns)
                {
                    if (!targetColumns.Contains(dc.ColumnName))
                    {
                        if (ch != null && ch.CachedPropertyNames != null)
                        {
                            bool addMe = true;
                            foreach (string s in ch.CachedPropertyNames.Keys)
                            {
                                if (targetColumns.Contains(s))
                                {
                                    if (ch.CachedPropertyNames[s].Contains(dc.ColumnName))
                                    {
                                        addMe = false;
                                        break;
                                    }
                                }
                            }
                            if (addMe)
                                columnsToRemove.Add(dc.ColumnName);
                        }
                        else
                            columnsToRemove.Add(dc.ColumnName);
                    }
                }
                foreach (string s in columnsToRemove)
                    row.Table.Columns.Remove(s);
            }

            // FlattenHierarchy lets an inherited public static BuildPermissionKeys be found. If
            // none exists, mi is null and the Invoke below throws NullReferenceException, a
            // SystemException that the handler swallows, leaving the row undecorated.
            MethodInfo mi = tableType.GetMethod("BuildPermissionKeys", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy | BindingFlags.InvokeMethod, null, typeArray, null);
            
            //Remove this if every lookup-target table had Partitions. But some don't, so left...
            if (tableType.GetProperty("PartitionID") == null)
            {
                // A type without a PartitionID property gets no partition suffix, whatever the
                // caller passed.
                partitionTable = null;
            }

            try
            {
                string noAccessString = CommonResources.ResourceManager.GetString("NoPrivilege", localizationInfo.Culture);
                // FilterRow returns false for a denied row after blanking it, so only a readable
                // row with partitions gets a suffix; a denied row, or any row without partitions,
                // goes to PopulatePropertyCacheEnabled instead.
                if (FilterRow(row, (ObjectKey[])mi.Invoke(null, new object[] { row, false }), noAccessString) && partitionTable != null)
                {
                    // Same choice as GetPartitionFormatString: doubled brackets for invariant
                    // output, else the culture's resource, else the default resource, and "{0}
                    // [{1}]" when none of these gives a string.
                    string parFormat = null;
                    try
                    {
                        if (invariantFormatting)
                            parFormat = "{0} [[{1}]]";
                        else if (localizationInfo != null && localizationInfo.Culture != null)
                            parFormat = CommonResources.ResourceManager.GetString("LOOKUP_ATTRIBUTE_PARTITION_FORMAT", localizationInfo.Culture);
                        else
                            parFormat = CommonResources.LOOKUP_ATTRIBUTE_PARTITION_FORMAT;
                    }
                    catch
                    { }
                    if (parFormat == null)
                        parFormat = "{0} [{1}]";
                    // Invariant output passes no no-access text, so a row whose partition is not
                    // found keeps its values.
                    UpdateLookupRow(row, partitionTable, parFormat, invariantFormatting ? null : noAccessString);
                }
                else
                {
                    if (ch != null && ch.CachedPropertyNames != null)
                        Instance.PopulatePropertyCacheEnabled(ch.CachedPropertyNames, row, null, localizationInfo);
                }
            }
            catch (SystemException)
            {
                // Problems with anything above are non-critical, the table just won't be as decorated as we liked, necessarily!
            }

            if (targetColumns != null)
            {
                // Second trim drops the columns kept only for cached properties, so the row's
                // table ends up holding only names found in targetColumns.
                List<string> columnsToRemove = new List<string>();
                foreach (DataColumn dc in row.Table.Columns)
                {
                    if (!targetColumns.Contains(dc.ColumnName))
                    {
                        columnsToRemove.Add(dc.ColumnName);
                    }
                }
                foreach (string s in columnsToRemove)
                    row.Table.Columns.Remove(s);
            }
        }

        /// <summary>
        /// Appends a partition name to each non-blank string value of the row using Format, with
        /// {0} the value and {1} the name. For example, "Alpha" in partition "North" becomes "Alpha
        /// [North]". The partition is found from the row's PartitionID in partitionTable's view,
        /// which must be sorted on ObjectID, and noAccessString stands in when it is not found. A
        /// null or empty name leaves the row unchanged, and the row's table must have a PartitionID
        /// column.
        /// </summary>
        private static void UpdateLookupRow(DataRow row, DataTable partitionTable, string Format, string noAccessString)
        {
            if (row != null && partitionTable != null)
            {
                int partTableI = partitionTable.DefaultView.Find(row["PartitionID"]);
                string partName = noAccessString;
                if (partTableI >= 0)
                    partName = ((string)partitionTable.DefaultView[partTableI]["Name"]);
                if (String.IsNullOrEmpty(partName))
                    return;

                // skip the column the table is sorted on
                int skipColumn = -1;
                // The column the table's view is sorted on is skipped so key values still match
                // DefaultView.Find; a Sort naming several columns or a direction is not a column
                // name, so then nothing is skipped.
                if (!String.IsNullOrEmpty(row.Table.DefaultView.Sort) && row.Table.Columns.Contains(row.Table.DefaultView.Sort))
                {
                    skipColumn = row.Table.Columns[row.Table.DefaultView.Sort].Ordinal;
                }
                for (int i = 0; i < row.ItemArray.Length; i++)
                {
                    if (row.Table.Columns[i].DataType == typeof(string) && i != skipColumn)
                    {
                        string line = row[i] as string;
                        if (!String.IsNullOrWhiteSpace(line))
                        {
                            row[i] = string.Format(Format, line, partName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when keys include the DenyRead verb and true otherwise. A denied row keeps
        /// its first primary key column, and every other column is overwritten. With
        /// noAccessString, strings get that text and nullable non-strings get DBNull. Without it,
        /// nullable columns get DBNull and non-nullable strings a single space. Non-nullable
        /// non-string columns keep their values, and row.Table.PrimaryKey must have a column when
        /// read is denied.
        /// </summary>
        private static bool FilterRow(DataRow row, ObjectKey[] keys, object noAccessString)
        {
            if (HasVerb(typeof(DenyRead).FullName, keys, null))
            {
                for (int i = 0; i < row.ItemArray.Length; i++)
                {
                    if (row.Table.PrimaryKey[0].Ordinal != i)
                    {
                        if (noAccessString == null)
                        {
                            if (row.Table.Columns[i].AllowDBNull)
                            {
                                row[i] = DBNull.Value;
                            }
                            else if (row.Table.Columns[i].DataType == typeof(string))
                            {
                                row[i] = " ";
                            }
                        }
                        else
                        {
                            if (row.Table.Columns[i].DataType == typeof(string))
                            {
                                row[i] = noAccessString;
                            }
                            else if (row.Table.Columns[i].AllowDBNull)
                            {
                                row[i] = DBNull.Value;
                            }
                        }
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Picks the partition suffix format: "{0} [[{1}]]" for invariant output, the culture's
        /// LOOKUP_ATTRIBUTE_PARTITION_FORMAT resource when a culture is given, otherwise the
        /// default resource. A lookup that throws or gives null falls back to "{0} [{1}]".
        /// FillLookupColumns also renders it with empty arguments to size addLength.
        /// </summary>
        private static string GetPartitionFormatString(LocalizationInfo localizationInfo, bool invariantFormatting)
        {
            string toReturn = null;

            try
            {
                if (invariantFormatting)
                    toReturn = "{0} [[{1}]]";
                else if (localizationInfo != null && localizationInfo.Culture != null)
                    toReturn = CommonResources.ResourceManager.GetString("LOOKUP_ATTRIBUTE_PARTITION_FORMAT", localizationInfo.Culture);
                else
                    toReturn = CommonResources.LOOKUP_ATTRIBUTE_PARTITION_FORMAT;
            }
            catch
            { }

            if (toReturn == null)
                toReturn = "{0} [{1}]";
            return toReturn;
        }

        /// <summary>
        /// Applies the per-row filtering of FilterRowForLookup to every row of a freshly built
        /// lookup table, without trimming columns: denied rows are blanked, readable rows get a
        /// partition suffix when partitions apply, and the rest get cached properties filled.
        /// localizationInfo must not be null, since its culture is read outside any handler.
        /// </summary>
        private static void FilterTableForLookup(DataTable table, Type tableType, LocalizationInfo localizationInfo, bool invariantFormatting, DataTable partitionTable)
        {
            Type[] typeArray = { typeof(DataRow), typeof(bool) };

            MethodInfo mi = tableType.GetMethod("BuildPermissionKeys", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy | BindingFlags.InvokeMethod, null, typeArray, null);

            //Remove this if every lookup-target table had Partitions. But some don't, so left...
            if (tableType.GetProperty("PartitionID") == null)
            { 
                partitionTable = null;
            }
            // A _TOTALROWS_ column returned by the query is dropped before the table is cached.
            if (table.Columns.Contains("_TOTALROWS_"))
            {
               table.Columns.Remove("_TOTALROWS_");
            }

            string noAccessString = CommonResources.ResourceManager.GetString("NoPrivilege", localizationInfo.Culture);
            string parFormat = GetPartitionFormatString(localizationInfo, invariantFormatting);
            ClassInfoHolder ch = null;
            // CachedColumns keeps only the cached-property entries whose key is a column of this
            // table, so PopulatePropertyCacheEnabled is given just those.
            Dictionary<string, string[]> CachedColumns = new Dictionary<string, string[]>();
            try
            {
                ch = Instance.GetClassInfo(tableType);
            }
            catch
            {
                // ch will be null on exception...
            }
            if (ch != null && ch.CachedPropertyNames != null)
            {
                foreach (KeyValuePair<string, string[]> kvp in ch.CachedPropertyNames)
                {
                    if (table.Columns.Contains(kvp.Key))
                        CachedColumns.Add(kvp.Key, kvp.Value);
                }
            }

            try
            {
                foreach (DataRow row in table.Rows)
                {
                    // Same decision as in FilterRowForLookup: readable rows with partitions get a
                    // suffix, and all others get cached properties when any apply. A
                    // SystemException ends the loop and leaves the later rows undecorated.
                    if (FilterRow(row, (ObjectKey[])mi.Invoke(null, new object[] { row, false }), noAccessString) && partitionTable != null)
                    {
                        UpdateLookupRow(row, partitionTable, parFormat, invariantFormatting ? null : noAccessString);
                    }
					else
					{
						if (CachedColumns.Count > 0)
							Instance.PopulatePropertyCacheEnabled(CachedColumns, row, null, localizationInfo);
				    }
                }
            }
            catch (SystemException)
            {
                // Problems with anything above are non-critical, the table just won't be as decorated as we liked, necessarily!
            }
        }

        /// <summary>
        /// Widens string columns so a partition suffix fits. A column grows by addLength when its
        /// MaxLength m is 0 or more and m &lt; addLength + m/3 in integer division, which holds
        /// roughly while m is under one and a half times addLength. With addLength 53, a
        /// 50-character column (50 &lt; 53 + 16) becomes 103, while a 100-character column (100
        /// &lt; 53 + 33 fails) stays. Unlimited columns with MaxLength -1 and the view's sort
        /// column are left alone, and addLength 0 changes nothing.
        /// </summary>
        private static void adjustcolumnforPartitionName(DataTable dt, int addLength)
        {
            if (addLength <= 0)
                return;
            int skipColumn = -1;
            if (!String.IsNullOrEmpty(dt.DefaultView.Sort) && dt.Columns.Contains(dt.DefaultView.Sort))
            {
                skipColumn = dt.Columns[dt.DefaultView.Sort].Ordinal;
            }
            foreach (DataColumn dc in dt.Columns)
            {
                if (dc.DataType == typeof(string) && dc.Ordinal != skipColumn && dc.MaxLength >= 0 && dc.MaxLength < (addLength + dc.MaxLength/3))
                {
                    dc.MaxLength += addLength;
                }
            }
        }
    }
}
