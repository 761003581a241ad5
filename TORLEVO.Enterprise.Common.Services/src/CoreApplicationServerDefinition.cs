namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// Property names of CoreApplicationServer, used as keys of its rows.
    /// </summary>
    public static class CoreApplicationServerDefinition
    {
        public const string Uri = "Uri";
        public const string ApplicationServerUri = "ApplicationServerUri";
        public const string Status = "Status";
        public const string ClientServerConnectedStatus = "ClientServerConnectedStatus";
    }
}
