/*
 * Callback reporting current and maximum counts with a status string during database work.
 */
namespace UtilityLibrary
{
    public delegate void SqlDatabaseInterogatorProgressDelegate(int current, int max, string status);
}
