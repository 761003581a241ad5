/*
 * Describes the login message with MessageId 4 and ObjectID 270, which adds the computer and the
 * application to the basic login sentence. Four tags fill {0} to {3}: the operator name,
 * StateCode, NodeName and ApplicationName. StateCode and ApplicationName are translated by name.
 * It is the first target in OperatorLoginFormat0's options.
 */
using System.Collections.Generic;
using System.Linq;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class OperatorLoginFormat4 : OperatorLoginFormat
    {
        public override int ObjectID
        {
            get { return 270; }
        }

        public override int MessageId
        {
            get { return 4; }
        }

        public override string FormatKey
        {
            get
            {
                return "OperatorLoginFormatString_4";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "Operator '{0}' {1} on computer '{2}' using {3}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Adding or removing a tag here needs a matching placeholder change in
                // DefaultFormatString, or the values shift.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData(TAG_Login_StateCode, LogFormatTranslationOptions.Name),
                    new FormatTagData(TAG_Login_NodeName)
                    ,new FormatTagData(TAG_Login_ApplicationName, LogFormatTranslationOptions.Name)
                }.ToArray();
            }
        }

        public override string ResourceName
        {
            get
            {
                // An assembly named A yields "A.Resources".
                return this.GetType().Assembly.GetName().Name + ".Resources";
            }
        }
    }
}
