namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Object IDs the client names in code.
    /// </summary>
    public enum ObjectId
    {
        /// <summary>
        /// The all-readers system group: 066's reader selection offers it beside reader groups
        /// (ObjectID = 1673), as it offers the all-outputs group 1665 beside output groups.
        /// </summary>
        AllReadersGroup = 1673
    }
}
