/*
 * Defines the email-error message that also names who issued the email. Four tags fill the
 * subject, the issuer's type, the issuer's name and the computer, in the order of the default
 * text's placeholders.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

public class EmailErrorWithIssuerFormat : SystemActivityFormat
{
    public const string TAG_EmailSubject = "EmailSubject";

    public override int ObjectID { get { return 306; } }
    public override int MessageId { get { return 20; } }
    public override string FormatKey
    {
        get
        {
            return "SystemActivityFormatString_20";
        }
    }
    /// <summary>
    /// Only {1}, the issuer's type, has its tag marked for translation; the subject, issuer name
    /// and node name are passed as given.
    /// </summary>
    public override string DefaultFormatString { get { return "System Activity: DefaultString Email with subject '{0}' issued by {1} '{2}' can't be sent out and will be deleted on computer '{3}'."; } }
    public override FormatTagData[] MessageItemTags
    {
        get
        {
            // The tags fill {0} to {3} in list order, so moving one changes which value lands in
            // which quoted slot of the text.
            return new List<FormatTagData>()
            { 
                new FormatTagData(TAG_EmailSubject, LogFormatTranslationOptions.OmitTranslation),                
                new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.TranslateByType),
                new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.OmitTranslation),
                new FormatTagData("NodeName", LogFormatTranslationOptions.OmitTranslation)
            }.ToArray();
        }
    }

    /// <summary>
    /// For an assembly named A this gives "A.Resources", following the runtime type's assembly.
    /// </summary>
    public override string ResourceName { get { return GetType().Assembly.GetName().Name + ".Resources"; } }
}
