using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using Xunit;
using NextGenAction = LanneDex.NextGen.Common.Actions;
using VideoAction = LanneDex.CrossFire.Common.VideoActions;

namespace Actions.Tests
{
    /// <summary>
    /// An event's stored actions as 068's ActionControl loads its list: the editor type that each
    /// action names is looked up by name and made through its public parameterless constructor, and
    /// the stored action is handed to it; an action whose editor is found nowhere is marked for
    /// deletion and dropped by the event's save. (The control itself needs the program's entry
    /// assembly and a server connection, which the test host under Mono does not give.)
    /// </summary>
    public class ActionListLoadTests
    {
        public ActionListLoadTests()
        {
            TypeManager.Instance.LoadAllAssemblies(Path.GetDirectoryName(new Uri(typeof(TypeManager).Assembly.CodeBase).LocalPath), false);
        }

        private static IActionConfiguration LoadedEditor(IActionExecutor stored)
        {
            Type type = TypeManager.Instance[stored.ConfigurationType];
            Assert.NotNull(type);
            IActionConfiguration configuration = type.InvokeMember(null, BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance | BindingFlags.DeclaredOnly, null, null, null, CultureInfo.InvariantCulture) as IActionConfiguration;
            Assert.NotNull(configuration);
            configuration.ActionObject = stored;
            return configuration;
        }

        [Fact]
        public void AnEventsLinkGraceAndVideoServerActions_FindTheirEditors_WhichKeepTheStoredActions()
        {
            var link = new NextGenAction.EventLinkDB { TargetId = 12 };
            var grace = new NextGenAction.AreaPassthroughGracePerson { TargetId = 40, TargetType = "LanneDex.NextGen.Common.SecurityObjects.Personnel" };
            var videoServer = new VideoAction.VideoServerCommand { ServerObjectID = 3, ActinType = 2, TimeSync = 1, FrameRate = 15 };

            foreach (IActionExecutor stored in new IActionExecutor[] { link, grace, videoServer })
            {
                IActionConfiguration configuration = LoadedEditor(stored);

                Assert.Equal(stored.ConfigurationType, configuration.GetType().FullName);
                // with no editor panel open, the save writes the stored action back as it is
                Assert.Same(stored, configuration.ActionObject);
                Assert.True(configuration.Saving());
            }

            // a new action of each kind names the same editor, and a new grace action is aimed at a person
            Assert.Equal(link.ConfigurationType, ((IActionConfiguration)Activator.CreateInstance(TypeManager.Instance[link.ConfigurationType])).ActionObject.ConfigurationType);
            var freshGrace = (NextGenAction.AreaPassthroughGracePerson)((IActionConfiguration)Activator.CreateInstance(TypeManager.Instance[grace.ConfigurationType])).ActionObject;
            Assert.Equal(grace.ConfigurationType, freshGrace.ConfigurationType);
            Assert.Equal(grace.TargetType, freshGrace.TargetType);
            Assert.Equal(videoServer.ConfigurationType, ((IActionConfiguration)Activator.CreateInstance(TypeManager.Instance[videoServer.ConfigurationType])).ActionObject.ConfigurationType);
        }
    }
}
