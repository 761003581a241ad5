/*
 * Describes the operator-activity message with MessageId 19 and ObjectID 4. Seven tags fill
 * placeholders {0} to {6}; the fourth, third and primary object types are translated as object
 * types and the activity code as an enum. Its MessageOptions point at two sibling formats by
 * MessageId, each tied to one tag.
 */
using System.Collections.Generic;
using System.Linq;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class OperatorActivityFormat13 : OperatorActivityFormat
    {
        public override int ObjectID
        {
            get { return 4; }
        }

        public override int MessageId
        {
            get { return 19; }
        }

        public override string FormatKey
        {
            get
            {
                return "OperatorActivityFormatString_3";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "{0} '{1}' ({2} '{3}') {4} while working with '{5}' ({6})";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The fourth object comes first and the primary object last, so the text reads
                // "FourthType 'FourthName' (ThirdType 'ThirdName') activity while working with
                // 'PrimaryName' (PrimaryType)".
                return new List<FormatTagData>()
                        {
                            new FormatTagData("FourthObjectType", LogFormatTranslationOptions.COMObjectTypeTranslate),
                            new FormatTagData("FourthObjectName"),
                            new FormatTagData("ThirdObjectType", LogFormatTranslationOptions.COMObjectTypeTranslate),
                            new FormatTagData("ThirdObjectName"),
                            new FormatTagData("ActivityCode", LogFormatTranslationOptions.EnumTranslate),
                            new FormatTagData("PrimaryObjectName"),
                            new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.COMObjectTypeTranslate),
                        }.ToArray();
            }
        }

        public override string MessageOptions
        {
            get
            {
                // FormatID 1003 is OperatorActivityFormat13a's MessageId, whose format adds
                // SecondaryObjectName and its type as {7} and {8}. FormatID 2003 is
                // OperatorActivityFormat13b's MessageId, whose format leaves out
                // PrimaryObjectName, the tag that this option marks NotExist='true'.
                return "<Options><Option><FormatID>1003</FormatID><Tag>SecondaryObjectName</Tag></Option><Option NotExist='true'><FormatID>2003</FormatID><Tag>PrimaryObjectName</Tag></Option></Options>";
            }
        }

        public override string ResourceName
        {
            get
            {
                return this.GetType().Assembly.GetName().Name + ".Resources";
            }
        }
    }
}
