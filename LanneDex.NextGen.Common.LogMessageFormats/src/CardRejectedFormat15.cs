/*
 * Describes message 15 of the card-rejected category. It uses the text of message 14 with the
 * card's CHUID inserted as a fourth tag, which moves area and escort to {4} and {5}. It has no
 * ConfigurationOptions override of its own.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;


namespace LanneDex.NextGen.Common.LogMessageFormats
{
    
    public class CardRejectedFormat15 : CardRejectedFormat
    {
        public override int ObjectID
        {
            get { return 245; }
        }

        public override int MessageId
        {
            get { return 15; }
        }

        public override string FormatKey
        {
            get { return "CardRejectedFormatString_15"; }
        }

        public override string DefaultFormatString
        {
            get { return "Rejected ({2}) ({3}) {5} access request at '{0}' {1}{4}."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // A new list and array are built on each read, so a caller that edits the returned
                // array affects no other caller. Unlike its neighbours, TAG_Access_Chuid passes no
                // LogFormatTranslationOptions.
                return new List<FormatTagData>
                {
                    new FormatTagData("SecondaryObjectName"),
                    new FormatTagData(TAG_Access_Direction, LogFormatTranslationOptions.Resource),
                    new FormatTagData(TAG_Access_RejectCode, LogFormatTranslationOptions.Resource),  
                    new FormatTagData(TAG_Access_Chuid),                   
                    new FormatTagData(TAG_Access_Area, LogFormatTranslationOptions.Resource, EnteringArea),
                    new FormatTagData(TAG_EscortOptions, LogFormatTranslationOptions.Resource, EscortOptionDec)
                }.ToArray();
            }
        }

        public override string ResourceName
        {
            get { return this.GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }
    }
}
