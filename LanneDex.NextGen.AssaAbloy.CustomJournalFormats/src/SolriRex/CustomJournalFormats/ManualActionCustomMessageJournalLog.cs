/*
 * Defines the manual-action journal type for this integration. It consists of an option-info
 * runtime enum, a journal log that passes its format type, its option-info type and this
 * assembly's Resources type to ManualActionCustomJournalLog, and a message format whose subclasses
 * each pin the message id to one SolriRexManualActionOption value. The base's
 * CreateDefaultExpression reads its query labels from those resources. Because the option-info
 * type is supplied, that method also adds the action-code filter. Each format subclass only
 * chooses an id, and ManualActionCustomFormat turns that id into a key, a text and the tags.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System.Xml.Serialization;

namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
    #region Log Type Info classes

    /// <summary>
    /// Unlike the other option-info classes here, this one has no XmlType attribute, so its
    /// serialized name comes from the class itself.
    /// </summary>
    public class SolriRexManualActionOptionInfo : SolriRexCustomManualActionOptionInfo
    {
        #region Public constructors

        public SolriRexManualActionOptionInfo()
        {
        }
        /// <summary>
        /// The name is passed unchanged up to the base option-info class.
        /// </summary>
        public SolriRexManualActionOptionInfo(string name)
            : base(name)
        {
        }

        #endregion
    }

    #endregion Log Type Info classes

    #region Journal Type

    /// <summary>
    /// Uses only the resource type. The target adapters are fixed inside
    /// ManualActionCustomJournalLogBase.
    /// </summary>
    public class SolriRexManualActionJournalLog : ManualActionCustomJournalLog<SolriRexManualActionCustomMessageFormat, SolriRexManualActionOptionInfo>
    {
        #region Public constructors

        /// <summary>
        /// Public, unlike the reader journal logs here, so it can be created directly. The generic
        /// base turns the two type arguments into the format type and the option-info type that
        /// CreateDefaultExpression uses.
        /// </summary>
        public SolriRexManualActionJournalLog()
            : base(typeof(Properties.Resources))
        {
        }

        #endregion Public constructors

        #region Public properties

        /// <summary>
        /// The journal name is the runtime type name, so a subclass reports its own name rather
        /// than SolriRexManualActionJournalLog.
        /// </summary>
        public override string Name => GetType().Name;

        #endregion Public properties
    }

    #endregion Journal Type

    #region Message Format classes

    /// <summary>
    /// The journal log names this class as its format type, and each subclass below only fixes the
    /// message id.
    /// </summary>
    public class SolriRexManualActionCustomMessageFormat : ManualActionCustomFormat
    {
        #region Public constructors

        /// <summary>
        /// Id 0 gives the "Unknown" key and the fallback text, unless 0 equals one of the listed
        /// options.
        /// </summary>
        public SolriRexManualActionCustomMessageFormat()
            : base(0)
        {
        }

        /// <summary>
        /// Any integer id is passed through unchanged, including ids that match no
        /// SolriRexManualActionOption member.
        /// </summary>
        public SolriRexManualActionCustomMessageFormat(int msgId)
            : base(msgId)
        {
        }
        #endregion Public constructors
    }

    /// <summary>
    /// Each subclass fixes one SolriRexManualActionOption. All of them share one key and one text
    /// and differ only in the translated action code.
    /// </summary>
    public class SolriRexManualActionDiscoverReadersCustomFormat : SolriRexManualActionCustomMessageFormat
    {
        #region Public constructors

        /// <summary>
        /// The id is the enum member's int value, so renumbering SolriRexManualActionOption changes
        /// the id this class reports.
        /// </summary>
        public SolriRexManualActionDiscoverReadersCustomFormat()
            : base((int)SolriRexManualActionOption.DiscoverReaders)
        {
        }

        #endregion Public constructors
    }

    public class SolriRexManualActionConfirmReaderCustomFormat : SolriRexManualActionCustomMessageFormat
    {
        #region Public constructors

        public SolriRexManualActionConfirmReaderCustomFormat()
            : base((int)SolriRexManualActionOption.ConfirmReader)
        {
        }

        #endregion Public constructors
    }

    public class SolriRexManualActionMomentaryUnlockCustomFormat : SolriRexManualActionCustomMessageFormat
    {
        #region Public constructors

        public SolriRexManualActionMomentaryUnlockCustomFormat()
            : base((int)SolriRexManualActionOption.MomentaryUnlock)
        {
        }

        #endregion Public constructors
    }

    public class SolriRexManualActionReloadAccessPointConfigurationDataCustomFormat : SolriRexManualActionCustomMessageFormat
    {
        #region Public constructors

        public SolriRexManualActionReloadAccessPointConfigurationDataCustomFormat()
            : base((int)SolriRexManualActionOption.ReloadAccessPointConfigurationData)
        {
        }

        #endregion Public constructors
    }

    public class SolriRexManualActionReloadAccessPointProvisioningDataCustomFormat : SolriRexManualActionCustomMessageFormat
    {
        #region Public constructors

        public SolriRexManualActionReloadAccessPointProvisioningDataCustomFormat()
            : base((int)SolriRexManualActionOption.ReloadAccessPointProvisioningData)
        {
        }
        #endregion Public constructors
    }

    public class SolriRexManualActionDSRDownloadCustomFormat : SolriRexManualActionCustomMessageFormat
    {
        #region Public constructors

        /// <summary>
        /// Like its siblings, it adds nothing but the id, here the value of DSRDownload.
        /// </summary>
        public SolriRexManualActionDSRDownloadCustomFormat()
            : base((int)SolriRexManualActionOption.DSRDownload)
        {
        }
        #endregion Public constructors
    }
    #endregion Message Format classes
}
