namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    /// Values of a dynamic view's DataQualifier: a positive value is the ObjectID of the Query the view runs.
    /// </summary>
    public static class DynamicViewDataQualifier
    {
        /// <summary>No stored query: the view runs its own query expression, over the real objects it finds.</summary>
        public const int RealOnly = 0;
    }
}
