namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    // Message format ids the guard tour screens hand to the journal with a message. A journal
    // message is formatted by its message type and this id (see 085's JournalMessageFormats);
    // the guard tour status formats of 111 (GuardTourFormat0..6) and the plain log message
    // formats start at 0.
    internal static class JournalLogMessageFormats
    {
        // the plain operator log message
        public const int LogMessage = 0;

        // GuardTourFormat0: "Guard Tour '{0}' for Guard '{1}' State changed to '{2}'."
        public const int SecurityAssessStatus = 0;
    }

    internal static class FormatType
    {
        // the operator's start, suspend and resume messages: one NormalMessage item, shown as is
        public const int TransactionalEvents = 0;
    }

    internal static class FormatTypes
    {
        // the operator's log message on a tour: its Original item, shown as is
        public const int Html = 0;
    }

    // Resource ids of 113's SecurityObjects resources the guard tour screens read.
    internal static class ResourceIds
    {
        public const string Type_GuardTourStop = "GuardTourStop";
    }
}
