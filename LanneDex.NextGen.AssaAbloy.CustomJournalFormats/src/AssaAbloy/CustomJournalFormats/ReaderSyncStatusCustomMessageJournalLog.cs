/*
 * Generic layer that passes typeof its arguments to ReaderSyncStatusCustomMessageJournalLogBase.
 * Its constraints require a ReaderSyncStatusCustomMessageFormat and an
 * AssaAbloyCustomReaderSyncStatusOptionInfo.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    using System;

    public abstract class ReaderSyncStatusCustomMessageJournalLog<TMsgFormat, TCustomMessageOptionInfo> : ReaderSyncStatusCustomMessageJournalLogBase
        where TMsgFormat : ReaderSyncStatusCustomMessageFormat
        where TCustomMessageOptionInfo : AssaAbloyCustomReaderSyncStatusOptionInfo
    {
        /// <summary>
        /// Adapter names come first here but last in the base constructor.
        /// </summary>
        protected ReaderSyncStatusCustomMessageJournalLog(string readerGuidEditorAdapter, string readerObjectEditorAdapter, Type resourceInfo)
            : base(typeof(TMsgFormat), typeof(TCustomMessageOptionInfo), resourceInfo, readerGuidEditorAdapter, readerObjectEditorAdapter)
        {
        }
    }
}
