/*
 * Checks that an action wrapped in an ActionConfigInfo keeps its category, class name and target
 * details through a DataContractSerializer round trip, and that ActionType turns the stored class
 * name back into the executor class. ActionType resolves that name through TypeManager, so the
 * constructor loads the assemblies from the test output folder before each test. Cause-list,
 * camera, server and unrecognised objects are each checked for the category they get and for which
 * target fields are set.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.VideoActions;
using Xunit;

namespace Actions.Tests
{
    /// <summary>
    /// The event server is handed an action as an ActionConfigInfo that carries the action's class
    /// name; the type manager turns that name back into the executor class, whose configuration type
    /// names the client editor.
    /// </summary>
    public class ActionConfigInfoTests
    {
        /// <summary>
        /// The local folder of the assembly that holds TypeManager, taken from its CodeBase URI,
        /// which is the test run's output folder.
        /// </summary>
        private static string OutputFolder
        {
            get { return Path.GetDirectoryName(new Uri(typeof(TypeManager).Assembly.CodeBase).LocalPath); }
        }

        /// <summary>
        /// xUnit makes a new instance for each test, so this loading runs before every test, and it
        /// has to run before any test reads ActionType or asks TypeManager for a name.
        /// </summary>
        public ActionConfigInfoTests()
        {
            TypeManager.Instance.LoadAllAssemblies(OutputFolder, false);
        }

        /// <summary>
        /// Writes the value with DataContractSerializer into a memory stream, rewinds the stream to
        /// position 0 so that ReadObject starts at the beginning, and returns the object it reads
        /// back. An assertion on the result only passes if that field survives serialisation.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void CauseListAction_SentToTheEventServer_ResolvesToItsExecutorByName()
        {
            var action = new ActivateEventOutsideTimespec { TargetId = 7, TargetType = typeof(IXFEvent).FullName };

            ActionConfigInfo info = RoundTrip(new ActionConfigInfo(action, 3, 0));

            Assert.Equal(ActionCategory.CauseListAction, info.Category);
            Assert.Equal("LanneDex.CrossFire.Common.Actions.ActivateEventOutsideTimespec", info.ActionTypeName);
            Assert.True(info.HasTarget);
            // The target key is made from the action's TargetType and TargetId: IXFEvent and 7
            // here.
            Assert.Equal(new ObjectKey(typeof(IXFEvent), 7), info.TargetKey);
            // A cause-list action also carries the property it sets and the action's Value as
            // text, and both come through the round trip.
            Assert.Equal("ActiveStatus", info.TargetProperty);
            Assert.Equal(action.Value.ToString(), info.TargetValue);

            // the name alone brings back the executor class
            Type executorType = info.ActionType;
            Assert.Equal(typeof(ActivateEventOutsideTimespec), executorType);
            var executor = (IActionExecutor)Activator.CreateInstance(executorType);
            Assert.Equal("LanneDex.CrossFire.Client.Actions.ActivateEventOutsideTimeSpec", executor.ConfigurationType);
        }

        [Fact]
        public void CameraAndServerActions_TakeTheirOwnCategories()
        {
            var camera = new VideoCameraCommand { TargetId = 4, TargetType = typeof(IXFEvent).FullName };
            ActionConfigInfo cameraInfo = new ActionConfigInfo(camera, 1, 0);
            Assert.Equal(ActionCategory.RecordCameraAction, cameraInfo.Category);
            Assert.Equal(new ObjectKey(typeof(IXFEvent), 4), cameraInfo.TargetKey);
            // The camera action has a TargetKey but HasTarget is false, so HasTarget does not
            // follow from whether a TargetKey exists.
            Assert.False(cameraInfo.HasTarget);
            Assert.Equal(typeof(VideoCameraCommand), cameraInfo.ActionType);

            ActionConfigInfo serverInfo = new ActionConfigInfo(new CCTVCommand(), 1, 0);
            Assert.Equal(ActionCategory.ServerAction, serverInfo.Category);
            Assert.Equal(typeof(CCTVCommand), serverInfo.ActionType);

            // An object that is no known kind of action gets the Unknown category.
            Assert.Equal(ActionCategory.Unknown, new ActionConfigInfo(new object(), 1, 0).Category);
        }

        [Fact]
        public void CauseListActionWithoutTarget_HasNoTargetKey()
        {
            // The fourth argument becomes TargetValue as it is given. A DeactivateEvent whose
            // TargetId is never set gets no target key.
            ActionConfigInfo info = new ActionConfigInfo(new DeactivateEvent(), 1, 0, "3");
            Assert.False(info.HasTarget);
            Assert.Null(info.TargetKey);
            Assert.Equal("3", info.TargetValue);
        }
    }
}
