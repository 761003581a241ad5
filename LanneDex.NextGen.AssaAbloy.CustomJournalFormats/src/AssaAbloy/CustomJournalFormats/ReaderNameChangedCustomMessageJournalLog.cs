/*
 * Generic layer that turns its type arguments into Type objects for
 * ReaderNameChangedCustomMessageJournalLogBase. Its constraints tie the format to
 * ReaderNameChangedCustomMessageFormat and the option info to
 * AssaAbloyCustomReaderNameChangedOptionInfo.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    using System;
    using LanneDex.CrossFire.Common.Shared;

    public abstract class ReaderNameChangedCustomMessageJournalLog<TMsgFormat, TCustomMessageOptionInfo> : ReaderNameChangedCustomMessageJournalLogBase
        where TMsgFormat : ReaderNameChangedCustomMessageFormat
        where TCustomMessageOptionInfo : AssaAbloyCustomReaderNameChangedOptionInfo
    {
        /// <summary>
        /// Argument order differs from the base: the adapter names come first here but last there.
        /// </summary>
        protected ReaderNameChangedCustomMessageJournalLog(string readerGuidEditorAdapter, string readerObjectEditorAdapter, Type resourceInfo)
            : base(typeof(TMsgFormat), typeof(TCustomMessageOptionInfo), resourceInfo, readerGuidEditorAdapter, readerObjectEditorAdapter)
        {
        }
    }
}
