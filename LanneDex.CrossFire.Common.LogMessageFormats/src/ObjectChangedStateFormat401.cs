/*
 * Defines journal format 401 for object state changes. It uses the same three tags as the other
 * formats, but its default text puts the state code first.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    using System.Collections.Generic;
    using System.Linq;

    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;

    public class ObjectChangedStateFormat401 : ObjectChangedStateFormat
    {
        public override int MessageId
        {
            get
            {
                return 401;
            }
        }

        public override string FormatKey
        {
            get { return "ObjectChangedStateFormatString_401"; }
        }

        public override string DefaultFormatString
        {
            get
            {
                // The index order differs from the tag order. For example, type Door, name Lobby
                // and state Enabled give "Enabled on Door 'Lobby'.".
                return "{2} on {0} '{1}'.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // StateCode is marked for resource translation; the type tag is not translated.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.None),
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("StateCode", LogFormatTranslationOptions.Resource)
                }.ToArray();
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
