/*
 * Tests `CoreDSO`, a transport object built from a dictionary holding `ClassType`, property values
 * and `*`-prefixed metadata such as `*state` and `*PK`. Writes through the indexer are compared
 * against the stored values to set `State` and `ChangedProperties`. Changing `TypeFullName` must
 * keep each key value on its own key.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using Xunit;

namespace DataServiceLayer.Tests
{
    /// <summary>
    /// The light-weight transport object that carries every persistent object between client and
    /// server: its change tracking and its key.
    /// </summary>
    public class CoreDSOTests
    {
        [Fact]
        public void ACopyWhoseEditIsUndoneIsUnchangedAgain()
        {
            // `*state` is stored as the integer value of `ObjectState`.
            CoreDSO stored = new CoreDSO(new Dictionary<string, object>
            {
                { "ClassType", "Site.Door" },
                { "Name", "Front" },
                { "*state", (int)ObjectState.Unchanged },
            });

            // This is a copy, so its edits are tracked apart from `stored`.
            CoreDSO copy = new CoreDSO(stored);
            copy["Name"] = "Back";
            Assert.Equal(ObjectState.Modified, copy.State);
            Assert.Equal(new[] { "Name" }, copy.ChangedProperties);

            // Writing the stored value back clears the change, so tracking compares values rather
            // than only recording writes.
            copy["Name"] = "Front";
            Assert.Equal(ObjectState.Unchanged, copy.State);
            Assert.Empty(copy.ChangedProperties);
        }

        [Fact]
        public void RenamingTheTypeKeepsEachKeyValueOnItsOwnKey()
        {
            // The server lists ObjectID first, then the other keys by name.
            CoreDSO area = new CoreDSO(new Dictionary<string, object>
            {
                { "ClassType", "Site.Area" },
                { "*PK", new[] { "ObjectID", "AreaCode" } },
                { "ObjectID", 5 },
                { "AreaCode", 70 },
                { "*state", (int)ObjectState.Unchanged },
            });

            // After the rename, `ObjectID` must still hold 5 and `AreaCode` 70.
            area.TypeFullName = "Site.SubArea";

            Assert.Equal(5, area["ObjectID"]);
            Assert.Equal(70, area["AreaCode"]);
            // The object identifier follows the new type name.
            Assert.Equal("Site.SubArea", area.ObjectIdentifier.TypeFullName);
        }
    }
}
