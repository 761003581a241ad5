/*
 * Defines journal format 407 for object state changes. It uses four tags: the primary object type,
 * its name, the state code, and the secondary object's name in quotes.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    using System.Collections.Generic;
    using System.Linq;

    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;

    public class ObjectChangedStateFormat407 : ObjectChangedStateFormat
    {
        public override int MessageId
        {
            get
            {
                return 407;
            }
        }

        public override string FormatKey
        {
            get { return "ObjectChangedStateFormatString_407"; }
        }

        public override string DefaultFormatString
        {
            get
            {
                // For example, type Door, name Lobby, state Modified and secondary name Main give
                // "Door 'Lobby' Modified 'Main'.".
                return "{0} '{1}' {2} '{3}'.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Only StateCode is marked for resource translation; SecondaryObjectName uses the
                // constructor's default options.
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
