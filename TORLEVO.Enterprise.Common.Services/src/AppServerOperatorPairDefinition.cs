namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// Property names of AppServerOperatorPair, used as keys of its rows.
    /// </summary>
    public static class AppServerOperatorPairDefinition
    {
        public const string AppServerID = "AppServerID";
    }
}
