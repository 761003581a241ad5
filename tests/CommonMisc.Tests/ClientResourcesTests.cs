/*
 * Checks that setting up the grid's localisation gives the resource customizer a non-empty text
 * for each string it overrides, taken from the program's resources.
 */
using System.Collections.Generic;
using System.Reflection;
using Infragistics.Win.UltraWinGrid;
using LanneDex.CrossFire.Client.ClientResources;
using Xunit;

namespace CommonMisc.Tests
{
    public class ClientResourcesTests
    {
        [Fact]
        public void GridLocalizationGivesTheGridATextForEveryCustomizedString()
        {
            ResourceMgr.SetupInfragisticsResources();

            // the texts the grid will show in place of its own, as the customizer holds them
            var texts = (Dictionary<string, string>)typeof(ResourceCustomizer)
                .GetField("customizedStrings", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(Resources.Customizer);
            // Pins the count of customized strings, so adding or removing one means updating this
            // number.
            Assert.Equal(48, texts.Count);
            Assert.All(texts, t => Assert.False(string.IsNullOrEmpty(t.Value), t.Key));
            // The text for a key is the resource looked up by that same ID.
            Assert.Equal(ResourceMgr.GetStringFromResourceId("AllRowsFilteredOut"), texts["AllRowsFilteredOut"]);
        }
    }
}
