/*
 * Defines journal format 405 for object state changes. It adds a fourth tag, the secondary
 * object's name, after the primary object type, its name and the state code.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    using System.Collections.Generic;
    using System.Linq;

    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;

    public class ObjectChangedStateFormat405 : ObjectChangedStateFormat
    {
        public override int MessageId
        {
            get
            {
                return 405;
            }
        }

        public override string FormatKey
        {
            get { return "ObjectChangedStateFormatString_405"; }
        }

        public override string DefaultFormatString
        {
            get
            {
                // {3} takes the fourth tag. For example, type Door, name Lobby, state Enabled and
                // secondary name Admin give "Door 'Lobby' Enabled by Admin.".
                return "{0} '{1}' {2} by {3}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The order here sets the placeholder indexes, so a new tag must be appended to
                // keep the existing slots.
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
