using System;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.SolriRex.CustomJournalFormats;

namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
    /// <summary>
    /// Which tag to use for xml
    /// </summary>
    public enum JournalXmlTagCustomMessage
    {
        CustomMessage = 0
    }

    /// <summary>
    /// Used when presenting an open card format error.
    /// </summary>
    public enum CardFormatErrorTag
    {
        CardFormatErrorCode = 0
    }

    /// <summary>
    /// Card format error types
    /// </summary>
    public enum CardFormatErrorJournalCode
    {
        /// <summary>
        /// Values start at 1, so a zero left in an entry matches no error. Each name pairs with a
        /// CardFormatErrorJournalCode_ resource and a message of the same name.
        /// </summary>
        MissingCardFormat = 1,
        MultipleCardFormats = 2,
        MissingCHUIDFormat = 3
    }
    
    /// <summary>
    /// Used to present the discover readers result
    /// </summary>
    public enum JournalXmlTagDiscoverReadersResult
    {
        DiscoverReadersResult = 0
    }

    /// <summary>
    /// Discovery outcome codes. Each name matches a SolriRexDiscoverReadersOption_ resource and a
    /// DiscoverReadersFormatString_ text, so renaming a member breaks that lookup by name.
    /// </summary>
    public enum SolriRexDiscoverReadersOption
    {
        DuplicateSerialNumber = 1,
        DuplicateReaderName = 2,
        OrphanReader = 3,
        DuplicateReaderNameOnNameChanged = 4
    }
    /// <summary>
    /// Manual action codes, numbered from 1. Each name matches a SolriRexManualActionOption_
    /// resource key, so keep names and values stable once journal entries have been written.
    /// </summary>
    public enum SolriRexManualActionOption
    {
        DiscoverReaders = 1,
        ConfirmReader = 2,
        MomentaryUnlock = 3,
        ReloadAccessPointConfigurationData = 4,
        ReloadAccessPointProvisioningData = 5,
        DSRDownload = 6
    }
    /// <summary>
    /// Used to present the confirm reader option result
    /// </summary>
    public enum JournalXmlTagConfirmReaderResult
    {
        ConfirmReaderResult = 0
    }

    /// <summary>
    /// Confirm Reader Result option
    /// </summary>
    public enum SolriRexConfirmReaderOption
    {
        Failed = 1,
        Confirmed = 2,
        AutoConfirm = 3
    }

    /// <summary>
    /// DbCheck Codes
    /// </summary>
    public enum DbCheckJournalCode
    {
        /// <summary>
        /// These values may be stored in journal entries. Reordering or renumbering them would make
        /// older entries show the wrong DbCheckMessageFormatString_ text.
        /// </summary>
        RepairStarted = 1,
        RepairSuccessful = 2,
        CouldNotDeleteOldDatabase = 3,
        CouldNotCreateNewDatabase = 4,
        ValidationFailed = 5,
        TechnicalIssue = 6,
        CouldNotOpenDatabase = 7,
        Exception = 8
    }

    /// <summary>
    /// Used when presenting a database check code.
    /// </summary>
    public enum DbCheckTag
    {
        DbCheckCode = 0
    }

    /// <summary>
    /// Reader Name Changed possible values
    /// </summary>
    public enum ReaderNameChanged
    {
        Changed = 1
    }

    /// <summary>
    /// DeadboltStatus possible values
    /// </summary>
    public enum DeadboltStatus
    {
        Thrown = 1,
        Retracted = 2
    }

    /// <summary>
    /// FirmwareTamperedStatus possible values
    /// </summary>
    public enum FirmwareTamperedStatus
    {
        Tampered = 1,
        Normal = 2
    }

    /// <summary>
    /// ReaderOnlineStatus possible values
    /// </summary>
    public enum ReaderOnlineStatus
    {
        /// <summary>
        /// Unknown is 1, not 0, so a default zero maps to no member.
        /// </summary>
        Unknown = 1,
        Online = 2,
        CommFail = 3,
        Connected = 4,
        Disconnected = 5
    }

    /// <summary>
    /// DownloadResultJournalCode Codes
    /// </summary>
    public enum DownloadResultJournalCode
    {
        /// <summary>
        /// Failed is the only code, and it uses the DownloadResultJournalMessageFormatString_Failed
        /// text.
        /// </summary>
        Failed = 1
    }

    /// <summary>
    /// Used when presenting a download result.
    /// </summary>
    public enum DownloadResultJournalTag
    {
        DownloadResult = 0
    }
}
