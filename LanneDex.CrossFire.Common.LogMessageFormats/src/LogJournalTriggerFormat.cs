/*
 * Defines the message for an object that activates something through a log message. Its five tags
 * line up with the default text's five placeholders in order. The object type is translated by
 * name; the fourth object name and the message type are translated by type.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

public class LogJournalTriggerFormat : SystemActivityFormat
{
    public const string TAG_MessageFormatCode = "MessageFormatCode";
    public const string TAG_LogMessageType = "LogMessageType";
    public const string TAG_LogThirdJournalObject = "LogThirdJournalObject";

    public override int ObjectID { get { return 10289; } }
    public override int MessageId { get { return 4111; } }
    public override string FormatKey
    {
        get
        {
            // The suffix "_15a" is a literal here and is not built from MessageId, which is 4111.
            return "SystemActivityFormatString_15a";
        }
    }
    public override string DefaultFormatString { get { return  "{0} '{1}'activated {2} by message '{3}' [{4}].";  } }
    public override FormatTagData[] MessageItemTags
    {
        get
        {
            return new List<FormatTagData>() { new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.TranslateByName),
                new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.OmitTranslation),
                new FormatTagData("FourthObjectName", LogFormatTranslationOptions.TranslateByType, "WorkstationDecoration"),
                new FormatTagData(TAG_LogMessageType, LogFormatTranslationOptions.TranslateByType),
                new FormatTagData("ThirdObjectName", LogFormatTranslationOptions.OmitTranslation)
            }.ToArray();
        }
    }

    /// <summary>
    /// For an assembly named A this gives "A.Resources".
    /// </summary>
    public override string ResourceName { get { return GetType().Assembly.GetName().Name + ".Resources"; } }
}
