using System;
using System.IO;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.Actions;
using Xunit;
using ClientSyncLogAction = LanneDex.CrossFire.Client.Actions.SyncLogAction;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace Actions.Tests
{
    /// <summary>
    /// The client action editors: a stored action finds its editor by its configuration type, the
    /// sync-log editor writes the chosen log into its action, and trigger validation refuses an
    /// action that an admit status may not trigger.
    /// </summary>
    public class ClientActionEditorTests
    {
        public ClientActionEditorTests()
        {
            TypeManager.Instance.LoadAllAssemblies(Path.GetDirectoryName(new Uri(typeof(TypeManager).Assembly.CodeBase).LocalPath), false);
        }

        [Fact]
        public void StoredAction_FindsItsEditorByConfigurationType_AsTheTriggerGridLoadsIt()
        {
            var stored = new NextGenAction.DoorRexEnabled { TargetId = 7, TargetType = "LanneDex.NextGen.Common.SecurityObjects.ISCDoor" };

            Type editorType = TypeManager.Instance[stored.ConfigurationType];
            var configuration = (IActionConfiguration)Activator.CreateInstance(editorType);
            configuration.ActionObject = stored;

            Assert.Same(stored, configuration.ActionObject);
            // a fresh editor of the same type configures the same action for the same target type
            var fresh = (NextGenAction.DoorRexEnabled)((IActionConfiguration)Activator.CreateInstance(editorType)).ActionObject;
            Assert.Equal(stored.TargetType, fresh.TargetType);
            Assert.Equal(stored.ConfigurationType, fresh.ConfigurationType);
        }

        [Fact]
        public void SyncLogEditor_ChosenLog_IsTheActionsLogType()
        {
            var configuration = new ClientSyncLogAction();
            var combo = (ComboBox)configuration.Editor.Controls[0];

            Assert.Equal("LanneDex.CrossFire.Common.Objects.AuditLog", configuration.Details);
            combo.SelectedIndex = 2;
            Assert.Equal("TORLEVO.Enterprise.Common.Journal.JournalLogBase", configuration.Details);
        }

        [Fact]
        public void AdmitStatusTrigger_OfAnOutputPulse_IsRefused()
        {
            var trigger = new ActionItem { ActionObject = new NextGenAction.PulseOutput(), PropertyName = "AdmitStatus", PropertyValue = "1", ScheduleID = 2 };

            Assert.Equal("Only the Activate Event and Activate Output actions can be triggered by an admit status.", TriggerUtilities.ValidateAdmitActions(trigger));
        }

        [Fact]
        public void ObjectPickerOfTheActionEditors_IsBuiltFromItsFormResources()
        {
            // the designer reads its help and tool tip settings from the control's own resources
            using (var picker = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectSelectionControl())
                Assert.NotEmpty(picker.Controls);
        }
    }
}
