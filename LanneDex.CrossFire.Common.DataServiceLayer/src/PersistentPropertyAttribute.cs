using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
  /// <summary>Attribute for class properties, mapping properties to database columns (ORM mapping).</summary>
  /// <remarks>Used to say how the properties in the class are mapped to the database table.</remarks>
  [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
  [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
  public sealed class PersistentPropertyAttribute : Attribute, ICloneable
  {
    /// <summary>Function to map the property type to CF Data API.</summary>
    /// <param name="persistentPropertyType">Property type we want mapping for.</param>
    /// <returns>Mapped property type (for CF Data API support).</returns>
    internal static Type PersistentStorageTypeConversion(Type persistentPropertyType)
    {
      // Order matters: TimeSpan, Type and the marker type are matched exactly before the general
      // enum test, and the name test comes last. TimeSpan is stored as long and Type as string.
      if (persistentPropertyType == typeof(TimeSpan))
      {
        return typeof(long);
      }
      if (persistentPropertyType == typeof(Type))
      {
        return typeof(string);
      }
      if (persistentPropertyType == typeof(UDFType.UDFEnumMarker))
      {
        return typeof(string);
      }
      // An enum maps to its underlying type, so an enum declared as byte maps to byte and a plain
      // enum maps to int.
      if (persistentPropertyType.IsEnum)
      {
        return Enum.GetUnderlyingType(persistentPropertyType);
      }
      // The prefix match ignores case through invariant upper-casing, so "UdfRuntimeEnum1" also
      // maps to string.
      if (persistentPropertyType.Name.ToUpper(CultureInfo.InvariantCulture).StartsWith("UDFRUNTIMEENUM"))
      {
        // Runtime enums should always map to a string data type
        return typeof(string);
      }
      // Any other type passes through unchanged.
      return persistentPropertyType;
    }

    /// <summary>
    /// Only members marked [DataMember] are part of the data contract.
    /// </summary>
    [DataMember]
    private DateTimeKind _dateTimeKind;
    /// <summary>Property to set or retrieve DateTimeKind of a property.</summary>
    public DateTimeKind DateTimeKind
    {
      get { return _dateTimeKind; }
      set { _dateTimeKind = value; }
    }

    /// <summary>Whether the column holds its date and time in UTC.</summary>
    public bool IsUTC { get; set; }

    /// <summary>How much of a date and time value the column keeps.</summary>
    public DateTimePrecisionKind DateTimePrecisionKind { get; set; }

    [DataMember]
    private string _sourceColumn;
    /// <summary>Property to set or retrieve column name of the type property in its data table.</summary>
    public string SourceColumn
    {
      get { return _sourceColumn; }
      internal set { _sourceColumn = value; }
    }

    [DataMember]
    private string _statusUpdateColumn;
    /// <summary>Property to map this property to a last modified date column in the underlying data table.</summary>
    /// <remarks>May be relevant depending on data adapter logic.</remarks>
    public string StatusLastModifiedColumn
    {
      get { return _statusUpdateColumn; }
      set { _statusUpdateColumn = value; }
    }

    [DataMember]
    private DbType _dbType;
    /// <summary>Property to set or retrieve database type.</summary>
    public DbType DbType
    {
      get { return _dbType; }
      set { _dbType = value; }
    }

    /// <summary>Property to set or retrieve database specific size (size is only valid for character types: size in chars).</summary>
    [DataMember]
    private int _size;
    /// <summary>
    /// Only the four string DbTypes accept a size; for any other DbType the assignment is silently
    /// ignored. DbType must therefore be set first, which the constructor already does for named
    /// arguments.
    /// </summary>
    public int Size
    {
      get { return _size; }
      set
      {
        if (_dbType == DbType.AnsiStringFixedLength || _dbType == DbType.StringFixedLength || _dbType == DbType.String || _dbType == DbType.AnsiString)
        {
          _size = value;
        }
      }
    }

    /// <summary>Property to set or retrieve database specific precision (for decimal types only).</summary>
    [DataMember]
    private byte _precision;
    /// <summary>
    /// Precision and Scale are accepted only when DbType is Decimal; otherwise they stay 0.
    /// </summary>
    public byte Precision
    {
      get { return _precision; }
      set
      {
        if (_dbType == DbType.Decimal)
        {
          _precision = value;
        }
      }
    }

    /// <summary>Property to set or retrieve database specific scale (for decimal types only).</summary>
    [DataMember]
    private byte _scale;
    public byte Scale
    {
      get { return _scale; }
      set
      {
        if (_dbType == DbType.Decimal)
        {
          _scale = value;
        }
      }
    }

    [DataMember]
    private bool _isPrimaryKey;
    /// <summary>Property to set or retrieve a flag if this property is a primary key or not.</summary>
    public bool PrimaryKey
    {
      get { return _isPrimaryKey; }
      set
      {
        // Making a property a key forces its companion flags: it is not nullable unless auto
        // generated, it is read only, and it has no default, no delayed read and no volatility.
        // Setting the key to false clears none of these.
        _isPrimaryKey = value;
        if (_isPrimaryKey)
        {
          if (_isAutoGenerated)
          {
            _isNullable = true;               // null identity value upon insert
          }
          else
          {
            _isNullable = false;              // all primary key values must be non-null
          }
          _isReadOnly = true;                 // primary key may never be altered
          _hasDefault = false;
          _isDelayedRead = false;             // primary key will always be loaded
          _isVolatile = false;                // save must look up pk constraint
        }
      }
    }

    private object _defaultValue;
    /// <summary>Property to set or retrieve a default value for a property (mapped with the same name for the type column in the data table).
    /// It will be used on for example 'Insert' command, may be called with arguments where we do not want to set the value for a property.</summary>
    public object DefaultValue
    {
      get { return _defaultValue; }
      set
      {
        // DBNull.Value together with HasDefaultValue false means no default was given, which is
        // the state the constructor starts in.
        if (_isPrimaryKey)
        {
          _defaultValue = null;               // preventing primary key defaults
          _hasDefault = false;
        }
        else
        {
          // A null default is stored as DBNull.Value, so HasDefaultValue is true and the default
          // is a database null.
          _defaultValue = value != null ? value : DBNull.Value;
          _hasDefault = true;
        }
      }
    }

    [DataMember]
    private bool _isIndex;
    /// <summary>Property to set or retrieve a flag if this property is an index or not.</summary>
    public bool IsIndex
    {
      get { return _isIndex; }
      set { _isIndex = value; }
    }

    [DataMember]
    private bool _isNullable;
    /// <summary>Property to tell us if the property may contain null value or not.</summary>
    /// <remarks>Depending if property is a primary key property or an auto generated one we will have
    /// null value accepted only in a few scenario's (read auto generated property and auto generated primary key property set).</remarks>
    public bool Nullable
    {
      get { return _isNullable; }
      set
      {
        if (_isPrimaryKey)
        {
          if (_isAutoGenerated)
          {
            _isNullable = true;                     // auto generated means database default identity field value so NULL is accepted
          }
          else
          {
            _isNullable = false;                    // primary key and NO auto generated values property => NOT NULL
          }
        }
        else
        {
          _isNullable = value;
        }
      }
    }

    /// <summary>Property to tell us if the backing database column type is ANSI nullable or not.</summary>
    public bool DBNullable { get; set; }

    [DataMember]
    private bool _isVolatile;
    /// <summary>Property to set or retrieve a flag if this property is a volatile (not mapped to database column, but needed for bookkeeping in the implementation eg.) or not.</summary>
    /// <remarks>Very handy if we need a property to keep track of its status with but no requirement for backing the data up in a database table column.</remarks>
    public bool Volatile
    {
      get { return _isVolatile; }
      set
      {
        _isVolatile = value;
        if (_isAutoGenerated || _isPrimaryKey || _isReadOnly) // can only be saved in the database
        {
          _isVolatile = false;
        }
      }
    }

    [DataMember]
    private bool _isAutoGenerated;
    /// <summary>Property to set or retrieve a flag if this property is an auto generated one eg. database default identity field).</summary>
    /// <remarks>May be used in "multi table" bridge type scenarios.</remarks>
    public bool AutoGenerated
    {
      get { return _isAutoGenerated; }
      set
      {
        _isAutoGenerated = value;
        if (_isAutoGenerated)
        {
          // Auto generated forces nullable so an insert may pass null for the database to fill.
          // Setting it to false leaves nullability as it was.
          _isNullable = true;                       // null identity value upon insert
          _isVolatile = false;                      // identity/auto-generated values are (of course) explicitly saved in the database
        }
      }
    }

    [DataMember]
    private bool _isDelayedRead;
    /// <summary>Property to set or retrieve a flag if this property should be read on demand (delayed) or not.</summary>
    /// <remarks>May be very handy using delayed reading of property value in case of database column with large data values (images for example).</remarks>
    public bool DelayedRead
    {
      get { return _isDelayedRead; }
      set
      {
        // Key columns are always loaded eagerly, whatever value is passed.
        if (_isPrimaryKey)
        {
          _isDelayedRead = false;                   // we do not delay read primary keys
        }
        else
        {
          _isDelayedRead = value;
        }
      }
    }

    [DataMember]
    private DbType _originalDbType;
    /// <summary>Retrieves the original set value for this instance.</summary>
    /// <remarks>If unset, the original Value shouldd be the one set on property "DbType"</remarks>
    public DbType OriginalDbType
    {
      // Holds the DbType given to the constructor; the DbType setter never changes it.
      get
      {
        return _originalDbType;
      }
    }

    /// <summary>Tells the framework to use SQL's default constraint instead of
    /// using the CF Data API to serve the default value.</summary>
    public bool NoCoreDefault { get; set; }

    /// <summary>Reserved for flagging properties that should not be synchronized to the next level hop.</summary>
    public bool InternalOnly { get; set; }

    [DataMember]
    private string _propertyName;
    /// <summary>Property to set or retrieve property name in the code the attribute is used in.</summary>
    public string PropertyName
    {
      get { return _propertyName; }
      internal set { _propertyName = value; }
    }

    [DataMember]
    private bool _hasDefault;
    /// <summary>Property to retrieve a flag if this property has a default value or not.</summary>
    internal bool HasDefaultValue
    { get { return _hasDefault; } }

    [DataMember]
    private bool _isReadOnly;
    /// <summary>Property to retrieve a flag if this property is mutable or not.</summary>
    /// <remarks>Primary keys can not be changed after instantiation - this is a runtime check supported by the data flow.</remarks>
    public bool ReadOnly
    {
      get { return _isReadOnly; }
      internal set { _isReadOnly = value; }
    }

    /// <summary>Property to flag if this property should be autogenerated by SQL with the new SEQUENTIAL_GUID function: true = autogenerated.</summary>
    /// <remarks>Only applicable to DbType.Guid</remarks>
    public bool SequentialID { get; set; }

    /// <summary>Function to retrieve property data type by database type.</summary>
    internal Type DataType { get { return _dataType[(int)_dbType]; } }
    /// <summary>Attribute to tell us if this property is part of a UDF or not.</summary>
    [DataMember]
    public bool isUDF { get; internal set; }
    /// <summary>In case the property class ships with the type from which it is autogenerated, this property will tell us that. Effectively, this is always the case with UDFs.</summary>
    [DataMember]
    public int UdfPartition { get; internal set; }
    /// <summary>Property to tell us if this property is SDK managed identity or not.</summary>
    /// <remarks>SDK managed identities are primary key, autogenerated int identity columns.</remarks>
    public bool isSDKManagedIdentity { get { return this.AutoGenerated && this.PrimaryKey && this.DataType == typeof(int); } }
    /// <summary>Function to generate database meta data object and initialize it (by invoking what's required).</summary>
    /// <param name="dbParameterType">Type of the desired database field meta data object.</param>
    /// <returns>Database field meta data object.</returns>
    /// <remarks>Funciton used for polymorphic database meta data support.</remarks>
    internal IDbDataParameter DbParameter(Type dbParameterType)
    {
      // dbParameterType needs a constructor that takes no arguments and must implement
      // IDbDataParameter. Creating it through reflection lets any provider's parameter type be
      // used.
      IDbDataParameter parameter = dbParameterType.InvokeMember(null,
        BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance,
        null, null, null, CultureInfo.InvariantCulture) as IDbDataParameter;
      parameter.SourceColumn = _sourceColumn;
      try
      {
        // If the provider rejects the DbType, the parameter keeps its own default type.
        parameter.DbType = _dbType;
      }
      catch (ArgumentException)
      {	// to allow Oracle CursorType.RefCursor in Procedures
      }
      // A size of -1 from the constructor, or 0, leaves the provider's size untouched.
      if (_size > 0)
      {
        parameter.Size = _size;
      }
      try
      {
        // IsNullable is set by reflection because IDataParameter exposes it only as a getter. A
        // provider without a setter keeps its own default.
        dbParameterType.InvokeMember("IsNullable", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty,
          null, parameter, new object[] { _isNullable }, CultureInfo.InvariantCulture);
      }
      catch (Exception)
      { } // to allow Oracle CursorType.RefCursor in Procedures
      return parameter;
    }

    /// <summary>Retrieves and sets the Type that this property belongs to.</summary>
    internal Type TypeOwner { get; set; }

    public override string ToString()
    {
      // Produces, for example, "Amount : Owner [Invoice]", or "Owner [NULL]" before TypeOwner is
      // set.
      return String.Format("{0} : Owner [{1}]", PropertyName, TypeOwner != null ? TypeOwner.Name : "NULL");
    }

    /// <summary>Attribute constructor.</summary>
    /// <param name="sourceColumn">Database table column name that contains persistent data for the property we define this attribute for.</param>
    /// <param name="dbType">Database type (more or less a 1:1 mapping with .NET type) of the database column that contains persistent data for the property.</param>
    public PersistentPropertyAttribute(string sourceColumn, DbType dbType)
    {
      // Columns start nullable, with no size and no default. DBNull.Value here does not set
      // HasDefaultValue.
      _isNullable = true;
      _sourceColumn = sourceColumn;
      _dbType = dbType;
      _defaultValue = DBNull.Value;
      _size = -1;
      // Kept separately so the constructor value stays visible after later DbType changes.
      _originalDbType = dbType;
    }

    /// <summary>Attribute constructor with the column's nullability.</summary>
    public PersistentPropertyAttribute(string sourceColumn, DbType dbType, bool nullable)
      : this(sourceColumn, dbType)
    {
      Nullable = nullable;
    }

    /// <summary>Attribute constructor with the column's nullability and index flag.</summary>
    public PersistentPropertyAttribute(string sourceColumn, DbType dbType, bool nullable, bool isIndex)
      : this(sourceColumn, dbType, nullable)
    {
      IsIndex = isIndex;
    }

    /// <summary>Attribute constructor with the column's size (in chars) and nullability.</summary>
    public PersistentPropertyAttribute(string sourceColumn, DbType dbType, int size, bool nullable)
      : this(sourceColumn, dbType, nullable)
    {
      Size = size;
    }

    /// <summary>Attribute constructor with the column's size, nullability and default value.</summary>
    public PersistentPropertyAttribute(string sourceColumn, DbType dbType, int size, bool nullable, object defaultValue)
      : this(sourceColumn, dbType, size, nullable)
    {
      DefaultValue = defaultValue;
    }

    /// <summary>Attribute constructor with the column's nullability, size and index flag.</summary>
    public PersistentPropertyAttribute(string sourceColumn, DbType dbType, bool nullable, int size, bool isIndex)
      : this(sourceColumn, dbType, size, nullable)
    {
      IsIndex = isIndex;
    }

    /// <summary>Attribute constructor.</summary>
    public PersistentPropertyAttribute(string fkTypeFullName, string foreignProp)
    {
      // This is the foreign-link form, and no column or DbType is given. IsFKPropertyGet is true
      // only when both strings are non-empty.
      ForeignLinkType = fkTypeFullName;
      ForeignProp = foreignProp;
      // Used for Foreign Key Attributes that the object only will read.
      ReadOnly = true;
      // Goes through the Nullable setter; PrimaryKey is false at this point, so the value is taken
      // as is.
      Nullable = true;
    }

    internal bool IsFKPropertyGet
    {
      get { return !String.IsNullOrEmpty(ForeignLinkType) && !String.IsNullOrEmpty(ForeignProp); }
    }

    internal string ForeignLinkType { get; set; }
    internal string ForeignProp { get; set; }

    /// <summary>Funciton to perform a deep copy clone of the object.</summary>
    /// <returns>The cloned and initialized instance of current type.</returns>
    public object Clone()
    {
      // The constructor sets DbType first, so the guarded Size, Precision and Scale setters accept
      // the copied values.
      PersistentPropertyAttribute clonedAttribute = new PersistentPropertyAttribute(this.SourceColumn, this.DbType);
      clonedAttribute.AutoGenerated = this.AutoGenerated;
      clonedAttribute.DateTimeKind = this.DateTimeKind;
      if (this.HasDefaultValue)
      {
        clonedAttribute.DefaultValue = this.DefaultValue;
      }
      clonedAttribute.DelayedRead = this.DelayedRead;
      clonedAttribute.IsIndex = this.IsIndex;
      clonedAttribute.Nullable = this.Nullable;
      clonedAttribute.Precision = this.Precision;
      clonedAttribute.PrimaryKey = this.PrimaryKey;
      clonedAttribute.PropertyName = this.PropertyName;
      clonedAttribute.ReadOnly = this.ReadOnly;
      clonedAttribute.Scale = this.Scale;
      clonedAttribute.Size = this.Size;
      clonedAttribute.TypeOwner = this.TypeOwner;
      clonedAttribute.Volatile = this.Volatile;
      clonedAttribute.ForeignLinkType = this.ForeignLinkType;
      clonedAttribute.ForeignProp = this.ForeignProp;
      clonedAttribute.isUDF = this.isUDF;
      clonedAttribute.UdfPartition = this.UdfPartition;
      clonedAttribute.SequentialID = this.SequentialID;
      clonedAttribute.NoCoreDefault = this.NoCoreDefault;
      clonedAttribute.InternalOnly = this.InternalOnly;
      clonedAttribute.DBNullable = this.DBNullable;
      clonedAttribute.StatusLastModifiedColumn = this.StatusLastModifiedColumn;
      return clonedAttribute;
    }

    /// <summary>
    /// Indexed by the numeric DbType value, so entries must stay in DbType enum order. For example,
    /// DbType.Int32 (11) gives int, which isSDKManagedIdentity relies on.
    /// </summary>
    private static Type[] _dataType =
      {
        typeof(string),       // AnsiString
        typeof(byte[]),       // Binary
        typeof(byte),         // Byte
        typeof(bool),         // Boolean
        typeof(decimal),      // Currency
        typeof(DateTime),     // Date
        typeof(DateTime),     // DateTime
        typeof(decimal),      // Decimal
        typeof(double),       // Double
        typeof(Guid),         // Guid
        typeof(short),        // Int16
        typeof(int),          // Int32
        typeof(long),         // Int64
        typeof(object),       // Object
        typeof(object),       // SByte
        typeof(float),        // Single
        typeof(string),       // String
        typeof(DateTime),     // Time
        typeof(ushort),       // UInt16
        typeof(uint),         // UInt32
        typeof(ulong),        // UInt64
        typeof(object),       // VarNumeric
        typeof(string),       // AnsiStringFixedLength
        typeof(string),       // StringFixedLength
        typeof(object),       // Xml
        typeof(string),       // Text
        typeof(DateTime),     // DateTime2
        typeof(DateTimeOffset)// DateTimeOffset
      };
  }
}
