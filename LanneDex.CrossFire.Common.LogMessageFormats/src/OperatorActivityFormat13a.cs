/*
 * Describes the message with MessageId 1003 and ObjectID 1004, which OperatorActivityFormat13's
 * options reach through the SecondaryObjectName tag. Its first seven tags and placeholders match
 * that format exactly. Two more tags, the secondary object's name and its translated type, fill
 * {7} and {8} in the trailing "in connection with" clause.
 */
using System.Collections.Generic;
using System.Linq;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class OperatorActivityFormat13a : OperatorActivityFormat
    {
        public override int ObjectID
        {
            get { return 1004; }
        }

        public override int MessageId
        {
            get { return 1003; }
        }

        public override string FormatKey
        {
            get
            {
                return "OperatorActivityFormatString_3a";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "{0} '{1}' ({2} '{3}') {4} while working with '{5}' ({6}) in connection with '{7}' ({8})";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The first seven entries must stay in the same order as in
                // OperatorActivityFormat13 to keep the shared part of the sentence the same; the
                // last two feed only {7} and {8}.
                return new List<FormatTagData>()
                        {
                            new FormatTagData("FourthObjectType", LogFormatTranslationOptions.COMObjectTypeTranslate),
                            new FormatTagData("FourthObjectName"),
                            new FormatTagData("ThirdObjectType", LogFormatTranslationOptions.COMObjectTypeTranslate),
                            new FormatTagData("ThirdObjectName"),
                            new FormatTagData("ActivityCode", LogFormatTranslationOptions.EnumTranslate),
                            new FormatTagData("PrimaryObjectName"),
                            new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.COMObjectTypeTranslate),
                            new FormatTagData("SecondaryObjectName"),
                            new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.COMObjectTypeTranslate),
                        }.ToArray();
            }
        }

        public override string ResourceName
        {
            get
            {
                // GetType() reads the runtime type, so a subclass declared in another assembly
                // would name that assembly's Resources instead.
                return this.GetType().Assembly.GetName().Name + ".Resources";
            }
        }
    }
}
