using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.LogMessageFormats;
using Xunit;

namespace NextGenFormats.Tests
{
    public class NextGenLogFormatTests
    {
        static NextGenLogFormatTests()
        {
            // as the program starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        /// <summary>
        /// A journal entry names its log type by type name and its format by the object id stored
        /// with it; the entry's XML holds one element per tag (the decoration id where the tag has
        /// one), and the format's text takes them in the order of its tags.
        /// </summary>
        private static string Format(string logTypeName, int objectId, string xmlMessage)
        {
            var logType = (ICoreActivityMessageType)Activator.CreateInstance(TypeManager.Instance[logTypeName]);
            IActivityMessageFormat format = logType.FormatDataFromID(objectId);
            var doc = new XmlDocument();
            doc.LoadXml(xmlMessage);
            object[] inserts = format.MessageItemTags
                .Select(tag => (object)doc.DocumentElement[tag.DecorationResourceId ?? tag.Tag]?.InnerText ?? string.Empty)
                .ToArray();
            return string.Format(format.DefaultFormatString, inserts);
        }

        [Fact]
        public void EscortedCardAdmissionIsFormattedThroughItsFormat()
        {
            string text = Format("LanneDex.NextGen.Common.LogMessageFormats.CardAdmitted", 55,
                "<LogMessage>" +
                "<PrimaryObjectName>Jane Doe</PrimaryObjectName>" +
                "<SecondaryObjectName>Lobby Door</SecondaryObjectName>" +
                "<Direction>In</Direction>" +
                "<Options>Normal</Options>" +
                "<EnteringArea> into Lab</EnteringArea>" +
                "<EscortedBy>John Roe</EscortedBy>" +
                "<EscortOptionDec>escorted by</EscortOptionDec>" +
                "</LogMessage>");

            Assert.Equal("Admitted  'Jane Doe' escorted by John Roe at 'Lobby Door' In (Normal) into Lab.", text);
        }

        [Fact]
        public void FormatIsFoundByTheObjectIdStoredWithTheEntry()
        {
            var cardAdmitted = new CardAdmitted();

            Assert.IsType<CardAdmittedFormat2>(cardAdmitted.FormatDataFromID(55));
            Assert.IsType<CardAdmittedFormat10>(cardAdmitted.FormatDataFromID(183));
            Assert.IsType<CardAdmittedFormat5>(cardAdmitted.FormatDataFromMessageID(5));
            Assert.Null(cardAdmitted.FormatDataFromID(4242));
        }

        [Fact]
        public void RejectCodeFilterOffersTheCodesInUseEachWithItsTranslatedName()
        {
            List<RuntimeEnum> values = new CardRejected.RejectCode().GetValues().ToList();
            List<string> names = values.Select(v => v.Name).ToList();

            Assert.DoesNotContain("Admit", names);
            Assert.DoesNotContain("LinkedAsset", names);
            Assert.DoesNotContain("MultipleCard", names);
            Assert.Contains("UnknownCard", names);
            Assert.Contains("TimedPassThroughViolation", names);
            Assert.All(values, v => Assert.False(string.IsNullOrEmpty(v.TranslatedName), v.Name + " has no text"));
            Assert.Equal(values.Select(v => v.TranslatedName).OrderBy(n => n).ToList(), values.Select(v => v.TranslatedName).ToList());
        }
    }
}
