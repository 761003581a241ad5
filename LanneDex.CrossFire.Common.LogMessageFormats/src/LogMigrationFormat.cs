/*
 * Defines the progress message for a log migration on a server. The node name, migration type,
 * status and oldest record fill the default text's four placeholders, and all are passed
 * untranslated.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

public class LogMigrationFormat : SystemActivityFormat
{
    public const string TAG_LogMigrationType = "LogMigrationType";
    public const string TAG_MigrationStatus = "MigrationStatus";
    public const string TAG_OldestRecord = "OldestRecord";

    public override int ObjectID { get { return 1; } }
    public override int MessageId { get { return 13; } }
    public override string FormatKey
    {
        get
        {
            return "SystemActivityFormatString_13";
        }
    }
    /// <summary>
    /// A literal percent sign follows {2}, so the MigrationStatus value is the number before it; a
    /// status of 40 reads "40% Complete".
    /// </summary>
    public override string DefaultFormatString { get { return "System Activity: Server[{0}] {1} {2}% Complete Oldest Record:{3}."; } }
    public override FormatTagData[] MessageItemTags
    {
        get
        {
            return new List<FormatTagData>()
            { 
                new FormatTagData("NodeName", LogFormatTranslationOptions.OmitTranslation),
                new FormatTagData(TAG_LogMigrationType, LogFormatTranslationOptions.OmitTranslation),
                new FormatTagData(TAG_MigrationStatus, LogFormatTranslationOptions.OmitTranslation),
                new FormatTagData(TAG_OldestRecord, LogFormatTranslationOptions.OmitTranslation)
            }.ToArray();
        }
    }

    /// <summary>
    /// For an assembly named A this gives "A.Properties.Resources".
    /// </summary>
    public override string ResourceName { get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; } }
}
