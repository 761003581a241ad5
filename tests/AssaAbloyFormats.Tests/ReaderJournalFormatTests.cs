using System;
using System.Linq;
using System.Resources;
using System.Xml;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.SolriRex.CustomJournalFormats;
using Xunit;

namespace AssaAbloyFormats.Tests
{
    public class ReaderJournalFormatTests
    {
        static ReaderJournalFormatTests()
        {
            // as the program starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        /// <summary>
        /// A reader status journal names its log type and the format id of the status; the format's
        /// text takes the entry's tags in order, and its key is found in the resources the format
        /// names (the two journal format assemblies are built as one).
        /// </summary>
        [Fact]
        public void ReaderStatusJournalIsFormattedThroughItsFormatAndResources()
        {
            var logType = (ICoreActivityMessageType)Activator.CreateInstance(
                TypeManager.Instance["LanneDex.NextGen.AssaAbloy.CustomJournalFormats.AssaAbloyReaderStatusCustomMessageJournalLog"], nonPublic: true);
            IActivityMessageFormat format = logType.FormatDataFromID(2);
            var doc = new XmlDocument();
            doc.LoadXml("<LogMessage><PrimaryObjectName>Lab Reader</PrimaryObjectName><CustomMessage>Online</CustomMessage></LogMessage>");
            object[] inserts = format.MessageItemTags.Select(tag => (object)doc.DocumentElement[tag.Tag].InnerText).ToArray();

            Assert.Equal("'Lab Reader' Status is 'Online'.", string.Format(format.DefaultFormatString, inserts));
            var resources = new ResourceManager(format.ResourceName, format.GetType().Assembly);
            Assert.False(string.IsNullOrEmpty(resources.GetString(format.FormatKey)));
            Assert.Equal("Online", resources.GetString("ReaderOnlineStatus_Online"));
        }

        /// <summary>
        /// Readers chosen through the reader object editor of the confirm-reader journal filter are
        /// the ones matched, as in the other reader journals.
        /// </summary>
        [Fact]
        public void ReadersChosenInTheConfirmReaderFilterAreMatched()
        {
            var readers = new SolriRexConfirmReaderJournalLog().DefaultExpression.FindCriteria(MessageTypeQueryExpression.ObjectFieldName);

            var byObjects = readers.SupportedOperators.Single(op => op.EditorAdapter.EndsWith("ReaderObjectEditorAdapter"));

            Assert.Equal(QueryOperator.ValueInList, byObjects.Operator);
        }
    }
}
