namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Panel action codes of an input (PanelActionAttribute): arm and disarm, the codes Input and
    /// CC8xInput give.
    /// </summary>
    public static class PanelActions
    {
        public const int INP_ARM = 18;

        public const int INP_DISARM = 19;
    }
}
