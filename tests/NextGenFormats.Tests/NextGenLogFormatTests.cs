using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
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
        /// Admissions and rejections read as the sentences of their formats, rendered as the
        /// journal view renders an entry (its log type, the object id of its format, its values in
        /// the order of the format's tags): the escort option and escort before the door, the
        /// reject code first, the area entered last, each with the words its decoration gives.
        /// </summary>
        [Fact]
        public void AccessEntriesReadAsSentencesWithTheEntrysValues()
        {
            CultureInfo c = CultureInfo.InvariantCulture;

            Assert.Equal("Admitted  'Jane Doe' (EscortedVisitor) escorted by 'John Roe' at 'Lobby Door' In (Normal) entering area 'Lab'.",
                JournalMessageFormats.Format("CardAdmitted", 55, new object[] { "Jane Doe", "Lobby Door", "In", "Normal", "Lab", "John Roe", "EscortedVisitor" }, c));
            Assert.Equal("Rejected (UnknownCard) 'Jane Doe' (EscortedVisitor) at 'Lobby Door' In (Normal) entering area 'Lab'.",
                JournalMessageFormats.Format("CardRejected", 7, new object[] { "Jane Doe", "Lobby Door", "In", "UnknownCard", "Normal", "Lab", "EscortedVisitor" }, c));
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

        [Fact]
        public void DirectionFilterMatchesTheChosenDirection()
        {
            foreach (JournalLogTypeBase logType in new JournalLogTypeBase[] { new CardAdmitted(), new CardRejected() })
            {
                var direction = logType.DefaultExpression.Criteria.Single(c => c.FieldTypeName == typeof(AccessDirectionCode).FullName);

                Assert.Equal(QueryOperator.Equals, direction.ExpressionOperator);
            }
        }
    }
}
