namespace Ralvaria.Utilities
{
    /// <summary>
    /// Database providers that cDb tells apart by their provider names.
    /// </summary>
    public enum DB_TYPES
    {
        UNSPECIFIED = 0,
        SQLITE,
        OLEDB,
        SQLSERVER,
        MYSQL,
        ODBC
    }
}
