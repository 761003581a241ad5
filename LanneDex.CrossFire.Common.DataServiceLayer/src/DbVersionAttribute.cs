using System;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
  /// <summary>Attribute for the Dataprovider assembly specifying data schema version information.</summary>
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
  public sealed class DbVersionAttribute : Attribute
  {
    /// <summary>Retrieves and sets the schema name.</summary>
    public string SchemaName { get; set; }

    /// <summary>Retrieves and sets the database revision.</summary>
    public string DBRevision { get; set; }

    /// <summary>Constructor.</summary>
    /// <param name="schemaName">The schema name.</param>
    /// <param name="dbRevision">The database revision.</param>
    public DbVersionAttribute(string schemaName, string dbRevision)
    {
      // Both values are stored as given, with no check for null or empty. The compiler rejects a
      // second use on the same assembly because AllowMultiple is false.
      SchemaName = schemaName;
      DBRevision = dbRevision;
    }
  }
}
