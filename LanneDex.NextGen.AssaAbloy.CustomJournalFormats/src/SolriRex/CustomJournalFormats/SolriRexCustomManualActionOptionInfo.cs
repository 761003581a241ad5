/*
 * Abstract option-info base over the manual-action option enum. ManualActionCustomJournalLog
 * requires its option type to derive from it, and XmlType pins its serialized name.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.SolriRex.CustomJournalFormats
{
    [XmlTypeAttribute(TypeName = "SolriRexCustomManualActionOptionInfo", Namespace = "LanneDex.NextGen.SolriRex.CustomJournalFormats")]
    public abstract class SolriRexCustomManualActionOptionInfo : RuntimeEnum<SolriRexManualActionOption>
    {
        #region Public constructors

        public SolriRexCustomManualActionOptionInfo()
        {
        }

        public SolriRexCustomManualActionOptionInfo(string name)
            : base(name)
        {
        }

        #endregion
    }
}
