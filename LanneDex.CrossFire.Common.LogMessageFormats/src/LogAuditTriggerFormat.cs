/*
 * Defines the system-activity message for an event pulsed by an object on a log message. Object
 * names and the third audit object pass through unchanged, while the object type, log message type
 * and message format code are marked for translation by type.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using System.Reflection;

public class LogAuditTriggerFormat : SystemActivityFormat
{
    public const string TAG_MessageFormatCode = "MessageFormatCode";
    public const string TAG_LogMessageType = "LogMessageType";
    public const string TAG_LogThirdAuditObject = "LogThirdAuditObject";

    /// <summary>
    /// ObjectID 302 with MessageId 16; the resource key ends in the same number, "_16".
    /// </summary>
    public override int ObjectID { get { return 302; } }
    public override int MessageId { get { return 16; } }
    public override string FormatKey
    {
        get
        {
            return "SystemActivityFormatString_16";
        }
    }
    public override string DefaultFormatString { get { return "System Activity: DefaultString Event {0} is pulsed by {1} '{2}' on message '{3}' [{4}] ."; } }
    public override FormatTagData[] MessageItemTags
    {
        get
        {
            // SecondaryObjectName comes first, so the event fills {0}, and the pulsing object's
            // type and name follow in {1} and {2}.
            return new List<FormatTagData>()
            { 
                new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.OmitTranslation),
                new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.TranslateByType),new FormatTagData("PrimaryObjectName", 
                LogFormatTranslationOptions.OmitTranslation),
                new FormatTagData(TAG_LogMessageType, LogFormatTranslationOptions.TranslateByType),
                new FormatTagData(TAG_LogThirdAuditObject, LogFormatTranslationOptions.OmitTranslation),
                new FormatTagData(TAG_MessageFormatCode, LogFormatTranslationOptions.TranslateByType)
            }.ToArray();
        }
    }

    /// <summary>
    /// For an assembly named A this gives "A.Resources".
    /// </summary>
    public override string ResourceName { get { return GetType().Assembly.GetName().Name + ".Resources"; } }
}
