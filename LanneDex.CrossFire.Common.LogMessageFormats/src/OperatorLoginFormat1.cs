/*
 * Describes the login message with MessageId 1 and ObjectID 2, which adds the computer name. The
 * operator name, the StateCode translated by name and the NodeName value fill {0}, {1} and {2} in
 * that order. OperatorLoginFormat0's options point here with NodeName as the tag.
 */
using System.Collections.Generic;
using System.Linq;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class OperatorLoginFormat1 : OperatorLoginFormat
    {
        public override int ObjectID
        {
            get { return 2; }
        }

        public override int MessageId
        {
            get { return 1; }
        }

        public override string FormatKey
        {
            get
            {
                return "OperatorLoginFormatString_1";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "Operator '{0}' {1} on computer '{2}'.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // NodeName is given no translation option, unlike StateCode.
                return new List<FormatTagData>()
                        {
                            new FormatTagData("PrimaryObjectName"),
                            new FormatTagData(TAG_Login_StateCode, LogFormatTranslationOptions.Name),
                            new FormatTagData(TAG_Login_NodeName),
                        }.ToArray();
            }
        }

        public override string ResourceName
        {
            get
            {
                // The runtime type's assembly decides the name, so subclasses elsewhere resolve
                // their own Resources.
                return this.GetType().Assembly.GetName().Name + ".Resources";
            }
        }
    }
}
