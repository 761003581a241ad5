using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using Journal = TORLEVO.Enterprise.Common.Journal;
using Xunit;

namespace LogFormats.Tests
{
    public class JournalMessageFormatsTests
    {
        static JournalMessageFormatsTests()
        {
            // as the program starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        [Fact]
        public void ObjectChangedMessageIsFormattedThroughItsFormat()
        {
            // a journal entry of type ObjectChanged stored with the object id of its format (47)
            string text = JournalMessageFormats.Format("ObjectChanged", 47,
                new object[] { "Door", "12", "Admin" }, CultureInfo.InvariantCulture);

            Assert.Equal("Door (ID: 12) was modified by 'Admin'.", text);
        }

        [Fact]
        public void MessageOfAnUnknownFormatShowsItsValuesQuoted()
        {
            string text = JournalMessageFormats.Format("ObjectChanged", 4242,
                new object[] { "Door", "12" }, CultureInfo.InvariantCulture);

            Assert.Equal("'Door'  '12'  ", text);
        }

        [Fact]
        public void ValuesMissingAtTheEndOfAMessagePrintEmpty()
        {
            // ObjectCreatedFormat1 (object id 43) takes type, id and operator
            string text = JournalMessageFormats.Format("ObjectCreated", 43,
                new object[] { "Door", "12" }, CultureInfo.InvariantCulture);

            Assert.Equal("Door (ID: 12) was created by ''.", text);
        }

        /// <summary>
        /// Core system activity entries (003) are stored with their format's type in their XML;
        /// the journal view's text (088's journal log, formatter id -10) reads the format's
        /// sentence in its part's resources and fills it from the XML.
        /// </summary>
        [Fact]
        public void CoreSystemActivityEntriesReadAsSentencesWithTheEntrysValues()
        {
            var format = new Journal.SystemActivityFormat0(new ApplicationServer { Name = "SRV01" }, "Started");
            var entry = new JournalLogBase { XmlMessage = format.XmlMessage };
            entry.FormatObjectID = -10;

            Assert.Equal("System Activity: Started on computer 'SRV01'.", entry.MessageText);
        }

        /// <summary>
        /// An audit entry's summary and its detail lines, as 088's audit log builds them (the
        /// summary first, as the view shows it, which loads the formats' resources): one line a
        /// field, with the property and its value (a deleted object), no value, or the old and new
        /// values (a change).
        /// </summary>
        [Fact]
        public void AuditDetailLinesReadAsSentencesWithTheFieldsValues()
        {
            CultureInfo c = CultureInfo.InvariantCulture;

            Assert.Equal("Partition ('Lobby') was deleted by  'Admin'.", JournalMessageFormats.Format("ObjectDeleted", 44, new object[] { "Partition", "Lobby", "Admin" }, c));
            Assert.Equal("Name is 'Lobby'", JournalMessageFormats.FormatPropertyChanged(typeof(Partition), "ObjectDeleted", 44, "Name", "Lobby", c, false));
            Assert.Equal("Description is empty", JournalMessageFormats.FormatPropertyChanged(typeof(Partition), "ObjectDeleted", 44, "Description", "", c, false));
            Assert.Equal("Name changed from 'Lobby' to 'Hall'", JournalMessageFormats.FormatPropertyChanged(typeof(Partition), "ObjectChanged", 47, "Name", "Lobby", "Hall", c, false));
        }

        [Fact]
        public void LoginFailureCodeIsNamedFromTheAssemblysResources()
        {
            // the failure codes' texts stand in the assembly's Resources, under the codes' names
            var code = new OperatorLogin.LoginFailureCode("OperatorPasswordInvalid");

            Assert.NotNull(code.GetTranslatedName(CultureInfo.InvariantCulture));
        }

        [Fact]
        public void StateChangeWithoutAMessageReadsAsASentence()
        {
            // format 404 (type, name and state), which format 400 falls back on when the entry
            // has no Message tag
            string text = JournalMessageFormats.Format("ObjectChangedState", 404,
                new object[] { "Door", "Lobby", "Locked" }, CultureInfo.InvariantCulture);

            Assert.Equal("Door 'Lobby' Locked.", text);
        }
    }
}
