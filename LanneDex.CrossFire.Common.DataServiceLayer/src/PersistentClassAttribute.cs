using System;
using LanneDex.CrossFire.Common.DataServiceLayer.Properties;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
  /// <summary>Attribute for classes that can be saved into database (ORM mapping).</summary>
  /// <remarks>Used to tell Data layer where the persistent data for the class is.</remarks>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = true, AllowMultiple = false)]
  public sealed class PersistentClassAttribute : Attribute
  {
    /// <summary>Property that flags if the class' data can be syncronized back to the Server or not.</summary>
    public bool ReverseSyncSupported { get; set; }

    /// <summary>
    /// Table has a private setter and only the constructor assigns it, so the name is fixed once
    /// the attribute is built. The attribute is inherited, so a derived class without its own
    /// marker reports the base class table.
    /// </summary>
    private string _table;
    /// <summary>Property to set or retrieve table name.</summary>
    public string Table
    {
      get { return _table; }
      private set
      {
        // Seeding _syncTable here makes SyncTable equal Table by default. A SyncTable named
        // argument is applied after the constructor, so it overrides this value.
        _table = value;
        _syncTable = value;
      }
    }

    private string _syncTable;
    /// <summary>Property to retrieve the SYNC table name for the class.</summary>
    public string SyncTable
    {
      // A null or empty SyncTable falls back to Table, so clearing it restores the table name
      // instead of giving an empty one.
      get { return !string.IsNullOrEmpty(_syncTable) ? _syncTable : _table; }
      set { _syncTable = value; }
    }

    /// <summary>Property to set or retrieve grammar name.</summary>
    public string GrammarName { get; set; }

    private bool _skipStartupSync;
    /// <summary>Property to set or retrieve a flag if the Datatable with Database setup
    /// should skip automatic startup sync of Type or not.</summary>
    public bool SkipStartupSync
    {
      get { return _skipStartupSync; }
      set { _skipStartupSync = value; }
    }

    private bool _noSyncDbFixup;
    /// <summary>Property to set or retrieve a flag if the Type should skip the retrieval of
    /// conflict column from the database upon startup sync.</summary>
    public bool NoSyncDbFixup
    {
      get { return _noSyncDbFixup; }
      set { _noSyncDbFixup = value; }
    }

    /// <summary>
    /// UserDefinedAdapter, ReadOnlyPersistence and DoLoadAfterUpdate have no public setter. Only
    /// the constructor overloads can set them, and each overload adds one value to the previous
    /// one.
    /// </summary>
    private bool _customAdapter;
    /// <summary>Property to determine if user defined adapter is used or not.</summary>
    public bool UserDefinedAdapter
    {
      get { return _customAdapter; }
    }

    private bool _readOnlyPersistence;
    /// <summary>Property to retrieve a flag if the persistent data is readonly or not.</summary>
    public bool ReadOnlyPersistence
    {
      get { return _readOnlyPersistence; }
    }

    /// <summary>Property to tell whether loading of object(s) should happen after a save or not. Default false.</summary>
    /// <remarks>Relevant only for read only persistent classes when user wants to get an object 
    /// state (like a date default value) after a Save operation required.</remarks>
    public bool DoLoadAfterUpdate { get; private set; }

    /// <summary>Property to set or retrieve a specificly defined order by clause for the data load.</summary>
    /// <remarks>Relevant only for picking data tables (eg. Views).</remarks>
    public string OverrideSortColumn { get; set; }

    /// <summary>Property to set or retrieve additional sorting columns (based on the already specified one) for the data load.</summary>
    /// <remarks>Relevant only for picking data tables (eg. Views).</remarks>
    public string AdditionalSortColumns { get; set; }

    /// <summary>Property to set or retrieve a flag if object of this type need refresh after insert takes place.</summary>
    /// <remarks>Relevant only for read/write types where default database values are required to be loaded
    /// after an upcoming insert statement.</remarks>
    public bool NeedsRefreshAfterInsert { get; set; }

    /// <summary>Property to set or retrieve a flag if the Type should perform last modified date compare check on save.</summary>
    /// <remarks>Relevant only for read/write types where optimistic concurrency requirement is present.</remarks>
    public bool CheckLastModifyOnSave { get; set; }

    /// <summary>Property to set or retrieve a flag if the Type data table is a full table or a picking one (eg. View).</summary>
    /// <remarks>Relevant only for read only types where the underlying table is requested as a full one.</remarks>
    public bool ViewIsFullTable { get; set; }

    /// <summary>Property to set or retrieve a flag if the Type should bypass any authorization validation (custom attribute).</summary>
    public bool BypassAuthorization { get; set; }

    /// <summary>Property to set or retrieve a flag if the Type can support double hopping to a downline server
    /// via the runtime client.</summary>
    public bool CanDoubleHop { get; set; }

    /// <summary>Property to turn off SQL Error Tracing if an Object does not persist (use with caution if enabled globally)</summary>
    public bool NoTraceErrorIfNotFound { get; set; }

    /// <summary>Attribute constructor. For general read/write types.</summary>
    /// <param name="table">Table name where the type is persisted in.</param>
    public PersistentClassAttribute(string table)
    {
      // Every overload chains down to this one, so a null or empty table always throws
      // MappingException and no instance exists without a table name.
      if (string.IsNullOrEmpty(table))
      {
        throw new MappingException(Properties.Resources.MISSING_TABLENAME);
      }

      // Assigned through the Table setter so that _syncTable is seeded at the same time.
      Table = table;

      // defaults
      ReverseSyncSupported = false;
    }

    /// <summary>Attribute constructor.</summary>
    /// <param name="table">Table name where the type is persisted in.</param>
    /// <param name="readOnlyPersistence">Flag that tells us if the type has read only data or not.</param>
    public PersistentClassAttribute(string table, bool readOnlyPersistence)
      : this(table)
    { _readOnlyPersistence = readOnlyPersistence; }

    /// <summary>Attribute constructor.</summary>
    /// <param name="table">Table name where the type is persisted in.</param>
    /// <param name="readOnlyPersistence">Flag that tells us if the type has read only data or not.</param>
    /// <param name="userDefinedAdapter">Flag that tells us if the type has user defined data adadpter or not (mostly for read only Image types where the UDTImage type is used).</param>
    public PersistentClassAttribute(string table, bool readOnlyPersistence, bool userDefinedAdapter)
      : this(table, readOnlyPersistence)
    { _customAdapter = userDefinedAdapter; }

    /// <summary>Attribute constructor.</summary>
    /// <param name="table">Table name where the type is persisted in.</param>
    /// <param name="readOnlyPersistence">Flag that tells us if the type has read only data or not.</param>
    /// <param name="userDefinedAdapter">Flag that tells us if the type has user defined data adadpter or not (mostly for read only Image types where the UDTImage type is used).</param>
    /// <param name="doLoadAfterUpdate">Flag that tells us if the object (readonly type of cause) requires to load its data again after an insert or saving operation.</param>
    public PersistentClassAttribute(string table, bool readOnlyPersistence, bool userDefinedAdapter, bool doLoadAfterUpdate)
      : this(table, readOnlyPersistence, userDefinedAdapter)
    { DoLoadAfterUpdate = doLoadAfterUpdate; }

    /// <summary>Attribute constructor.</summary>
    /// <param name="table">Table name where the type is persisted in.</param>
    /// <param name="readOnlyPersistence">Flag that tells us if the type has read only data or not.</param>
    /// <param name="userDefinedAdapter">Flag that tells us if the type has user defined data adadpter or not (mostly for read only Image types where the UDTImage type is used).</param>
    /// <param name="doLoadAfterUpdate">Flag that tells us if the object (readonly type of cause) requires to load its data again after an insert or saving operation.</param>
    /// <param name="useSpecificSortColumn">The column name that needs to be used to sort the picked data.</param>
    public PersistentClassAttribute(string table, bool readOnlyPersistence, bool userDefinedAdapter, bool doLoadAfterUpdate, string useSpecificSortColumn)
      : this(table, readOnlyPersistence, userDefinedAdapter, doLoadAfterUpdate)
    { OverrideSortColumn = useSpecificSortColumn; }
  }
}
