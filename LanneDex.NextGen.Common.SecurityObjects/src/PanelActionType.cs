namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Panel action codes (PanelActionAttribute) an iSTAR input offers beyond arm and disarm: the
    /// reader tamper action and the input mode change. They follow Input's 18/19 and Output's 20/21.
    /// </summary>
    public static class PanelActionType
    {
        public const int ReaderTamper = 22;

        public const int InputModes = 23;
    }
}
