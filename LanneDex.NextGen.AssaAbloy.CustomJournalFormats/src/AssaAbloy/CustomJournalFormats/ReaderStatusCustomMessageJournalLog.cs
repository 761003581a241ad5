/*
 * Generic layer that turns its type arguments into Type objects for
 * ReaderStatusCustomMessageJournalLogBase. Its constraints require a
 * ReaderStatusCustomMessageFormat and an option info derived from
 * AssaAbloyCustomReaderStatusOptionInfo.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    using System;
    using System.Resources;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;

    public abstract class ReaderStatusCustomMessageJournalLog<TMsgFormat, TCustomMessageOptionInfo> : ReaderStatusCustomMessageJournalLogBase
        where TMsgFormat : ReaderStatusCustomMessageFormat
        where TCustomMessageOptionInfo : AssaAbloyCustomReaderStatusOptionInfo
    {
        /// <summary>
        /// The adapter names come first here but last in the base constructor.
        /// </summary>
        protected ReaderStatusCustomMessageJournalLog(string readerGuidEditorAdapter, string readerObjectEditorAdapter, Type resourceInfo)
            : base(typeof(TMsgFormat), typeof(TCustomMessageOptionInfo), resourceInfo, readerGuidEditorAdapter, readerObjectEditorAdapter)
        {
        }
    }
}
