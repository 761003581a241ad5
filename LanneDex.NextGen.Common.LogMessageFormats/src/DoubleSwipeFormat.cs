/*
 * Defines the double-swipe format base with its tag names, and one message, format 0. That
 * message's text leads with the resource-translated action code, followed by the primary and
 * secondary object names.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    using System.Collections.Generic;

    using LanneDex.CrossFire.Common.DataServiceLayer;

    public class DoubleSwipeFormat : MessageFormatBase
    {
        // Commonly used constants for format tags
        public const string TAG_DoubleSwipe = "DoubleSwipe";
        /// <summary>
        /// This is the tag key for the action code. DoubleSwipeFormat0 refers to it in
        /// MessageItemTags and marks it for Resource translation.
        /// </summary>
        public const string TAG_ActionCode = "ActionCode";
    }

    public class DoubleSwipeFormat0 : DoubleSwipeFormat
    {
        public override int ObjectID
        {
            get { return 266; }
        }

        public override int MessageId
        {
            get { return 0; }
        }

        public override string FormatKey
        {
            get { return "DoubleSwipeFormatString_0"; }
        }

        public override string DefaultFormatString
        {
            // With three tags, {2} is the action code, and it opens the sentence.
            get { return "{2} ‘{0}’ by ‘{1}’."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData(TAG_PrimaryObjectName),
                    new FormatTagData(TAG_SecondaryObjectName),
                    new FormatTagData(TAG_ActionCode, LogFormatTranslationOptions.Resource),
                }.ToArray();
            }
        }

        public override string ResourceName
        {
            get { return this.GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }
}
