/*
 * Describes the basic login message, MessageId 0 and ObjectID 1. It reads "Operator 'name' state."
 * from the operator name and the StateCode translated by name. Its MessageOptions list other login
 * formats by MessageId together with the tags each one is tied to.
 */
using System.Collections.Generic;
using System.Linq;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class OperatorLoginFormat0 : OperatorLoginFormat
    {
        public override int ObjectID
        {
            get { return 1; }
        }

        public override int MessageId
        {
            get { return 0; }
        }

        public override string FormatKey
        {
            get
            {
                return "OperatorLoginFormatString_0";
            }
        }

        public override string DefaultFormatString
        {
            get
            {
                return "Operator '{0}' {1}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>()
                        {
                            new FormatTagData("PrimaryObjectName"),
                            new FormatTagData(TAG_Login_StateCode, LogFormatTranslationOptions.Name)
                        }.ToArray();
            }
        }

        public override string MessageOptions
        {
            get
            {
                // FormatIDs 4, 1 and 5 are the MessageIds of OperatorLoginFormat4,
                // OperatorLoginFormat1 and OperatorLoginFormat5. The option naming both NodeName
                // and Station is listed ahead of the two options that name one tag each.
                return "<Options><Option><FormatID>4</FormatID><Tag>" + TAG_Login_NodeName + "</Tag><Tag>Station</Tag></Option><Option><FormatID>1</FormatID><Tag>" + TAG_Login_NodeName + "</Tag></Option><Option><FormatID>5</FormatID><Tag>Station</Tag></Option></Options>";
            }
        }

        public override string ResourceName
        {
            get
            {
                // An assembly named A yields "A.Resources", the base name passed on to resource
                // lookups.
                return this.GetType().Assembly.GetName().Name + ".Resources";
            }
        }
    }
}
