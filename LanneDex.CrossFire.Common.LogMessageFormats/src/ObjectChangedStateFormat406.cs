/*
 * Defines journal format 406 for object state changes. It uses four tags, with the secondary
 * object's name filling the time-zone slot after the type, name and state code of the primary
 * object.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    using System.Collections.Generic;
    using System.Linq;

    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;

    public class ObjectChangedStateFormat406 : ObjectChangedStateFormat
    {
        public override int MessageId
        {
            get
            {
                return 406;
            }
        }

        public override string FormatKey
        {
            get { return "ObjectChangedStateFormatString_406"; }
        }

        public override string DefaultFormatString
        {
            get
            {
                // For example, type Door, name Lobby, state Modified and secondary name UTC give
                // "Door 'Lobby' Modified in time zone 'UTC'.".
                return "{0} '{1}' {2} in time zone '{3}'.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // SecondaryObjectName supplies {3}, the time-zone slot.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.None),
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("StateCode", LogFormatTranslationOptions.Resource),
                    new FormatTagData("SecondaryObjectName")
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
