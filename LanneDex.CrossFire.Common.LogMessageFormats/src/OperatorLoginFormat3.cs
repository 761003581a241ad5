/*
 * Describes the login message with MessageId 3 and ObjectID 4, which OperatorLoginFormat2's
 * options reach through NodeName. It names the state, the computer and the operator, then the
 * failure code after "due to". The tags stay in the order operator, state, node, failure, while
 * the sentence uses them as {1}, {2}, {0}, {3}.
 */
using System.Collections.Generic;
using System.Linq;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class OperatorLoginFormat3 : OperatorLoginFormat
    {
        public override int ObjectID
        {
            get { return 4; }
        }

        public override int MessageId
        {
            get { return 3; }
        }

        public override string FormatKey
        {
            get
            {
                return "OperatorLoginFormatString_3";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "{1} on computer '{2}' by Operator '{0}' due to {3}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // StateCode and FailureCode are translated by name; NodeName has no translation
                // option.
                return new List<FormatTagData>()
                        {
                            new FormatTagData("PrimaryObjectName"),
                            new FormatTagData(TAG_Login_StateCode, LogFormatTranslationOptions.Name),
                            new FormatTagData(TAG_Login_NodeName),
                            new FormatTagData(TAG_Login_FailureCode, LogFormatTranslationOptions.Name)
                        }.ToArray();
            }
        }

        public override string ResourceName
        {
            get
            {
                // Uses the runtime type's assembly, so an assembly named A gives "A.Resources".
                return this.GetType().Assembly.GetName().Name + ".Resources";
            }
        }
    }
}
