namespace LanneDex.CrossFire.Client.NavigationFramework
{
    /// <summary>
    /// Values of a dynamic view's DataQualifier: a positive value is the ObjectID of the Query the view runs.
    /// </summary>
    public static class DataSetQualifier
    {
        /// <summary>No stored query: the view runs its own query expression or where clause as given.</summary>
        public const int FinalQuery = 0;
    }
}
