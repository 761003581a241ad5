using System;
using System.Reflection;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
  /// <summary>Attribute to decorate collection types for all new collection persistence mappings.</summary>
  /// <remarks>Only to be used for datatype collections. Attribute for all collections which get persisted using the new mapping (ORM mapping).</remarks>
  [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
  public sealed class PersistentCollectionAttribute : Attribute
  {
    private Type _itemType;
    private bool _isAdapterUserDefined;

    /// <summary>Property to retrieve item type.</summary>
    public Type ItemType { get { return _itemType; } }
    /// <summary>Property to retrieve flag if there is a custom (user defined) adapter for this item type or not.</summary>
    public bool IsAdapterUserDefined { get { return _isAdapterUserDefined; } }

    /// <summary>Attribute constructor.</summary>
    /// <param name="itemType">Type of items that belong to this collection. Use typeof(INSERT_TYPE_HERE) as data always works in collections.</param>
    public PersistentCollectionAttribute(Type itemType) : this(itemType, false) { }
    /// <summary>Attribute constructor.</summary>
    /// <param name="itemType">Type of items that belong to this collection. Use typeof(INSERT_TYPE_HERE).</param>
    /// <param name="isAdapterUserDefined">Flag to point out if this is data adapter is user defined or not.</param> 
    public PersistentCollectionAttribute(Type itemType, bool isAdapterUserDefined)
    {
      _itemType = itemType;
      _isAdapterUserDefined = isAdapterUserDefined;
    }
  }

  /// <summary>Attribute to decorate collection types for all new linkcollection persistence mappings.</summary>
  /// <remarks>Attribute for all link collections which get persisted using the new mapping (ORM mapping).</remarks>
  [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
  public sealed class PersistentLinkCollectionAttribute : Attribute
  {
    /// <summary>
    /// All values are fixed by the constructors, and there are no setters.
    /// </summary>
    private Type _itemType;
    private Type _sourceType;
    private bool _isAdapterUserDefined;
    private string _linkTableName;
    /// <summary>
    /// 0 marks the N side and 1 the 1 side. Any other int is stored as given without validation.
    /// </summary>
    private int _linkType;

    /// <summary>Property to retrieve item type.</summary>
    public Type ItemType { get { return _itemType; } }
    /// <summary>Property to retrieve source type.</summary>
    public Type SourceType { get { return _sourceType; } }
    /// <summary>Property to retrieve flag if there is a custom (user defined) adapter for this item type or not.</summary>
    public bool IsAdapterUserDefined { get { return _isAdapterUserDefined; } }
    /// <summary>Property to retrieve the name of the link table (intermediate “bridge table” as we usually call it).</summary>
    public string LinkTableName { get { return _linkTableName; } }
    /// <summary>Property to retrieve link type.</summary>
    /// <remarks>0 = N side, 1 = 1 side.</remarks>
    public int LinkType { get { return _linkType; } }

    /// <summary>Attribute constructor.</summary>
    /// <param name="itemType">Type of items that belong to this collection. Use typeof(INSERT_TYPE_HERE).</param>
    /// <param name="sourceType">Type containing the collection. Use typeof(INSERT_TYPE_HERE) as data always works in collections.</param>
    /// <param name="linkTableName">Name of the table where the links are kept.</param>
    public PersistentLinkCollectionAttribute(Type itemType, Type sourceType, string linkTableName) : this(itemType, sourceType, linkTableName, 0, false) { }
    /// <summary>Attribute constructor.</summary>
    /// <param name="itemType">Type of items that belong to this collection. Use typeof(INSERT_TYPE_HERE).</param>
    /// <param name="sourceType">Type containing the collection. Use typeof(INSERT_TYPE_HERE) as data always works in collections.</param>
    /// <param name="linkTableName">Name of the table where the links are kept.</param>
    /// <param name="linkType">Flag to set the type of the link 0 = N side, 1 = 1 side</param>
    public PersistentLinkCollectionAttribute(Type itemType, Type sourceType, string linkTableName, int linkType) : this(itemType, sourceType, linkTableName, linkType, false) { }
    /// <summary>Attribute constructor.</summary>
    /// <param name="itemType">Type of items that belong to this collection. Use typeof(INSERT_TYPE_HERE).</param>
    /// <param name="sourceType">Type containing the collection. Use typeof(INSERT_TYPE_HERE) as data always works in collections.</param>
    /// <param name="linkTableName">Name of the table where the links are kept.</param>
    /// <param name="isAdapterUserDefined">Flag to point out if this is data adapter is user defined or not.</param>
    /// <param name="linkType">Flag to set the type of the link 0 = N side, 1 = 1 side</param>
    public PersistentLinkCollectionAttribute(Type itemType, Type sourceType, string linkTableName, int linkType, bool isAdapterUserDefined)
    {
      // The shorter overloads fill in linkType 0 (the N side) and isAdapterUserDefined false. Here
      // linkType comes before isAdapterUserDefined in the argument list.
      _itemType = itemType;
      _sourceType = sourceType;
      _isAdapterUserDefined = isAdapterUserDefined;
      _linkTableName = linkTableName;
      _linkType = linkType;
    }
  }
    
  /// <summary>Attribute to define column names in the backing table for persistence handling of linkcollection on the 1-side.</summary>
  /// <remarks>Attribute to define what columns in a linkcollection that are stored on the 1-side</remarks>
  [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
  public sealed class PersistentLinkSourceColumnAttribute : Attribute
  {
    /// <summary>
    /// AllowMultiple is true, so a class can carry one attribute per column pair in the link table
    /// on the 1 side.
    /// </summary>
    private string _linkColumn;
    private string _referenceColumn;
    private System.Data.DbType _dbType;

    /// <summary>Property to retrieve the name of the column in the link table that stores references to records in the collection's SourceType's table</summary>
    public string LinkColumn { get { return _linkColumn; } }
    /// <summary>Property to retrieve the name of the column in the link table that stores references to records in the collection's ItemType's table</summary>
    public string SourceColumn { get { return _referenceColumn; } }
    /// <summary>Property to retrieve datatype of column.</summary>
    public System.Data.DbType DbType { get { return _dbType; } }

    internal System.Data.Common.DbParameter DbParameter(Type dbParameterType)
    {
      // dbParameterType needs a constructor that takes no arguments and must derive from
      // DbParameter. Only the name and DbType are set, so size and direction keep the provider
      // defaults.
      System.Data.Common.DbParameter parameter = dbParameterType.InvokeMember(null,
        BindingFlags.NonPublic|BindingFlags.Instance|BindingFlags.Public|BindingFlags.CreateInstance,
        null, null, null, System.Globalization.CultureInfo.InvariantCulture) as System.Data.Common.DbParameter;
      // The name is "@C" plus the link column, so "OrderID" gives "@COrderID". Two attributes with
      // the same link column would share a parameter name.
      parameter.ParameterName = "@C" + _linkColumn;
      parameter.DbType = _dbType;
      return parameter;
    }

    /// <summary>Attribute Constructor</summary>
    /// <param name="linkColumn">The name of the column in the link table that stores references to records in the collection's SourceType's table</param>
    /// <param name="sourceColumn">The name of the column in the link table that stores references to records in the collection's ItemType's table</param>
    /// <param name="dbType">Datatype of column</param>
    public PersistentLinkSourceColumnAttribute(string linkColumn, string sourceColumn, System.Data.DbType dbType)
    {
      _linkColumn = linkColumn;
      _referenceColumn = sourceColumn;
      _dbType = dbType;
    }
  }

  /// <summary>Attribute to define column names in the backing table for persistence handling of linkcollection on the N-side.</summary>
  /// <remarks>Attribute to define what columns in a linkcollection that are stored on the N-side</remarks>
  [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
  public sealed class PersistentLinkTargetColumnAttribute : Attribute
  {
    /// <summary>
    /// This mirrors PersistentLinkSourceColumnAttribute for the N side, and AllowMultiple lets a
    /// class list several column pairs.
    /// </summary>
    private string _linkColumn;
    private string _referenceColumn;
    private System.Data.DbType _dbType;

    /// <summary>Property to retrieve the name of the column in the link table that stores references to records in the collection's SourceType's table</summary>
    public string LinkColumn { get { return _linkColumn; } }
    /// <summary>Property to retrieve the name of the column in the link table that stores references to records in the collection's ItemType's table</summary>
    public string TargetColumn { get { return _referenceColumn; } }
    /// <summary>Property to retrieve datatype of column.</summary>
    public System.Data.DbType DbType { get { return _dbType; } }

    internal System.Data.Common.DbParameter DbParameter(Type dbParameterType)
    {
      System.Data.Common.DbParameter parameter = dbParameterType.InvokeMember(null,
        BindingFlags.NonPublic|BindingFlags.Instance|BindingFlags.Public|BindingFlags.CreateInstance,
        null, null, null, System.Globalization.CultureInfo.InvariantCulture) as System.Data.Common.DbParameter;
      // Uses the same "@C" naming as the source column form, so a source and a target attribute
      // with the same link column produce the same parameter name.
      parameter.ParameterName = "@C" + _linkColumn;
      parameter.DbType = _dbType;
      return parameter;
    }

    /// <summary>Attribute Constructor</summary>
    /// <param name="linkColumn">The name of the column in the link table that stores references to records in the collection's SourceType's table</param>
    /// <param name="targetColumn">The name of the column in the link table that stores references to records in the collection's ItemType's table</param>
    /// <param name="dbType">Datatype of column</param>
    public PersistentLinkTargetColumnAttribute(string linkColumn, string targetColumn, System.Data.DbType dbType)
    {
      _linkColumn = linkColumn;
      _referenceColumn = targetColumn;
      _dbType = dbType;
    }
  }
}
