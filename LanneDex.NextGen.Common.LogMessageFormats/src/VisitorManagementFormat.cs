/*
 * Base for the visitor management formats. It holds the check-in action codes used as MessageId,
 * the reject codes for failed check-ins, and the custom tag names.
 */
using Resources = LanneDex.NextGen.Common.LogMessageFormats.Properties.Resources;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Xml.Serialization;

namespace LanneDex.NextGen.Common.LogMessageFormats 
{
    /// <summary>
    /// Represents a base class for Visitor Management Activity Log Format descriptions.
    /// </summary>
    public class VisitorManagementFormat : MessageFormatBase
    {
        /// <summary>
        /// Values run from 1 to 5. VisitorActionCode in VisitorManagementActivity wraps this enum
        /// for the ActionCode query.
        /// </summary>
        [XmlRoot(Namespace = "VisitorManagement")]
        public enum JournalLogActionCode : int
        {
            CheckedIn = 1,
            CheckedOut = 2,
            CheckedInAtDoor = 3,
            CheckedOutAtDoor = 4,
            CheckInFailed = 5,
        }

        public enum JournalLogCheckInRejectCode : int
        {
            NoScheduledVisits = 1,
            AmbiguousVisit = 2,
            LostOrStolenCardIsUsed = 3,
            InvalidCardIsUsed = 4,
            Disabled = 5
        }

        #region Public Members

        // Custom XmlData Tags
        public const string TAG_ActionCode = "ActionCode";
        /// <summary>
        /// Const tag names are inlined into referencing assemblies at compile time, so changing a
        /// value means rebuilding them.
        /// </summary>
        public const string TAG_LogThirdJournalObject = "LogThirdJournalObject";
        public const string TAG_LogCheckInRejectCode = "LogCheckInRejectCode";

        #endregion
    }
}
