/*
 * Tests three access-control actions against the program's own types. A door lock becomes a
 * cause-list entry for the event server, a guard tour suspension runs against the in-process
 * session double and journals its refusal, and the credential email reminder is called without a
 * credential.
 */
using System;
using System.IO;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using Xunit;

namespace Actions.Tests
{
    /// <summary>
    /// The access-control actions: a door action reaches the event server as a cause-list entry and
    /// names its client editor; the temporary credential reminder refuses with its own message.
    /// </summary>
    public class NextGenActionTests
    {
        public NextGenActionTests()
        {
            // Loads every assembly beside the type manager's, so that action and editor types can
            // be looked up by name.
            TypeManager.Instance.LoadAllAssemblies(Path.GetDirectoryName(new Uri(typeof(TypeManager).Assembly.CodeBase).LocalPath), false);
        }

        [Fact]
        public void LockDoor_SentToTheEventServer_SetsTheDoorModeAndNamesItsEditor()
        {
            var action = new LockDoor { TargetId = 12, TargetType = "LanneDex.NextGen.Common.SecurityObjects.Door" };

            var info = new ActionConfigInfo(action, 1, 0);

            Assert.Equal(ActionCategory.CauseListAction, info.Category);
            Assert.Equal("ModeStatus", info.TargetProperty);
            // The door mode is sent as the enum's integer, written as a string.
            Assert.Equal(((int)DoorModeStatus.Locked).ToString(), info.TargetValue);
            Assert.Equal(typeof(LockDoor), info.ActionType);

            // the client editor is found by the configuration type that the attribute and the action share
            var editor = (ActionEditorAttribute)Attribute.GetCustomAttribute(typeof(LockDoor), typeof(ActionEditorAttribute));
            // The configuration type comes from a freshly made LockDoor, so the attribute must
            // agree with any instance, not only this one.
            Assert.Equal(((IActionExecutor)Activator.CreateInstance(info.ActionType)).ConfigurationType, editor.ConfigurationType);
            Assert.Equal(action.TargetType, editor.ObjectType);
        }

        [Fact]
        public void SuspendGuardTour_OnATourThatIsNotRunning_JournalsThatTheTourIsNotActive()
        {
            // The double answers a GuardTour lookup by key with this object, whatever the ID; a
            // cancelled tour counts as not running.
            InProcessSession.Found[typeof(GuardTour)] = new GuardTour { Name = "Night round", TourState = GuardTourState.Cancel };

            new SuspendGuardTourCommand { TargetId = 3 }.Execute();

            // The refusal reaches the session as a Notify call, which the double keeps in
            // Notified.
            var entry = Assert.IsAssignableFrom<Journaling>(Assert.Single(InProcessSession.Notified));
            Assert.Contains("<Reason>" + GuardTourRejectReasons.TourNotActive + "</Reason>", entry.XmlMessage);
        }

        [Fact]
        public void EmailReminder_WithoutCredential_ReturnsItsMarkedRefusal()
        {
            var result = EmailRemindersForUnreturnedTempCredsCommand.EmailReminder(null);

            Assert.Equal("No credential was given.", result.Exception.Message);
            // The marker key in Exception.Data flags this exception as the reminder's own refusal.
            Assert.True(result.Exception.Data.Contains(EmailRemindersForUnreturnedTempCredsCommand.EmailExceptionMarker));
        }
    }
}
