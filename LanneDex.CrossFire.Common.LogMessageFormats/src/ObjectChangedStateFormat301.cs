/*
 * Defines journal format 301 for object state changes. It gives a default text with three slots,
 * filled by position from the primary object type, the primary object name and the state code.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    using System.Collections.Generic;
    using System.Linq;

    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;

    public class ObjectChangedStateFormat301 : ObjectChangedStateFormat
    {
        public override int MessageId
        {
            get
            {
                return 301;
            }
        }

        public override string FormatKey
        {
            // Each format class returns its own key built from its message id.
            get { return "ObjectChangedStateFormatString_301"; }
        }

        public override string DefaultFormatString
        {
            get
            {
                // Placeholders map to MessageItemTags by index. For example, with type Door, name
                // Lobby and state Enabled, the text reads "Door 'Lobby' Enabled.".
                return "{0} '{1}' {2}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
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
