/*
 * Intrusion zone error message 7 is the only one of messages 4 to 7 without the "[Host Command]"
 * marker. Instead, a second cause name fills the last bracket.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public class IntrusionZoneErrorFormat7 : IntrusionZoneErrorFormat
    {
        #region Public Properties

        public override int ObjectID => 7;
        public override int MessageId => 7;
        public override string FormatKey => "IntrusionZoneErrorFormatString_7";
        public override string DefaultFormatString => "'{0}' {1} by [{2}][{3}][{4}].";

        /// <summary>
        /// Five tags in placeholder order {0}–{4}: primary object, info code, secondary object,
        /// then the two cause names. The array is rebuilt on each read, so each caller gets its own
        /// copy.
        /// </summary>
        public override FormatTagData[] MessageItemTags => new List<FormatTagData>
        {
            new FormatTagData(MessageFormatBase.TAG_PrimaryObjectName),
                        new FormatTagData(TAG_IntrusionZoneError_InfoCode, LogFormatTranslationOptions.Resource),
            new FormatTagData(MessageFormatBase.TAG_SecondaryObjectName),
            new FormatTagData(TAG_IntrusionZoneError_CauseName1),
            new FormatTagData(TAG_IntrusionZoneError_CauseName2)
        }.ToArray();

        public override string ResourceName => GetType().Assembly.GetName().Name + ".Properties.Resources";

        #endregion
    }
}
