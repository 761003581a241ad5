/*
 * Defines a state-change audit message naming a primary object, its translated state code and a
 * secondary causer object, with a fallback template, a resource key and five tags read in list
 * order.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using System.Collections.Generic;
using System.Linq;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ObjectChangedStateFormat308 : ObjectChangedStateFormat
    {
        public override int MessageId => 408;

        public override string FormatKey => "ObjectChangedStateFormatString_408";

        /// <summary>
        /// With values Device, D1, Offline, Link, L2 the template reads Device 'D1' is Offline
        /// causer Link 'L2', where {2} comes from the StateCode tag.
        /// </summary>
        public override string DefaultFormatString => "{0} '{1}' is {2} causer {3} '{4}'.";

        /// <summary>
        /// Both type tags use the primary-type translation option and StateCode has its own, while
        /// both names are inserted as given; a fresh array is built on every read.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.TranslatePrimaryObjectType),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.NoTranslate),
                    new FormatTagData("StateCode", LogFormatTranslationOptions.TranslateStateCode),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.TranslatePrimaryObjectType),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.NoTranslate)
                }.ToArray();
            }
        }

        public override string ResourceName => GetType().Assembly.GetName().Name + ".Resources";
    }
}
