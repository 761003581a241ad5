/*
 * Binds the reader-status journal log to three things: the AssaAbloy reader-status format type,
 * the AssaAbloyReaderStatusOptionInfo runtime enum and this assembly's Resources. It also passes
 * two client editor-adapter type names, which the base uses in the reader identity criterion.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    using LanneDex.NextGen.AssaAbloy.CustomJournalFormats.Properties;

    /// <summary>
    /// C•CURE journal format for a custom reader status messages. 
    /// </summary>
    public class AssaAbloyReaderStatusCustomMessageJournalLog : ReaderStatusCustomMessageJournalLog<AssaAbloyReaderStatusCustomMessageFormat, AssaAbloyReaderStatusOptionInfo>
    {
        const string AssaAbloyReaderGuidEditorAdapter = "LanneDex.NextGen.Client.AssaAbloyClient.AssaAbloyReaderGuidEditorAdapter";

        const string AssaAbloyReaderObjectEditorAdapter = "LanneDex.NextGen.Client.AssaAbloyClient.AssaAbloyReaderObjectEditorAdapter";

        protected AssaAbloyReaderStatusCustomMessageJournalLog()
            : base(AssaAbloyReaderGuidEditorAdapter, AssaAbloyReaderObjectEditorAdapter, typeof(Resources))
        {
        }

        public override string Name
        {
            get
            {
                // Uses the runtime type's name, so a subclass reports its own class name rather
                // than this one.
                return this.GetType().Name;
            }
        }
    }
}
