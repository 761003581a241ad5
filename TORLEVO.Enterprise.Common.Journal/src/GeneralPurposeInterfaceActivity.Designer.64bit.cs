namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Log format for GeneralPurposeInterface Activities
    /// </summary>
    public partial class GeneralPurposeInterfaceActivity : CoreJournalLogTypeBase
    {
        /// <summary>
        /// Name of the format
        /// </summary>
        public override string Name
        {
            // The name comes from the runtime type, so renaming this class, or subclassing it,
            // changes the name it reports.
            get
            {
                return GetType().Name;
            }
        }

        /// <summary>
        /// Base class for GeneralPurposeInterfaceFormat
        /// </summary>
        public override System.Type FormatBaseType
        {
            get
            {
                // Message formats for this log type are the classes derived from this base type,
                // so a new general-purpose interface format must inherit from it.
                return typeof(GeneralPurposeInterfaceFormat);
            }
        }

    }
}
