/*
 * Binds the reader-name-changed journal log to concrete types: an option-info type with a fixed
 * XML name, a log that supplies reader editor-adapter names and this assembly's Resources type,
 * and message formats. The log and formats derive from reader-name-changed base types, which
 * receive the adapter names, the resource type and the message ids given here.
 */
using System;
using System.Resources;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.AssaAbloy.CustomJournalFormats;
using System.Xml.Serialization;

namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
    #region Log Type Info classes

    /// <summary>
    /// XmlType fixes the serialized name and namespace whatever the class is called.
    /// </summary>
    [XmlTypeAttribute(TypeName = "SolriRexReaderNameChangedOptionInfo", Namespace = "LanneDex.NextGen.SolriRex.CustomJournalFormats")]
    public class SolriRexReaderNameChangedOptionInfo : AssaAbloyCustomReaderNameChangedOptionInfo
    {
        #region Public constructors

        public SolriRexReaderNameChangedOptionInfo()
        {
        }

        public SolriRexReaderNameChangedOptionInfo(string name)
            : base(name)
        {
        }

        #endregion
    }

    #endregion Log Type Info classes

    #region Journal Type

    public class SolriRexReaderNameChangedCustomMessageJournalLog : ReaderNameChangedCustomMessageJournalLog<SolriRexReaderNameChangedCustomMessageFormat, SolriRexReaderNameChangedOptionInfo>
    {
        #region Public constructors

        /// <summary>
        /// The adapter names are const because a base-call argument cannot use instance members.
        /// </summary>
        protected SolriRexReaderNameChangedCustomMessageJournalLog()
            : base(SolriRexReaderGuidEditorAdapter, SolriRexReaderObjectEditorAdapter,
                   typeof(Properties.Resources))
        {
        }

        #endregion Public constructors

        #region Public properties

        /// <summary>
        /// Uses the runtime type's name, so a subclass reports its own name.
        /// </summary>
        public override string Name => GetType().Name;

        #endregion Public properties

        #region Private properties

        private const string SolriRexReaderGuidEditorAdapter =
        "LanneDex.NextGen.Client.SolriRexClient.SolriRexReaderGuidEditorAdapter";

        private const string SolriRexReaderObjectEditorAdapter =
            "LanneDex.NextGen.Client.SolriRexClient.SolriRexReaderObjectEditorAdapter";

        #endregion Private properties
    }

    #endregion Journal Type

    #region Message Format classes

    public class SolriRexReaderNameChangedCustomMessageFormat : ReaderNameChangedCustomMessageFormat
    {
        #region Public constructors

        /// <summary>
        /// The parameterless form uses message id 0.
        /// </summary>
        public SolriRexReaderNameChangedCustomMessageFormat()
            : base(0)
        {
        }

        public SolriRexReaderNameChangedCustomMessageFormat(int msgId)
            : base(msgId)
        {
        }

        #endregion Public constructors
    }

    public class SolriRexReaderNameChanged : SolriRexReaderNameChangedCustomMessageFormat
    {
        #region Public constructors

        /// <summary>
        /// Fixes the message id at 1, unlike the parent's parameterless form, which uses 0.
        /// </summary>
        public SolriRexReaderNameChanged()
            : base(1)
        {
        }

        #endregion Public constructors
    }

    #endregion Message Format classes
}
