/*
 * Describes intrusion zone error log message 4. Its default text names a primary object, an info
 * code, a secondary object and a cause, and then ends with the fixed "[Host Command]" marker.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public class IntrusionZoneErrorFormat4 : IntrusionZoneErrorFormat
    {
        #region Public Properties

        public override int ObjectID => 4;
        public override int MessageId => 4;

        public override string FormatKey => "IntrusionZoneErrorFormatString_4";

        public override string DefaultFormatString => "'{0}' {1} by [{2}][{3}][Host Command].";

        /// <summary>
        /// Four tags, one for each placeholder {0}–{3), in the same order. Only the info code
        /// carries the Resource option. A new array is built on every read.
        /// </summary>
        public override FormatTagData[] MessageItemTags => new List<FormatTagData>
        {
            new FormatTagData(MessageFormatBase.TAG_PrimaryObjectName),
            new FormatTagData(TAG_IntrusionZoneError_InfoCode, LogFormatTranslationOptions.Resource),
            new FormatTagData(MessageFormatBase.TAG_SecondaryObjectName),
            new FormatTagData(TAG_IntrusionZoneError_CauseName1)
        }.ToArray();

        public override string ResourceName => GetType().Assembly.GetName().Name + ".Properties.Resources";

        #endregion
    }
}
