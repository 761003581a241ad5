/*
 * Defines the creation message for an item made while another object is active, putting the
 * secondary object first and the active primary object in the clause.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ObjectCreatedFormat104 : ObjectCreatedFormatBase
    {
        public override int ObjectID => 84;

        public override int MessageId => 1000104;

        public override string FormatKey => "AuditObjectCreatedWithOwnerFormatString_4";

        /// <summary>
        /// Values Mode, Night, admin, Rule, r1 give Rule ('r1') when Mode ('Night' is active) was
        /// created by 'admin'.
        /// </summary>
        public override string DefaultFormatString => "{3} ('{4}') when {0} ('{1}' is active) was created by '{2}'.";

        /// <summary>
        /// The tag list matches the other owned-object creation formats, so only the wording of the
        /// template changes here.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.TranslatePrimaryObjectType),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.NoTranslate),
                    new FormatTagData("Operator", LogFormatTranslationOptions.NoTranslate),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.TranslatePrimaryObjectType),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.NoTranslate),
                }.ToArray();
            }
        }
    }
}
