/*
 * Defines the card-rejection journal message formats. A base class holds the shared tag names and
 * the reject-code enum, and each subclass fixes its IDs, translation key, default template and
 * ordered tag list. Each {n} in a default template matches the entry at index n of that class's
 * MessageItemTags, so a template and its list have to change together. Some formats also return
 * XML option strings whose FormatID values name other formats in this set, each differing by the
 * CHUID or Options tag. No instance state is kept: every getter returns a literal or builds a new
 * value on each read.
 */
using System;
using LanneDex.CrossFire.Common.Shared.Global;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    //=======================================================================================================
    // 'CardRejectedFormat' is a class that defines the message templates for logs/journals
    //
    // The message template properties must be overridden by the format ID classes that inherit from
    // this message class base
    //
    // ObjectID   - the associated object ID for this message format ** MUST BE UNIQUE **
    // MessageId  - the message ID for this message format ** MUST BE UNIQUE **
    // FormatKey  - The string resource tag name of the message format for language translation
    // DefaultFormatString - The default message template format string. These are used when no
    //                       translation is required, such as reporting logs look up
    // MessageItemTags - An array of meta data that defines the element/message ID and message tags
    //                      included in this log message
    // 
    //=======================================================================================================
    public class CardRejectedFormat : MessageFormatBase
    {
        /// <summary>
        /// Tag names used by the subclasses' MessageItemTags and option strings.
        /// </summary>
        public const string TAG_Access_RejectCode = "RejectCode";
        public const string TAG_Access_Direction = "Direction";
        /// <summary>
        /// The value "Options" is also written literally as &lt;Tag&gt;Options&lt;/Tag&gt; inside
        /// the MessageOptions XML of formats 0, 2 and 3, so renaming it here alone would leave the
        /// two out of step.
        /// </summary>
        public const string TAG_Access_Options = "Options";
        /// <summary>
        /// CHUID is a listed tag only in formats 1, 6 and 8; formats 0, 2 and 3 name it only inside
        /// their MessageOptions and ConfigurationOptions strings.
        /// </summary>
        public const string TAG_Access_Chuid = "CHUID";
        public const string TAG_Access_Area = "Area";
        /// <summary>
        /// This TAG_ constant and the plain constant below hold different strings, so they are not
        /// interchangeable.
        /// </summary>
        public const string TAG_AreaLockoutTimeRemaining = "AreaLockTimeRemaining";
        public const string AreaLockoutTimeRemaining = "AreaLockoutTimeRemaining";
        /// <summary>
        /// EnteringArea and EscortOptionDec are not tag names; they go in as the third
        /// FormatTagData argument of the Area and escort entries in every format.
        /// </summary>
        public const string EnteringArea = "EnteringArea";
        public const string TAG_EscortOptions = "EscortOptions";
        public const string EscortOptionDec = "EscortOptionDec";

        /// <summary>
        /// Reject codes with explicit values from 1 to 79, each marked with a
        /// JournalLogCardRejectCodeAttribute that carries a logMethod value. Because the numbers
        /// are explicit, reordering members leaves their values unchanged. A new member takes the
        /// next free number, 80, and gets its own attribute like the rest. Most members carry
        /// logMethod.None. The exceptions are Admit, AreaLockout and seven members marked Access
        /// alone.
        /// </summary>
        public enum JournalLogCardRejectCode
        {
            /// <summary>
            /// Admit is the only member whose attribute joins two logMethod values, Access and
            /// Dual, with the | operator.
            /// </summary>
            [JournalLogCardRejectCodeAttribute(logMethod.Access | logMethod.Dual)]
            Admit = 1,
            /// <summary>
            /// One of seven members tagged logMethod.Access alone; the others are NoCard,
            /// MisConfigured's neighbour Misconfigured, RdrRptMisread, NotTime, UnknownPIN and
            /// UnassignedCredential.
            /// </summary>
            [JournalLogCardRejectCodeAttribute(logMethod.Access)]
            UnknownCard = 2,  //Card or SW card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            Clearance = 3,    //Card validity zone
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            FacilityCode = 4,     //Card or SW card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            SiteCode = 5,      //Card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            PIN = 6,          //Card or SW card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            IssueCode = 7,     //Card or SW card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            Lost = 8,         //Card or SW card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            Disabled = 9,      //Card or SW card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            Expired = 10,       //Card or SW card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            NotActivited = 11,  //Card or SW card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            NotDownloaded = 12, //Card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            IllegalRejectCode = 13, //Card or SW card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            Misread = 14,       //Card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            Tailgate = 15,      //Card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            Passback = 16,      //Card or SW card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            TimedAntipassback = 17,     //Card or SW card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            Floor = 18,        //Card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            LinkedAsset = 19,       //Card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            InvalidEscort = 20,     //Card or SW card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            NoEscort = 21,          //Card or SW card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            UnknownCommand = 22,    //Comms only
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            CommandDisabled = 23,   //Comms only
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            Door = 24,              //SW card only
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            Permission = 25,        //SW card only
            [JournalLogCardRejectCodeAttribute(logMethod.Access)]
            NoCard = 26,            //Door forced, request to exit
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            NoPin = 27,             //None of perspective level access access level has PIN type
            [JournalLogCardRejectCodeAttribute(logMethod.Access)]
            Misconfigured = 28,     //(No Card) Card Type Support None
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            CommandFormat = 29,     //Invalid command format
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            Timeout = 30,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            KPCNotEnabled = 31,     //Keypad Command not Enabled
            [JournalLogCardRejectCodeAttribute(logMethod.Access)]
            RdrRptMisread = 32,     //Reading device reports a misread
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            ExpClearance = 33,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            ActClearance = 34,

            /// <summary>
            /// The only member whose attribute uses logMethod.Area.
            /// </summary>
            [JournalLogCardRejectCodeAttribute(logMethod.Area)]
            AreaLockout = 35,      //Area Entry failed because of Area Lockout

            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            CardStatus = 36,       //Card declared OFF by system
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            AreaMaximum = 37,      //Card not accepted because area maximum would be exceeded
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            AreaMinimum = 38,      //Exit rejected because minimum occupancy required for area
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            AreaPGroupMax = 39,    //Card not accepted because area maximum would be exceeded
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            AreaPGroupMin = 40,    //Card cannot exit pGroup, because too few remaining
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            AreaMixPerson = 41,    //Card not accepted (mix of people does not support)
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            AreaMixPGroup = 42,    //Card not accepted (mix of people and persons groups not supported)
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            AreaNotInPGroup = 43,  //Card not found in pGroup on Exit
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            AreaNoSupervisor = 44, //Card not accepted because of no supervisor
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            AreaNoEscort = 45,     //Card not accepted because escorted required
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            AreaUnattendedSuper = 46, //Exit rejected because area has supervisor required
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            AreaUnattendedEscortedVisitor = 47,    //Exit rejected because unattended escorted visitor
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            AreaCountMismatch = 48,    //Card not accepted because area count mismatch
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            AreaPGCountMismatch = 49,   //Card not accepted because pGroup count mismatch
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            Busy = 50,                 //Card or SW card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            CarpoolDriverMismatch = 51, //Card not accepted because carpool driver mismatch
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            GAPBPassbackCommFailure = 52,   //Card not accepted due to comm failure in GAPB
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            CardDisabled = 53, //Access is denied because the CARD is disabled.
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            Stolen = 54,     //Badge was marked as stolen
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            MultipleCard = 55,  //Multiple card were found on reader, and Multi-Card support is set to None
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            ExtendedCard = 56,
            [JournalLogCardRejectCodeAttribute(logMethod.Access)]
            NotTime = 57,   //Access has been rejected for a card user that is not assigned a card
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            ISCNotTime = 58,    //Request to exit has been rejected for a card user that is not assigned a card
            [JournalLogCardRejectCodeAttribute(logMethod.Access)]
            UnknownPIN = 59,    //Access has been rejected for a card user that is not assigned a card - Pin.

            /// <summary>
            /// From 60 to 79, only UnassignedCredential carries logMethod.Access; the others all
            /// carry None.
            /// </summary>
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            AccessLevel = 60, //Credential assigned to an access level that is deleted from the system
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            AfterHoursNotEnabled = 61,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            AfterHoursNotEnabledForReader = 62,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            DoubbleSwipePriorityFail = 63,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            DoubleSwipeLock = 64,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            DoubleSwipeUnlock = 65,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            DoubleSwipeFail = 66,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            WASUnknownPin = 67,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            Pending = 68,   
            [JournalLogCardRejectCodeAttribute(logMethod.Access)]
            UnassignedCredential = 69,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            BLEBadHashCode = 70,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            BLECredentialNotFound = 71,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            RandomScreenSelection = 72,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            TwoManRuleFail = 73,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            TwoManRuleNoSecondCard = 74,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            TimedPassThroughViolation = 75,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            DualAuthDenied = 76,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            DualAuthTimedOut = 77,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            DualAuthNotEnrolled = 78,
            [JournalLogCardRejectCodeAttribute(logMethod.None)]
            DualAuthProviderDenied = 79,

        }

    }

    /// <summary>
    /// Format 0 names both the primary and the secondary object but has no CHUID tag. Its seven
    /// tags fill {0} to {6}.
    /// </summary>
    public class CardRejectedFormat0 : CardRejectedFormat
    {
        /// <summary>
        /// ObjectID is fixed per class. The ObjectIDs in this file are 7, 8, 50 to 54, 57 and 58,
        /// all distinct. They do not follow MessageId order: format 5 has 53 and format 6 has 52.
        /// </summary>
        public override int ObjectID { get { return 7; } }
        /// <summary>
        /// MessageId always equals the class name suffix and the ending of FormatKey, here 0 and
        /// _0. The FormatID values in the option strings refer to these numbers.
        /// </summary>
        public override int MessageId { get { return 0; } }

        public override string FormatKey { get { return "CardRejectedFormatString_0"; } }
        public override string DefaultFormatString
        {
            // Trace with holder 'H', reader 'R', direction In, code Lost, options O, area A and
            // escort E. The result is "Rejected (Lost) 'H' E at 'R' In (O)A.". No space comes
            // before {5}, so any separator before the area text has to come from the value itself.
            get { return "Rejected ({3}) '{0}' {6} at '{1}' {2} ({4}){5}."; }
        }

        /// <summary>
        /// The array is built anew on each read, so a caller that changes it does not affect the
        /// next one. Order is what links an entry to its placeholder. Direction, reject code,
        /// options and escort are marked Resource, while the object names and the area are marked
        /// None.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_RejectCode, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Options, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.None, EnteringArea),
                    new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource, EscortOptionDec),
                }.ToArray();
            }
        }
        /// <summary>
        /// Builds an Options XML list. Each Option carries NotExist, a target FormatID and one or
        /// more Tag names. The first entry pairs CHUID and Options with FormatID 5, whose tag list
        /// is this one's without Options. The other two pair CHUID alone with 10 and Options alone
        /// with 11.
        /// </summary>
        public override string MessageOptions
        {
            get
            {
                // Concatenating the bool true into a string renders it as True, so each attribute
                // reads NotExist="True".
                string doubleQuote = "\"";
                string option = "<Options>" +
                          "<Option NotExist=" + doubleQuote + true + doubleQuote + "> <FormatID>5</FormatID> <Tag>" + TAG_Access_Chuid + "</Tag> <Tag>Options</Tag></Option>";
                // Each += appends one Option with a leading space, so the string grows in order:
                // first, second, third.
                option += " <Option NotExist=" + doubleQuote + true + doubleQuote + "> <FormatID>10</FormatID> <Tag>" + TAG_Access_Chuid + "</Tag> </Option>";
                // This last append also closes the root Options element, so any new Option has to
                // be added before it.
                option += " <Option NotExist=" + doubleQuote + true + doubleQuote + "> <FormatID>11</FormatID> <Tag>Options</Tag> </Option> </Options>";
                return option;
            }
        }
        /// <summary>
        /// Pairs the DisplayCardInJournal setting and the CHUID tag with format 1. Format 1's tag
        /// list is this one's with CHUID inserted at index 4.
        /// </summary>
        public override string ConfigurationOptions
        {
            get
            {
                return "<Options> <Option><FormatID>1</FormatID><Configuration>DisplayCardInJournal</Configuration><Tag>" + TAG_Access_Chuid + "</Tag></Option></Options>";
            }
        }
        public override string ResourceName
        {
            get
            {
                // GetType() returns the runtime type, so the assembly is the one that defines the
                // concrete class, not the base. For an assembly whose simple name is Foo, the
                // result is "Foo.Properties.Resources".
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }

    /// <summary>
    /// Format 1 is format 0 with CHUID inserted at index 4. This moves Options, Area and escort to
    /// {5}, {6} and {7}. CHUID is marked None, like the object names.
    /// </summary>
    public class CardRejectedFormat1 : CardRejectedFormat
    {
        public override int ObjectID { get { return 8; } }
        public override int MessageId { get { return 1; } }

        public override string FormatKey { get { return "CardRejectedFormatString_1"; } }
        public override string DefaultFormatString
        {
            // With CHUID 123 and the format 0 sample values, this gives "Rejected (Lost) 'H' (123)
            // E at 'R' In (O)A.". The CHUID follows the holder in parentheses.
            get { return "Rejected ({3}) '{0}' ({4}) {7} at '{1}' {2} ({5}){6}."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_RejectCode, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Chuid, LogFormatTranslationOptions.None),
                    new FormatTagData(TAG_Access_Options, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.None, EnteringArea),
                    new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource,EscortOptionDec),
                }.ToArray();
            }
        }
        /// <summary>
        /// Resolves the same way as format 0's ResourceName: by the assembly of the runtime type.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }

    /// <summary>
    /// Format 2 has no PrimaryObjectName entry, so index 0 is the secondary object and each later
    /// tag sits one lower than in format 0. The template shows "access request" where other formats
    /// show a holder.
    /// </summary>
    public class CardRejectedFormat2 : CardRejectedFormat
    {
        public override int ObjectID { get { return 50; } }
        public override int MessageId { get { return 2; } }

        public override string FormatKey { get { return "CardRejectedFormatString_2"; } }
        public override string DefaultFormatString
        {
            // With the format 0 sample values, the template gives "Rejected (Lost) E access
            // request at 'R' In (O)A.".
            get { return "Rejected ({2}) {5} access request at '{0}' {1} ({3}){4}."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource),

                    new FormatTagData(TAG_Access_RejectCode, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Options, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.None, EnteringArea),
                    new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource,EscortOptionDec),
                }.ToArray();
            }
        }
        /// <summary>
        /// Same shape as format 0's options, but the first entry names format 7, which is this tag
        /// list without Options. The other two entries name 13 and 14.
        /// </summary>
        public override string MessageOptions
        {
            get
            {
                string doubleQuote = "\"";
                string option = "<Options>" +
                          "<Option NotExist=" + doubleQuote + true + doubleQuote + "> <FormatID>7</FormatID> <Tag>" + TAG_Access_Chuid + "</Tag> <Tag>Options</Tag></Option>";
                // This entry lists only CHUID, and the next one lists only Options.
                option += " <Option NotExist=" + doubleQuote + true + doubleQuote + "> <FormatID>13</FormatID> <Tag>" + TAG_Access_Chuid + "</Tag> </Option>";
                option += " <Option NotExist=" + doubleQuote + true + doubleQuote + "> <FormatID>14</FormatID> <Tag>Options</Tag> </Option> </Options>";
                return option;
            }
        }
        /// <summary>
        /// Names format 6, whose tag list is this one's with CHUID inserted at index 3.
        /// </summary>
        public override string ConfigurationOptions
        {
            get
            {
                return "<Options> <Option><FormatID>6</FormatID><Configuration>DisplayCardInJournal</Configuration><Tag>" + TAG_Access_Chuid + "</Tag></Option></Options>";
            }
        }
        public override string ResourceName
        {
            get
            {
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }

    /// <summary>
    /// Format 3's six tags carry no RejectCode. Read by index, {0} and {1} are the two object
    /// names, {2} the direction, {3} the options, {4} the area and {5} the escort.
    /// </summary>
    public class CardRejectedFormat3 : CardRejectedFormat
    {
        public override int ObjectID { get { return 51; } }
        public override int MessageId { get { return 3; } }

        /// <summary>
        /// Its placeholder layout differs from format 0's, so it has a translation key of its own.
        /// </summary>
        public override string FormatKey { get { return "CardRejectedFormatString_3"; } }
        public override string DefaultFormatString
        {
            // With the sample values this gives "Rejected (In) (O) E at 'H' RA.". {4} follows {1}
            // directly, so nothing separates them.
            get { return "Rejected ({2}) ({3}) {5} at '{0}' {1}{4}."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Options, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.None, EnteringArea),
                    new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource,EscortOptionDec),
                }.ToArray();
            }
        }
        /// <summary>
        /// Unlike formats 0 and 2, this returns one Option, built in a single expression. It names
        /// format 9 for the CHUID and Options tags.
        /// </summary>
        public override string MessageOptions
        {
            get
            {
                string doubleQuote = "\"";
                return "<Options>" +
                          "<Option NotExist=" + doubleQuote + true + doubleQuote + "> <FormatID>9</FormatID> <Tag>" + 
                          TAG_Access_Chuid + "</Tag> <Tag>Options</Tag></Option></Options>";
            }
        }
        /// <summary>
        /// Names format 8, whose tag list is this one's with CHUID inserted at index 4.
        /// </summary>
        public override string ConfigurationOptions
        {
            get
            {
                return "<Options> <Option><FormatID>8</FormatID><Configuration>DisplayCardInJournal</Configuration><Tag>" + TAG_Access_Chuid + "</Tag></Option></Options>";
            }
        }
        /// <summary>
        /// Resolves by the assembly of the runtime type, as in the other formats.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }

    /// <summary>
    /// Format 5 is format 0 without the Options tag, so Area and escort move to {4} and {5}. The
    /// parenthesised options part is gone from the template.
    /// </summary>
    public class CardRejectedFormat5 : CardRejectedFormat
    {
        public override int ObjectID { get { return 53; } }
        public override int MessageId { get { return 5; } }

        public override string FormatKey { get { return "CardRejectedFormatString_5"; } }
        public override string DefaultFormatString
        {
            // With the sample values this gives "Rejected (Lost) 'H' E at 'R' InA.". The area text
            // follows the direction with no space of its own.
            get { return "Rejected ({3}) '{0}' {5} at '{1}' {2}{4}."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_RejectCode, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.None, EnteringArea),
                    new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource,EscortOptionDec),
                }.ToArray();
            }
        }
        public override string ResourceName
        {
            get
            {
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }

    /// <summary>
    /// Format 6 is format 2 with CHUID at index 3. Options, Area and escort move to {4}, {5} and
    /// {6}.
    /// </summary>
    public class CardRejectedFormat6 : CardRejectedFormat
    {
        public override int ObjectID { get { return 52; } }
        public override int MessageId { get { return 6; } }

        public override string FormatKey { get { return "CardRejectedFormatString_6"; } }
        public override string DefaultFormatString
        {
            // With CHUID 123 and the sample values, this gives "Rejected (Lost) (123) E access
            // request at 'R' In (O)A.".
            get { return "Rejected ({2}) ({3}) {6} access request at '{0}' {1} ({4}){5}."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_RejectCode, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Chuid, LogFormatTranslationOptions.None),
                    new FormatTagData(TAG_Access_Options, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.None, EnteringArea),
                    new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource,EscortOptionDec), 
                }.ToArray();
            }
        }
        public override string ResourceName
        {
            get
            {
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }

    /// <summary>
    /// Format 7 is format 2 without the Options tag, leaving five entries for {0} to {4}.
    /// </summary>
    public class CardRejectedFormat7 : CardRejectedFormat
    {
        public override int ObjectID { get { return 54; } }
        public override int MessageId { get { return 7; } }

        public override string FormatKey { get { return "CardRejectedFormatString_7"; } }
        public override string DefaultFormatString
        {
            // With the sample values this gives "Rejected (Lost) E access request at 'R' InA.".
            get { return "Rejected ({2}) {4} access request at '{0}' {1}{3}."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_RejectCode, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.None, EnteringArea),
                    new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource,EscortOptionDec),
                }.ToArray();
            }
        }
        /// <summary>
        /// Resolves by the assembly of the runtime type, as in the other formats.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }

    public class CardRejectedFormat8 : CardRejectedFormat
    {
        public override int ObjectID { get { return 57; } }
        public override int MessageId { get { return 8; } }

        /// <summary>
        /// Unlike format 1, its tag list has Options at index 3 and CHUID at index 4, with no
        /// RejectCode, so it has a key and template of its own.
        /// </summary>
        public override string FormatKey { get { return "CardRejectedFormatString_8"; } }
        public override string DefaultFormatString
        {
            // The template has no slot for a reject code. With CHUID 123 and the sample values it
            // gives "Rejected 'H' (123) E at 'R' In (O)A.".
            get { return "Rejected '{0}' ({4}) {6} at '{1}' {2} ({3}){5}."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Options, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Chuid, LogFormatTranslationOptions.None),
                    new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.None, EnteringArea),
                    new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource,EscortOptionDec),
                }.ToArray();
            }
        }
        /// <summary>
        /// Resolves by the assembly of the runtime type, as in the other formats.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }

    public class CardRejectedFormat9 : CardRejectedFormat
    {
        public override int ObjectID { get { return 58; } }
        public override int MessageId { get { return 9; } }

        /// <summary>
        /// Unlike format 0, its tag list has no RejectCode. That shifts {3} to Options, so it has
        /// a key and template of its own, using indexes 0–5 of the six-entry list.
        /// </summary>
        public override string FormatKey { get { return "CardRejectedFormatString_9"; } }
        public override string DefaultFormatString
        {
            // With the sample values this gives "Rejected 'H' E at 'R' In (O)A.". It matches
            // format 0's output with the reject-code part removed.
            get { return "Rejected '{0}' {5} at '{1}' {2} ({3}){4}."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.None),
                    new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Options, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.None, EnteringArea),
                    new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource,EscortOptionDec),
                }.ToArray();
            }
        }
        public override string ResourceName
        {
            get
            {
                // Resolves by the assembly of the runtime type, as in the other formats.
                return GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }
}
