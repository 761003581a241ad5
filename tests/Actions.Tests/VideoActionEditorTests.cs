using System;
using System.IO;
using LanneDex.CrossFire.Client.VideoActions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.VideoActions;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using Xunit;

namespace Actions.Tests
{
    /// <summary>
    /// The video action editors (073) as the trigger grid joins them: a stored camera or CCTV command
    /// names its editor class, and the editor describes the command in the action list.
    /// </summary>
    public class VideoActionEditorTests
    {
        public VideoActionEditorTests()
        {
            TypeManager.Instance.LoadAllAssemblies(Path.GetDirectoryName(new Uri(typeof(TypeManager).Assembly.CodeBase).LocalPath), false);
        }

        private static IActionConfiguration EditorFor(IActionExecutor stored)
        {
            var configuration = (IActionConfiguration)Activator.CreateInstance(TypeManager.Instance[stored.ConfigurationType]);
            configuration.ActionObject = stored;
            return configuration;
        }

        [Fact]
        public void StoredCameraCommand_FindsItsEditor_WhichNamesTheCameraAction()
        {
            var stored = new VideoCameraCommand { ActionType = CameraActionType.Preset, Preset = 4 };

            IActionConfiguration configuration = EditorFor(stored);

            Assert.IsType<VideoCameraAction>(configuration);
            Assert.Equal("CameraPresetCommand", configuration.Details);
            // with no editor panel open the stored command is saved as it is
            Assert.True(configuration.Saving());
            Assert.Same(stored, configuration.ActionObject);

            // the texts follow CameraActionType's order, to its last member
            stored.ActionType = CameraActionType.SoftTrigger;
            Assert.Equal("SoftTrigger", configuration.Details);
        }

        [Fact]
        public void StoredCctvCommand_FindsItsEditor_WhichNamesTheCommandByItsOneBasedId()
        {
            var stored = new CCTVCommand { CommandId = CCTVAction.TiltCamera };

            IActionConfiguration configuration = EditorFor(stored);

            Assert.IsType<CCTVAction>(configuration);
            Assert.Equal("DeactivateAlarm", configuration.Details);
            Assert.Same(stored, configuration.ActionObject);

            // id 1 is the first text and id 11 the last; 0 (no command chosen) describes nothing
            stored.CommandId = CCTVAction.PresetCameras;
            Assert.Equal("ActivateAlarm", configuration.Details);
            stored.CommandId = CCTVAction.FocusLenzApperture;
            Assert.Equal("SetAlarmTitle", configuration.Details);
            stored.CommandId = 0;
            Assert.Equal(string.Empty, configuration.Details);
        }
    }
}
