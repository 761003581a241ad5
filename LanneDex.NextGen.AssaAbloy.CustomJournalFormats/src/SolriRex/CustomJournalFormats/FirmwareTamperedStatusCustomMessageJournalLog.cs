/*
 * Binds the generic firmware-tampered-status log to concrete types: an option-info type, a log
 * that supplies reader editor-adapter names and this assembly's Resources type, and formats for
 * the Tampered and Normal states. Each state subclass fixes its message id, so the shared format
 * picks the matching text and tags.
 */
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System.Xml.Serialization;

namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
    #region Log Type Info classe

    [XmlTypeAttribute(TypeName = "SolriRexFirmwareTamperedStatusOptionInfo", Namespace = "LanneDex.NextGen.SolriRex.CustomJournalFormats")]
    public class SolriRexFirmwareTamperedStatusOptionInfo : SolriRexCustomFirmwareTamperedStatusOptionInfo
    {
        #region Public constructor

        public SolriRexFirmwareTamperedStatusOptionInfo()
        {
        }

        public SolriRexFirmwareTamperedStatusOptionInfo(string name)
            : base(name)
        {
        }

        #endregion
    }

    #endregion Log Type Info classes

    #region Journal Type

    /// <summary>
    /// Closing the generic parameters here makes the base receive these format and option-info
    /// types through typeof.
    /// </summary>
    public class SolriRexFirmwareTamperedStatusCustomMessageJournalLog : FirmwareTamperedStatusCustomMessageJournalLog<SolriRexFirmwareTamperedStatusCustomMessageFormat, SolriRexFirmwareTamperedStatusOptionInfo>
    {
        #region Public constructors

        /// <summary>
        /// Properties.Resources supplies the query labels that CreateDefaultExpression reads.
        /// </summary>
        protected SolriRexFirmwareTamperedStatusCustomMessageJournalLog()
            : base(SolriRexReaderGuidEditorAdapter, SolriRexReaderObjectEditorAdapter,
                  typeof(Properties.Resources))
        {
        }

        #endregion Public constructors

        #region Public properties

        /// <summary>
        /// Uses the runtime type's name, so a further subclass reports its own name.
        /// </summary>
        public override string Name => GetType().Name;

        #endregion Public properties

        #region Private properties

        /// <summary>
        /// These are const so the constructor can pass them to base; instance members are not
        /// allowed in a base-call argument list.
        /// </summary>
        private const string SolriRexReaderGuidEditorAdapter =
        "LanneDex.NextGen.Client.SolriRexClient.SolriRexReaderGuidEditorAdapter";

        private const string SolriRexReaderObjectEditorAdapter =
            "LanneDex.NextGen.Client.SolriRexClient.SolriRexReaderObjectEditorAdapter";

        #endregion Private properties
    }

    #endregion Journal Type

    #region Message Format classes

    public class SolriRexFirmwareTamperedStatusCustomMessageFormat : FirmwareTamperedStatusCustomMessageFormat
    {
        #region Public constructors

        /// <summary>
        /// The parameterless form uses id 0. The format's switches send any id that matches neither
        /// Tampered nor Normal to the default text.
        /// </summary>
        public SolriRexFirmwareTamperedStatusCustomMessageFormat()
            : base(0)
        {
        }

        public SolriRexFirmwareTamperedStatusCustomMessageFormat(int msgId)
            : base(msgId)
        {
        }

        #endregion Public constructors
    }

    public class SolriRexFirmwareTamperedStatusTampered : SolriRexFirmwareTamperedStatusCustomMessageFormat
    {
        #region Public constructors

        public SolriRexFirmwareTamperedStatusTampered()
            : base((int)FirmwareTamperedStatus.Tampered)
        {
        }

        #endregion Public constructors
    }

    public class SolriRexFirmwareTamperedStatusNormal : SolriRexFirmwareTamperedStatusCustomMessageFormat
    {
        #region Public constructors

        public SolriRexFirmwareTamperedStatusNormal()
            : base((int)FirmwareTamperedStatus.Normal)
        {
        }
        #endregion Public constructors
    }

    #endregion Message Format classes
}
