using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using Xunit;

namespace DataServiceLayer.Tests
{
    /// <summary>
    /// The journal search filter: each value is one Nodes element carrying its conjunction and an
    /// optional bracket; several values of one node are bracketed together.
    /// </summary>
    public class XmlSearchHelperTests
    {
        private static XmlSearchHelper TwoTypesAndAName()
        {
            // (Type = A OR Type = B) AND Name = C
            XmlSearchHelper filter = new XmlSearchHelper();
            filter.AddSearchItems("Type", new List<string> { "A", "B" });
            filter.AddSearchItem("Name", "C", QueryConjunction.AND);
            return filter;
        }

        [Fact]
        public void RemovingAValueKeepsTheBracketsBalanced()
        {
            XmlSearchHelper unchanged = TwoTypesAndAName();
            Assert.False(unchanged.RemoveXmlNode("Name", "D"));
            Assert.Equal("<data><Nodes Node=\"Type\" Value=\"A\" Conjunction=\"NONE\" Paren=\"(\"/>"
                + "<Nodes Node=\"Type\" Value=\"B\" Conjunction=\"OR\" Paren=\")\"/>"
                + "<Nodes Node=\"Name\" Value=\"C\" Conjunction=\"AND\" Paren=\"\"/></data>", unchanged.CreateQueryStatement());

            XmlSearchHelper withoutA = TwoTypesAndAName();
            Assert.True(withoutA.RemoveXmlNode("Type", "A"));
            Assert.Equal("<data><Nodes Node=\"Type\" Value=\"B\" Conjunction=\"NONE\" Paren=\"(\"/>"
                + "<Nodes Node=\"Name\" Value=\"C\" Conjunction=\"AND\" Paren=\")\"/></data>", withoutA.CreateQueryStatement());
        }
    }
}
