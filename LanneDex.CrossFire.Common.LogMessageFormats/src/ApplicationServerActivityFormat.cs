/*
 * Describes one kind of log message about an application server. The base class holds the
 * activity-code tag name and the list of codes. The numbered subclass supplies the identifiers,
 * resource key, default text and the tags that fill that text, with the server name in the first
 * slot and an activity code in the second.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;
using System.Linq;

public class ApplicationServerActivityFormat : MessageFormatBase
{
    /// <summary>
    /// Has the same value as the literal used for the second tag in
    /// ApplicationServerActivityFormat1, so changing one without the other makes them differ.
    /// </summary>
    public const string TAG_ApplicationServer_ActivityCode = "ActivityCode";

    /// <summary>
    /// Members take implicit values from 0 in declaration order, so AuditSyncStarted is 0 and
    /// SyncApplicationServerSASRequiresRestart is 19; inserting a member anywhere but the end
    /// shifts the value of every member after it.
    /// </summary>
    public enum ApplicationServerActivityCode
    {
        AuditSyncStarted,
        AuditSyncComleted,
        AuditSyncAborted,
        JournalSyncStarted,
        JournalSyncComleted,
        JournalSyncAborted,
        ApplicationServerOnline,
        ApplicationServerOffline,
        AuditSyncFailed,
        JournalSyncFailed,
        SyncApplicationServerStandalone, 
        SyncApplicationServerSASDisconected,
        SyncApplicationServerMASDisconected,
        SyncApplicationServerMASDisconectedSome,
        SyncApplicationServerInitializing,
        SyncApplicationServerSASQueuing,
        SyncApplicationServerMASQueuing,
        SyncApplicationServerMASQueuingSome,
        SyncApplicationServerSynchronizing,
  		SyncApplicationServerSASRequiresRestart
     }
}
public class ApplicationServerActivityFormat1 : ApplicationServerActivityFormat
{
    public override int ObjectID { get { return 1;} }
    public override int MessageId { get { return 1; } }

    public override string FormatKey { get { return "ApplicationServerActivityFormatString_1"; } }

    public override string DefaultFormatString { get { return "Application Server '{0}' {1}."; } }

    public override FormatTagData[] MessageItemTags
    {
        get
        {
            // A new array is built on each read. The name goes into {0} unchanged, and the
            // activity code goes into {1} marked for translation by type.
            return new List<FormatTagData>() {new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.OmitTranslation),new FormatTagData("ActivityCode",LogFormatTranslationOptions.TranslateByType)}.ToArray();
        }
    }    
    /// <summary>
    /// GetType() follows the runtime type's assembly, so for an assembly named A this gives
    /// "A.Properties.Resources".
    /// </summary>
    public override string ResourceName { get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; } }

}
