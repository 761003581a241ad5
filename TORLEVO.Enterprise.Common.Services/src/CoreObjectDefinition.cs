namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// Property names that every core object shares, used as keys of its rows.
    /// </summary>
    public static class CoreObjectDefinition
    {
        public const string ObjectID = "ObjectID";
    }
}
