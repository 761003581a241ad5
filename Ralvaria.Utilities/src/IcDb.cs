namespace Ralvaria.Utilities
{
    /// <summary>
    /// The database connection helper's contract; cDb is its implementation.
    /// </summary>
    public interface IcDb
    {
        DB_TYPES GetDBType();
        string ConnectionType();
        string ConnectionString();
    }
}
