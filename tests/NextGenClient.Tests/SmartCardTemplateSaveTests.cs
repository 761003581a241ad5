using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using IniFileLib;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace NextGenClient.Tests
{
    /// <summary>
    /// The badging smart card templates (050) as saved into their server object, through the test
    /// double of the server session: the keys a template holds are what its XML stores.
    /// </summary>
    public class SmartCardTemplateSaveTests
    {
        // made without a resource manager: a key left empty stays empty, a keyword stays itself
        [Fact]
        public void ATemplateSavedWithoutKeyLabelsKeepsItsKeys()
        {
            SmartCardTemplates templates = new SmartCardTemplates(null, null);
            SmartCardTemplate template = new SmartCardTemplate();
            SmartCardTemplateData data = new SmartCardTemplateData { name = "Staff", dataObject = template, sectors = new List<SmartCardSectorData>() };
            data.madWriteKey = "$TransportKey";

            templates.SaveTemplate(data);

            XElement stored = XElement.Parse(template.XmlTemplateData);
            Assert.Equal("", (string)stored.Attribute("Mad_Read_Key"));
            Assert.Equal("$TransportKey", (string)stored.Attribute("Mad_Write_Key"));
        }

        // a template's enrollment values: the computer's earlier record is looked up before the one new record is saved
        [Fact]
        public void EnrollmentValuesAreSavedOnceAfterTheEarlierRecordIsLookedUp()
        {
            SmartCardBlockData block = new SmartCardBlockData { operation = SmartCardTemplates.OperationTypes.EnrollAscii, source = SmartCardTemplates.BlockSource.Field, field = "Title", data = "Guard" };
            SmartCardTemplateData data = new SmartCardTemplateData { sectors = new List<SmartCardSectorData> { new SmartCardSectorData { blocks = new List<SmartCardBlockData> { block } } } };

            InProcessSession.Requests.Clear();
            EnrollDat.WriteFile(null, data);

            string[] requests = InProcessSession.Requests.Select(r => (string)r[0]).Where(r => r == "Find" || r == "PersistObject").ToArray();
            Assert.Equal(new[] { "Find", "PersistObject" }, requests);
        }
    }
}
