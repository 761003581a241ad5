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
        private class PasteRun : PasteExecutor
        {
            public ServerResult ExecuteFor(int objectIndex, ObjectKey objectKey)
            {
                return Execute(objectIndex, objectKey);
            }
        }

        private class Lines : TraceListener
        {
            public readonly List<string> Written = new List<string>();
            public override void Write(string message) { }
            public override void WriteLine(string message) { lock (Written) Written.Add(message); }
        }

        [Fact]
        public void TheFileIsPastedOnceForSeveralSelectedObjects()
        {
            // the paste's own trace says each time it reads the file
            TraceSwitch pasteTrace = (TraceSwitch)typeof(PasteExecutor).GetField("_trace", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            TraceLevel level = pasteTrace.Level;
            Lines lines = new Lines();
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
                Trace.Listeners.Remove(lines);
                pasteTrace.Level = level;
            }

            Assert.Single(lines.Written.FindAll(l => l.StartsWith("PasteObjects: Cannot get file")));
        }
    }
}
