/*
 * Two tests reach into the client framework's internals. The first gives the paste executor two
 * selected objects while a trace listener collects the paste's trace lines, and checks that the
 * file read is tried only once. The second sets up a design surface holding a timer and a
 * selection service that reports the timer as the primary selection. It then builds the view
 * designer's menu command service and checks that asking for its selection context menu throws
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace ClientComponents.Tests
{
    /// <summary>
    /// "Paste From" with several objects selected: the progress executor calls Execute once per
    /// selected object, and the chosen file is pasted once.
    /// </summary>
    public class PasteOnceTests
    {
        /// <summary>
        /// Lets the test call Execute directly, once per selected object, as the progress executor
        /// does.
        /// </summary>
        private class PasteRun : PasteExecutor
        {
            public ServerResult ExecuteFor(int objectIndex, ObjectKey objectKey)
            {
                return Execute(objectIndex, objectKey);
            }
        }

        /// <summary>
        /// Collects each whole trace line so the assertion can count them; Write is ignored, so
        /// only full lines are counted.
        /// </summary>
        private class Lines : TraceListener
        {
            public readonly List<string> Written = new List<string>();
            public override void Write(string message) { }
            /// <summary>
            /// The lock guards the list in case trace lines arrive from more than one thread.
            /// </summary>
            public override void WriteLine(string message) { lock (Written) Written.Add(message); }
        }

        [Fact]
        public void TheFileIsPastedOnceForSeveralSelectedObjects()
        {
            // the paste's own trace says each time it reads the file
            TraceSwitch pasteTrace = (TraceSwitch)typeof(PasteExecutor).GetField("_trace", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // The switch is static and shared, so its level is kept here and put back in the
            // finally block.
            TraceLevel level = pasteTrace.Level;
            Lines lines = new Lines();
            // Verbose is the highest trace level, so every message the paste traces is written.
            pasteTrace.Level = TraceLevel.Verbose;
            Trace.Listeners.Add(lines);
            try
            {
                // no file could be read (none chosen), two objects selected
                PasteRun paste = new PasteRun();
                paste.ExecuteFor(1, new ObjectKey(typeof(Group), 1));
                paste.ExecuteFor(2, new ObjectKey(typeof(Group), 2));
            }
            finally
            {
                // Done in finally so that an exception from Execute does not leave the listener
                // attached or the raised level in place for later tests.
                Trace.Listeners.Remove(lines);
                pasteTrace.Level = level;
            }

            // Two Execute calls with one "Cannot get file" line show that the file is read once
            // for the whole selection, not once per object.
            Assert.Single(lines.Written.FindAll(l => l.StartsWith("PasteObjects: Cannot get file")));
        }
    }

    /// <summary>
    /// The view designer's context menu asked for while the primary selection is a component that
    /// is not a control (a timer).
    /// </summary>
    public class DesignerContextMenuTests
    {
        /// <summary>
        /// Always reports the one component as the selection; its events do nothing and its setters
        /// are ignored, so the selection never changes.
        /// </summary>
        private class TimerSelected : ISelectionService
        {
            private readonly object _primary;
            public TimerSelected(object primary) { _primary = primary; }
            public object PrimarySelection { get { return _primary; } }
            public int SelectionCount { get { return 1; } }
            public event EventHandler SelectionChanged { add { } remove { } }
            public event EventHandler SelectionChanging { add { } remove { } }
            public bool GetComponentSelected(object component) { return component == _primary; }
            public System.Collections.ICollection GetSelectedComponents() { return new[] { _primary }; }
            public void SetSelectedComponents(System.Collections.ICollection components) { }
            public void SetSelectedComponents(System.Collections.ICollection components, SelectionTypes selectionType) { }
        }

        [Fact]
        public void TheMenuForANonControlSelectionDoesNotThrow()
        {
            DesignSurface surface = new DesignSurface();
            // A UserControl root is loaded so that the host can create the timer as a designed
            // component.
            surface.BeginLoad(typeof(UserControl));
            IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
            IComponent timer = host.CreateComponent(typeof(Timer));

            // Services not added here fall back to the surface's own, while this container answers
            // selection requests with the stub.
            ServiceContainer services = new ServiceContainer(surface);
            services.AddService(typeof(ISelectionService), new TimerSelected(timer));

            Type serviceType = typeof(ViewDesignerControl).Assembly.GetType("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner.MenuCommandService");
            using (ContextMenuStrip menu = new ContextMenuStrip())
            {
                // The service is created by reflection with non-public binding flags and is given
                // the menu to fill and the services to query.
                IMenuCommandService commands = (IMenuCommandService)Activator.CreateInstance(serviceType,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { menu, services }, null);

                // Record.Exception catches anything ShowContextMenu throws, so the assertion below
                // reports it.
                Exception thrown = Record.Exception(() => commands.ShowContextMenu(MenuCommands.SelectionMenu, 0, 0));

                Assert.Null(thrown);
            }
            surface.Dispose();
        }
    }
}
