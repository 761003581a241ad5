/*
 * Intrusion zone error message 5 is like message 4 without the cause, so its default text takes
 * three values before "[Host Command]".
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public class IntrusionZoneErrorFormat5 : IntrusionZoneErrorFormat
    {
        #region Public Properties

        public override int ObjectID => 5;
        public override int MessageId => 5;
        public override string FormatKey => "IntrusionZoneErrorFormatString_5";
        public override string DefaultFormatString => "'{0}' {1} by [{2}][Host Command].";

        /// <summary>
        /// Three tags fill placeholders {0}–{2} in order. Adding a placeholder to the text needs a
        /// matching tag here.
        /// </summary>
        public override FormatTagData[] MessageItemTags => new List<FormatTagData>
        {
            new FormatTagData(MessageFormatBase.TAG_PrimaryObjectName),
                        new FormatTagData(TAG_IntrusionZoneError_InfoCode, LogFormatTranslationOptions.Resource),
            new FormatTagData(MessageFormatBase.TAG_SecondaryObjectName)
        }.ToArray();

        /// <summary>
        /// Uses the assembly of the runtime type, so an assembly named X gives
        /// "X.Properties.Resources".
        /// </summary>
        public override string ResourceName => GetType().Assembly.GetName().Name + ".Properties.Resources";

        #endregion
    }
}
