namespace LanneDex.NextGen.Common.LogMessageFormats.SecurityObject
{
    /// <summary>
    /// Field names shared by the journal entries about security objects.
    /// </summary>
    public static class SecurityObjectFormat
    {
        public static class FieldNames
        {
            /// <summary>
            /// The class type of the entry's third object (a door, for a visitor's check-in or
            /// check-out at a door); the visitor journal formatter reads it beside
            /// LogThirdJournalObject.
            /// </summary>
            public const string ClassType3 = "LogJournalObjectClassType_3";
        }
    }
}
