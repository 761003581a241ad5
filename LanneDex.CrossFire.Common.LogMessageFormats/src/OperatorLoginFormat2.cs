/*
 * Describes the login message with MessageId 2 and ObjectID 3, which puts the state first. Its
 * MessageOptions point to OperatorLoginFormat3, MessageId 3, through the NodeName tag; that format
 * adds the computer and the failure code.
 */
using System.Collections.Generic;
using System.Linq;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class OperatorLoginFormat2 : OperatorLoginFormat
    {
        public override int ObjectID
        {
            get { return 3; }
        }

        public override int MessageId
        {
            get { return 2; }
        }

        public override string FormatKey
        {
            get
            {
                return "OperatorLoginFormatString_2";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                // The placeholders run in reverse of the tag order. With PrimaryObjectName first
                // and StateCode second, the state text prints before the operator name, as in
                // "state by Operator 'op1'.".
                return "{1} by Operator '{0}'.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>()
                        {
                            new FormatTagData("PrimaryObjectName"),
                            new FormatTagData(TAG_Login_StateCode, LogFormatTranslationOptions.Name),
                        }.ToArray();
            }
        }

        public override string MessageOptions
        {
            get
            {
                return "<Options><Option><FormatID>3</FormatID><Tag>" + TAG_Login_NodeName + "</Tag></Option></Options>";
            }
        }

        public override string ResourceName
        {
            get
            {
                // For an assembly named A this gives "A.Resources".
                return this.GetType().Assembly.GetName().Name + ".Resources";
            }
        }
    }
}
