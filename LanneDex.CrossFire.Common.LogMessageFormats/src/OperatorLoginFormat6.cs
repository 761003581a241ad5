/*
 * Describes the fullest login message, MessageId 6 and ObjectID 272. Five tags for operator,
 * state, computer, application and failure cause fill {0} to {4} in that order. State, application
 * and failure code are translated by name; NodeName has no translation option.
 */
using System.Collections.Generic;
using System.Linq;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class OperatorLoginFormat6 : OperatorLoginFormat
    {
        public override int ObjectID
        {
            get { return 272; }
        }

        public override int MessageId
        {
            get { return 6; }
        }

        public override string FormatKey
        {
            get
            {
                return "OperatorLoginFormatString_6";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "Operator '{0}' {1} on computer '{2}' using {3} due to {4}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Example: operator "op1", node "WS1" and failure OperatorPasswordInvalid give
                // "Operator 'op1' <state> on computer 'WS1' using <application> due to <failure>",
                // with the bracketed parts being translated names.
                return new List<FormatTagData>()
                        {
                            new FormatTagData("PrimaryObjectName"),
                            new FormatTagData(TAG_Login_StateCode, LogFormatTranslationOptions.Name),
                            new FormatTagData(TAG_Login_NodeName),
                            new FormatTagData(TAG_Login_ApplicationName, LogFormatTranslationOptions.Name),
                            new FormatTagData(TAG_Login_FailureCode, LogFormatTranslationOptions.Name),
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
