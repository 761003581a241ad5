using System.Collections.Generic;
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
    }
}
