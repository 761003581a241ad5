/*
 * Defines journal format 400 for object state changes. It uses the same three tags and text as
 * format 301, and also carries message options that refer to format 404.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    using System.Collections.Generic;
    using System.Linq;

    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;

    public class ObjectChangedStateFormat400 : ObjectChangedStateFormat
    {
        public override int MessageId
        {
            get
            {
                return 400;
            }
        }

        public override string FormatKey
        {
            get { return "ObjectChangedStateFormatString_400"; }
        }

        public override string DefaultFormatString
        {
            get
            {
                // Placeholders map to the tags by index: {0} type, {1} name, {2} state code.
                return "{0} '{1}' {2}.";
            }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.None),
                    new FormatTagData("PrimaryObjectName"),
                    new FormatTagData("StateCode", LogFormatTranslationOptions.Resource)
                }.ToArray();
            }
        }

        public override string MessageOptions
        {
            get
            {
                // generatedString holds one double quote. The result is <Options><Option
                // NotExist="True"> <FormatID>404</FormatID> <Tag>Message</Tag></Option></Options>,
                // which names format 404 and the Message tag.
                var generatedString = "\"";
                return "<Options><Option " +
                        @"NotExist=" + generatedString + "True" + generatedString + @"> " +
                        @"<FormatID>404</FormatID> " +
                        @"<Tag>Message</Tag>" +
                        @"</Option></Options>";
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
