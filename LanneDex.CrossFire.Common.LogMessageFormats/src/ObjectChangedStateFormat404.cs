/*
 * Defines journal format 404 for object state changes, the format that the message options of
 * format 400 name. Its text is filled by position from the primary object type, its name and the
 * state code.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    using System.Collections.Generic;
    using System.Linq;

    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;

    public class ObjectChangedStateFormat404 : ObjectChangedStateFormat
    {
        public override int MessageId
        {
            get
            {
                return 404;
            }
        }

        public override string FormatKey
        {
            // The key is built from the message id, like those of the sibling formats.
            get { return "ObjectChangedStateFormatString_404"; }
        }

        public override string DefaultFormatString
        {
            get
            {
                // The text has three placeholders, {0} to {2}, one for each tag.
                return "{0} '{1}' {2}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Only StateCode is marked for resource translation. For example, type Door, name
                // Lobby and state Enabled give "Door 'Lobby' Enabled.".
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
