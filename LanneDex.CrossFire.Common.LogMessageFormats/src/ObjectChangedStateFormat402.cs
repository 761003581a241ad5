/*
 * Defines journal format 402 for object state changes. It gives a three-slot text filled by
 * position from the primary object type, its name and the state code.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    using System.Collections.Generic;
    using System.Linq;

    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;

    public class ObjectChangedStateFormat402 : ObjectChangedStateFormat
    {
        public override int MessageId
        {
            get
            {
                return 402;
            }
        }

        public override string FormatKey
        {
            get { return "ObjectChangedStateFormatString_402"; }
        }

        public override string DefaultFormatString
        {
            get
            {
                // For example, type Door, name Lobby and state Enabled give "Door 'Lobby' is
                // Enabled.".
                return "{0} '{1}' is {2}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The text and tags match format 403; the two differ only in message id and key.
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
