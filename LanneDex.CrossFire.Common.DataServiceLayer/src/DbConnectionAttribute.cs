using System;
using System.Globalization;
using LanneDex.CrossFire.Common.DataServiceLayer.Properties;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
  /// <summary>Attribute for the Dataprovider assembly specifying ADO.NET data provider and its connection string.</summary>
  /// <remarks>Pretty simple attribute used to encapsulate general connection info to be used in many classes within assembly.</remarks>
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
  public sealed class DbConnectionAttribute : Attribute
  {
    /// <summary>Property to list supported data providers.</summary>
    public static string[] SupportedProviders
    {
      get { return _supportedProviders; }
    }

    /// <summary>
    /// _providerName always holds one of the _supportedProviders spellings; the constructors and
    /// the ProviderName setter both keep it that way.
    /// </summary>
    private string _providerName, _connectionString;
    /// <summary>Property to set or retrieve the data provider.</summary>
    /// <remarks>Supported data providers: SQL, ODBC, OLEDB, Oracle (managed and unmanaged).</remarks>
    /// <exception cref="ArgumentException">If data provider does not exist in the supported list.</exception>
    public string ProviderName
    {
      get { return _providerName; }
      set
      {
        string providerNameFound = null;
        for (int i = 0; i < _supportedProviders.Length; i++)
        {
          // The match ignores case under the current culture, and the list's own spelling is
          // stored, so "system.data.odbc" becomes "System.Data.Odbc".
          if (String.Compare(value, _supportedProviders[i], true, CultureInfo.CurrentCulture) == 0)
          {
            providerNameFound = _supportedProviders[i];
            break;
          }
        }
        // A null or unlisted name throws, and the previously stored provider stays as it was.
        if (providerNameFound == null)
        {
          throw new ArgumentException(
            string.Format(CultureInfo.CurrentCulture, Properties.Resources.UNSUPPORTED_PROVIDER, value)
          );
        }
        else
        {
          _providerName = providerNameFound;
        }
      }
    }

    /// <summary>Property to retrieve the connection string.</summary>
    public string ConnectionString
    {
      get { return _connectionString; }
    }

    /// <summary>Property to retrieve and set the schema name.</summary>
    public string SchemaName { get; set; }

    /// <summary>Attribute constructor.</summary>
    /// <param name="connectionString">Connection string to database (read from assembly attribute list).</param>
    public DbConnectionAttribute(string connectionString)
    {
      _connectionString = connectionString;
      // When no ProviderName is given, the first list entry (System.Data.SqlClient) is the
      // default, so keep it first if the list is reordered.
      _providerName = _supportedProviders[0];
    }

    /// <summary>Attribute constructor.</summary>
    /// <param name="connectionString">Connection string to database (read from assembly attribute list).</param>
    /// <param name="schemaName">Schema name (read from assembly attribute list).</param>
    public DbConnectionAttribute(string connectionString, string schemaName)
    {
      _connectionString = connectionString;
      _providerName = _supportedProviders[0];
      SchemaName = schemaName;
    }

    /// <summary>
    /// The static initializer runs before any constructor, so the constructors can index this array
    /// even though it is declared last.
    /// </summary>
    private readonly static string[] _supportedProviders =
    {
      "System.Data.SqlClient", "System.Data.Odbc", "System.Data.OleDb",
      "System.Data.OracleClient", "Oracle.DataAccess.Client"
    };
  }
}
