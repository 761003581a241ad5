/*
 * Defines the system-activity message for an email that cannot be sent and will be deleted. Its
 * two tags supply the email subject and the computer name, both untranslated, in the order of the
 * default text's placeholders.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using System.Reflection;

public class EmailErrorFormat : SystemActivityFormat
{
    public const string TAG_EmailSubject = "EmailSubject";

    public override int ObjectID { get { return 305; } }
    public override int MessageId { get { return 19; } }
    public override string FormatKey
    {
        get
        {
            return "SystemActivityFormatString_19";
        }
    }
    public override string DefaultFormatString { get { return "System Activity: DefaultString Email with subject '{0}' can't be sent out and will be deleted on computer '{1}'."; } }
    public override FormatTagData[] MessageItemTags
    {
        get
        {
            // A new array is built on each read; TAG_EmailSubject fills {0} and NodeName fills
            // {1}.
            return new List<FormatTagData>()
            { 
                new FormatTagData(TAG_EmailSubject, LogFormatTranslationOptions.OmitTranslation),
                new FormatTagData("NodeName", LogFormatTranslationOptions.OmitTranslation),
            }.ToArray();
        }
    }

    /// <summary>
    /// Uses ".Resources" rather than ".Properties.Resources", so for an assembly named A the result
    /// is "A.Resources".
    /// </summary>
    public override string ResourceName { get { return GetType().Assembly.GetName().Name + ".Resources"; } }
}
