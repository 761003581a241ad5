/*
 * Describes the message with MessageId 2003 and ObjectID 2004, which OperatorActivityFormat13's
 * options reach with PrimaryObjectName marked NotExist. It keeps only the first five tags of that
 * format: the fourth and third objects and the activity code. The sentence ends there, without the
 * "while working with" clause that would need the primary object.
 */
using System.Collections.Generic;
using System.Linq;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class OperatorActivityFormat13b : OperatorActivityFormat
    {
        public override int ObjectID
        {
            get { return 2004; }
        }

        public override int MessageId
        {
            get { return 2003; }
        }

        public override string FormatKey
        {
            get
            {
                return "OperatorActivityFormatString_3b";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "{0} '{1}' ({2} '{3}') {4}";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>()
                        {
                            new FormatTagData("FourthObjectType", LogFormatTranslationOptions.COMObjectTypeTranslate),
                            new FormatTagData("FourthObjectName"),
                            new FormatTagData("ThirdObjectType", LogFormatTranslationOptions.COMObjectTypeTranslate),
                            new FormatTagData("ThirdObjectName"),
                            new FormatTagData("ActivityCode", LogFormatTranslationOptions.EnumTranslate)
                        }.ToArray();
            }
        }

        public override string ResourceName
        {
            get
            {
                // For an assembly named A this returns "A.Resources".
                return this.GetType().Assembly.GetName().Name + ".Resources";
            }
        }
    }
}
