namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Journal format numbers that objects pass to JournalFormatObjects.FormatId.
    /// </summary>
    public static class JournalMessageID
    {
        /// <summary>
        /// A document's content journaled as an object owned by its document (the owned-object
        /// format, 1000100).
        /// </summary>
        public const int DocumentBase = 1000100;

        /// <summary>
        /// A change of a reference to a named object (1000100) and to an unnamed one (1000101).
        /// </summary>
        public const int EntityReferenceChangedMessageType_1000100 = 1000100;
        public const int EntityReferenceChangedMessageType_1000101 = 1000101;

        /// <summary>
        /// A reference from one object to another, journaled with the second object's name
        /// (1000100) and without it (1000102), as 113's link records give them.
        /// </summary>
        public const int ReferenceWithName = 1000100;
        public const int ReferenceNoName = 1000102;
    }
}
