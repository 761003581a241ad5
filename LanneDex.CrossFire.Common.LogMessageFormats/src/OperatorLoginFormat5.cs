/*
 * Describes the login message with MessageId 5 and ObjectID 271, which names no computer. The
 * operator name, StateCode and ApplicationName fill "Operator '{0}' {1} using {2}.", and the
 * latter two are translated by name. OperatorLoginFormat0's options reach it by FormatID 5.
 */
using System.Collections.Generic;
using System.Linq;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class OperatorLoginFormat5 : OperatorLoginFormat
    {
        public override int ObjectID
        {
            get { return 271; }
        }

        public override int MessageId
        {
            get { return 5; }
        }

        public override string FormatKey
        {
            get
            {
                return "OperatorLoginFormatString_5";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "Operator '{0}' {1} using {2}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The three entries fill {0}, {1} and {2} in order.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData(TAG_Login_StateCode, LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_Login_ApplicationName, LogFormatTranslationOptions.Name)
                }.ToArray();
            }
        }

        public override string ResourceName
        {
            get
            {
                // Built from the runtime type's assembly, so an assembly named A gives
                // "A.Resources".
                return this.GetType().Assembly.GetName().Name + ".Resources";
            }
        }
    }
}
