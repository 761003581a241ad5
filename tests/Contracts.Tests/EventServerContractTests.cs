/*
 * Pins the data that the event server shares with its clients: the event wizard's configuration
 * section; the ordering, matching and serialization of cause list items; and how a journal message
 * becomes a web-service notification. The wizard test writes a temporary config file and opens it
 * as a mapped exe configuration, so the configuration system reads the section as it would at run
 * time. The cause tests build items through the CreateCauseListItem overloads and compare them
 * with Sort, the comparison operators and ==, with every time offset from one fixed UTC base.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using Xunit;

namespace Contracts.Tests
{
    /// <summary>
    /// What the event server and its clients share: the event wizard's mapping section, the cause list
    /// items of an event's state, and the journal message notification.
    /// </summary>
    public class EventServerContractTests
    {
        /// <summary>
        /// The action type name whose causes count as applied outside their time spec.
        /// </summary>
        private const string OutsideTimespec = "LanneDex.CrossFire.Common.Actions.ActivateEventOutsideTimespec";
        /// <summary>
        /// Fixed UTC base time; each item's times are offsets from it, so their order is known.
        /// </summary>
        private static readonly DateTime T0 = new DateTime(2026, 3, 1, 8, 0, 0, DateTimeKind.Utc);

        public EventServerContractTests()
        {
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        /// <summary>
        /// Key of an event by its integer ID, used as the cause's source in the cause tests.
        /// </summary>
        private static ObjectKey Event(int id)
        {
            return new ObjectKey(typeof(IXFEvent), id);
        }

        [Fact]
        public void WizardMappingSectionIsReadFromTheConfigurationFile()
        {
            // A unique name, so runs never share the file; it is deleted in finally.
            string file = Path.Combine(Path.GetTempPath(), "eventwizard-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(file,
@"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <section name=""EventWizardData"" type=""LanneDex.CrossFire.Common.EventServer.EventWizardData, LanneDex.CrossFire.Common.EventServer"" />
  </configSections>
  <EventWizardData>
    <EventWizardKeywordMapping>
      <add keywordcategory=""Alarm"" keyword=""Fire"" alerttype=""Input"" alertproperty=""State"" alertvalue=""Active"" />
      <add keywordcategory=""Alarm"" keyword=""Fire"" alerttype=""Input"" alertproperty=""Priority"" alertvalue=""High"" />
    </EventWizardKeywordMapping>
    <EventWizardAlertMapping>
      <add alerttype=""Input"" alertproperty=""State"" actionlist=""Evacuate"" />
    </EventWizardAlertMapping>
    <EventWizardActionList>
      <add actionlist=""Evacuate"" actions=""UnlockDoors,SoundSiren"" />
    </EventWizardActionList>
  </EventWizardData>
</configuration>");
            try
            {
                // Opens the temporary file as an exe's config, so the configuration system loads
                // the section type named in configSections and fills it from the XML.
                Configuration config = ConfigurationManager.OpenMappedExeConfiguration(
                    new ExeConfigurationFileMap { ExeConfigFilename = file }, ConfigurationUserLevel.None);
                var wizard = (EventWizardData)config.GetSection(EventWizardData.SectionName);

                // one keyword may map once per alert property
                var keywords = wizard.EventWizardKeywordMapping.Cast<EventWizardKeywordMappingElement>().ToList();
                // The entries come back in file order, and both Fire entries are kept because
                // their alert properties differ.
                Assert.Equal(new[] { "State", "Priority" }, keywords.Select(k => k.AlertProperty));
                Assert.All(keywords, k => Assert.Equal("Fire", k.Keyword));
                Assert.Equal("High", keywords[1].AlertValue);

                // an alert mapping names its action list, whose actions are given comma-separated
                var alert = wizard.EventWizardAlertMapping.Cast<EventWizardAlertMappingElement>().Single();
                var list = wizard.EventWizardActionList.Cast<EventWizardActionListElement>().Single(l => l.ActionList == alert.ActionList);
                // The comma-separated actions attribute comes back as separate names.
                Assert.Equal(new[] { "UnlockDoors", "SoundSiren" }, list.Actions.Cast<string>());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void CauseListSortsByPriorityThenOccurrenceThenReceipt_TheActiveCauseLast()
        {
            // low has priority 1 and the latest occurrence, T0+9min, yet it sorts first, because
            // priority decides before time.
            var low = CauseListItem.CreateCauseListItem(Event(7), "LowAction", 1, T0.AddMinutes(9));
            var highFirst = CauseListItem.CreateCauseListItem(Event(7), "HighAction", 5, T0);
            // These two share priority 5 and occurrence T0+1min, and differ only in receipt by the
            // host: T0+3min here, T0+2min in the next.
            var highLaterReceived = CauseListItem.CreateCauseListItem("Panel", Event(7), null, "HighAction", 5, null, T0.AddMinutes(1), T0.AddMinutes(3));
            var highEarlierReceived = CauseListItem.CreateCauseListItem("Panel", Event(7), null, "HighAction", 5, null, T0.AddMinutes(1), T0.AddMinutes(2));

            var causes = new List<CauseListItem> { highLaterReceived, low, highEarlierReceived, highFirst };
            causes.Sort();

            // Ascending order: priority 1 first; then among priority 5, highFirst occurred at T0,
            // before the other two at T0+1min; of those, the receipt at T0+2min comes before the
            // one at T0+3min.
            Assert.Same(low, causes[0]);
            Assert.Same(highFirst, causes[1]);
            Assert.Same(highEarlierReceived, causes[2]);
            Assert.Same(highLaterReceived, causes[3]);
            // The > operator agrees with the order that Sort gives.
            Assert.True(highLaterReceived > low);
        }

        [Fact]
        public void CauseIsMatchedBySourceAndPriority_ThenByActionItemOrTypeName()
        {
            var byType = CauseListItem.CreateCauseListItem(Event(7), "Vendor.Actions.Lock", 3, T0);
            // The type names match whatever their case, and an occurrence an hour later does not
            // prevent the match.
            Assert.True(byType == CauseListItem.CreateCauseListItem(Event(7), "VENDOR.ACTIONS.LOCK", 3, T0.AddHours(1)));
            Assert.True(byType == CauseListItem.CreateCauseListItem(Event(7), "", 3, T0)); // no type name: any cause of that priority
            Assert.False(byType == CauseListItem.CreateCauseListItem(Event(7), "Vendor.Actions.Unlock", 3, T0));
            // A different priority, or a different event, prevents a match even though the type
            // name is the same.
            Assert.False(byType == CauseListItem.CreateCauseListItem(Event(7), "Vendor.Actions.Lock", 4, T0));
            Assert.False(byType == CauseListItem.CreateCauseListItem(Event(8), "Vendor.Actions.Lock", 3, T0));

            // once the request names an action item, that key decides and the type name plays no part
            var byItem = CauseListItem.CreateCauseListItem(new ObjectKey(typeof(IActionItem), 11), Event(7), "Schedule", "Vendor.Actions.Lock", null, 3, T0);
            // The same action item key matches although the type names differ.
            Assert.True(byItem == CauseListItem.CreateCauseListItem(new ObjectKey(typeof(IActionItem), 11), Event(7), "Schedule", "Other", null, 3, T0));
            // A different action item key does not match although the type name is the same.
            Assert.False(byItem == CauseListItem.CreateCauseListItem(new ObjectKey(typeof(IActionItem), 12), Event(7), "Schedule", "Vendor.Actions.Lock", null, 3, T0));

            // a cause applied outside its time spec is the one kind that is not inside it
            Assert.True(byType.InsideTimeSpec);
            // Differs from byType only in its type name, which is the outside-timespec action.
            Assert.False(CauseListItem.CreateCauseListItem(Event(7), OutsideTimespec, 3, T0).InsideTimeSpec);
        }

        [Fact]
        public void CauseListCrossesTheServiceBoundaryIntact()
        {
            // Each optional field is filled, and two more are set below, so the round trip shows
            // that each one survives.
            var cause = CauseListItem.CreateCauseListItem("Front door", Event(7), new ObjectKey(typeof(IActionItem), 11), "Vendor.Actions.Lock", 3, new ObjectKey(typeof(IActionItem), 2), T0, T0.AddSeconds(1));
            cause.OriginalValue = "1";
            cause.EventCauseLink = 42;

            // Serializes the list to a memory stream and reads it back, as a data-contract service
            // boundary would send it.
            var serializer = new DataContractSerializer(typeof(List<CauseListItem>));
            List<CauseListItem> received;
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, new List<CauseListItem> { cause });
                stream.Position = 0;
                received = (List<CauseListItem>)serializer.ReadObject(stream);
            }

            CauseListItem back = Assert.Single(received);
            // The received item still equals the original under ==, and it keeps the fields that
            // are checked below.
            Assert.True(back == cause);
            Assert.Equal("Front door", back.SourceObjectName);
            Assert.Equal("1", back.OriginalValue);
            Assert.Equal(42, back.EventCauseLink);
            Assert.Equal(new ObjectKey(typeof(IActionItem), 2), back.ScheduleKey);
            Assert.Equal(T0.AddSeconds(1), back.HostReceivedRequest);
            Assert.True(back.InsideTimeSpec);
        }

        [Fact]
        public void JournalMessageNotificationCarriesTheMessageFormattedForTheSubscriber()
        {
            // SecondaryObject holds a plain string rather than a data object; the notification's
            // IncidentGUID comes back as Guid.Empty.
            var message = new MessageProxyEventArgs
            {
                MessageType = "ObjectChanged",
                FormatId = 47,
                MessageId = 9001,
                messages = new object[] { "Door", "12", "Admin" },
                MessageTime = T0,
                StateCode = "Active",
                ObjectName = "Front door",
                SecondaryObject = "not a data object",
            };

            // The culture given here is the subscriber's, and the message is formatted with it.
            WSNotification notification = message.ExtractWSNotification(Event(7), CultureInfo.InvariantCulture);

            Assert.Equal(typeof(MessageProxyEventArgs).FullName, notification.NotificationTypeFullName);
            // Properties and Values run in parallel: RawMessage holds MessageId 9001; Message
            // holds the text built from the messages array "Door", "12" and "Admin"; then come the
            // time, the state, the object name and the incident ID.
            Assert.Equal(new[] { "RawMessage", "Message", "MessageTime", "StateCode", "ObjectName", "IncidentGUID" }, notification.Properties);
            Assert.Equal(new object[] { 9001, "Door (ID: 12) was modified by 'Admin'.", T0, "Active", "Front door", Guid.Empty }, notification.Values);
        }
    }
}
