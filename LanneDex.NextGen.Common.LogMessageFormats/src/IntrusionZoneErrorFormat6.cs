/*
 * Intrusion zone error message 6 is the shortest of these variants. It names only the primary
 * object and the info code, with no secondary object or cause before "[Host Command]".
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public class IntrusionZoneErrorFormat6 : IntrusionZoneErrorFormat
    {
        #region Public Properties

        public override int ObjectID => 6;
        public override int MessageId => 6;

        public override string FormatKey => "IntrusionZoneErrorFormatString_6";

        public override string DefaultFormatString => "'{0}' {1} by [Host Command].";

        /// <summary>
        /// Two tags fill {0} and {1}. As in the other variants, the info code keeps the Resource
        /// option.
        /// </summary>
        public override FormatTagData[] MessageItemTags => new List<FormatTagData>
        {
            new FormatTagData(MessageFormatBase.TAG_PrimaryObjectName),
                        new FormatTagData(TAG_IntrusionZoneError_InfoCode, LogFormatTranslationOptions.Resource)
        }.ToArray();

        public override string ResourceName => GetType().Assembly.GetName().Name + ".Properties.Resources";

        #endregion
    }
}
