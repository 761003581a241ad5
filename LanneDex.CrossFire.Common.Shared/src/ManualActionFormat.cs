/*
 * Declares ManualActionFormat as a MessageFormatBase subclass that adds no members, so all its
 * behavior is inherited.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// These SuppressMessage attributes only silence StyleCop checks and do not change runtime
    /// behavior.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1629:DocumentationTextMustEndWithAPeriod", Justification = "Reviewed. Suppression is OK here.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1636:FileHeaderCopyrightTextMustMatch", Justification = "Reviewed. Suppression is OK here.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1635:FileHeaderMustHaveCopyrightText", Justification = "Reviewed. Suppression is OK here.")]
    public class ManualActionFormat : MessageFormatBase
    {
        #region Constructor

        /// <summary>
        /// Does nothing beyond the implicit call to the base parameterless constructor.
        /// </summary>
        public ManualActionFormat()
        {
        }

        #endregion
    }
}
