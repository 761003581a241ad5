/*
 * Holds one insertion entry for a message format: an option value and an insert string, plus
 * optional settings that a constructor may or may not fill. Every property has a public setter, so
 * anything not passed to a constructor stays at its default (null for the strings and the array,
 * the enum default otherwise) until set directly.
 */
namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    using LanneDex.CrossFire.Common.Core;

    public class MessageFormatInsertionItem
    {
        /// <summary>
        /// Leaves every property at its default, for callers that fill them through the setters.
        /// </summary>
        public MessageFormatInsertionItem()
        {
        }

        public MessageFormatInsertionItem(MessageFormatInsertionOption option, string insert)
        {
            this.Option = option;
            this.Insert = insert;
        }

        public MessageFormatInsertionItem(MessageFormatInsertionOption option, string insert, LogFormatTranslationOptions translationOption)
        {
            this.Option = option;
            this.Insert = insert;
            this.TranslationOption = translationOption;
        }

        public MessageFormatInsertionItem(MessageFormatInsertionOption option, string insert, string customNodeName)
        {
            this.Option = option;
            this.Insert = insert;
            this.CustomNodeName = customNodeName;
        }

        public MessageFormatInsertionOption Option { get; set; }

        public string Insert { get; set; }

        public string CustomNodeName { get; set; }

        public LogFormatTranslationOptions TranslationOption { get; set; }

        public JournalCasingChangeEnum CasingChange { get; set; }

        public string CustomStringKey { get; set; }

        public string[] CompoundString { get; set; }
    }
}
