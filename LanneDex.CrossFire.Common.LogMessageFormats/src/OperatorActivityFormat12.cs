/*
 * Describes one operator-activity journal message, pairing ObjectID 3 with MessageId 18. It
 * supplies a resource key, a fallback format string and the message items whose values fill that
 * string. Nine tags match the nine placeholders {0} to {8}, so the nth tag supplies {n}. Some tags
 * are marked for translation by name and the activity code by enum before they are put in.
 */
using System.Collections.Generic;
using System.Linq;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class OperatorActivityFormat12 : OperatorActivityFormat
    {
        public override int ObjectID
        {
            get { return 3; }
        }

        public override int MessageId
        {
            get { return 18; }
        }

        public override string FormatKey
        {
            get
            {
                return "OperatorActivityFormatString_2";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                // {6} follows {5} and {8} follows {7} with no space between them, so any spacing
                // there has to come from the values themselves.
                return "{0} '{1}' {2} '{3}' by {4} from computer {5}{6} {7}'{8}'";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // A fresh array is built on every read, so reordering these entries moves each
                // value into a different placeholder.
                return new List<FormatTagData>()
                        {
                            new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.Name),
                            new FormatTagData("PrimaryObjectName"),
                            new FormatTagData("ActivityCode", LogFormatTranslationOptions.EnumTranslate),
                            new FormatTagData("ActionName"),
                            new FormatTagData("ThirdObjectName"),
                            new FormatTagData("FourthObjectName"),
                            new FormatTagData("InfoTypeCode", LogFormatTranslationOptions.Name),
                            new FormatTagData("InfoCode", LogFormatTranslationOptions.Name),
                            new FormatTagData("InfoReason", LogFormatTranslationOptions.Name)
                        }.ToArray();
            }
        }

        public override string ResourceName
        {
            get
            {
                // The name is built from the simple name of the assembly holding the runtime type,
                // so an assembly named A gives "A.Resources".
                return this.GetType().Assembly.GetName().Name + ".Resources";
            }
        }
    }
}
