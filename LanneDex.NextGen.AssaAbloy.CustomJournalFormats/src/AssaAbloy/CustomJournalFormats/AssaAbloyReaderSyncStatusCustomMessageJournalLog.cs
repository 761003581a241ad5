/*
 * Binds the sync-status journal log to three things: the AssaAbloy sync-status format type, the
 * AssaAbloyReaderSyncStatusOptionInfo runtime enum and this assembly's Resources. It also hands
 * over the two client editor-adapter type names that the base places on the reader identity
 * criterion.
 */
namespace LanneDex.NextGen.AssaAbloy.CustomJournalFormats
{
    using LanneDex.NextGen.AssaAbloy.CustomJournalFormats.Properties;

    /// <summary>
    /// C•CURE journal format for a custom reader sync status messages. 
    /// </summary>
    public class AssaAbloyReaderSyncStatusCustomMessageJournalLog : ReaderSyncStatusCustomMessageJournalLog<AssaAbloyReaderSyncStatusCustomMessageFormat, AssaAbloyReaderSyncStatusOptionInfo>
    {
        const string AssaAbloyReaderGuidEditorAdapter = "LanneDex.NextGen.Client.AssaAbloyClient.AssaAbloyReaderGuidEditorAdapter";
        
        const string AssaAbloyReaderObjectEditorAdapter = "LanneDex.NextGen.Client.AssaAbloyClient.AssaAbloyReaderObjectEditorAdapter";

        protected AssaAbloyReaderSyncStatusCustomMessageJournalLog()
            : base(AssaAbloyReaderGuidEditorAdapter, AssaAbloyReaderObjectEditorAdapter, typeof(Resources))
        {
        }

        public override string Name
        {
            get
            {
                // Runtime type name, so a subclass reports its own class name instead of this one.
                return this.GetType().Name;
            }
        }
    }
}
