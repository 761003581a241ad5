/*
 * Provides the client-side component for journal trigger objects, tying the type to an edit
 * default verb, icons and a configuration category. It supplies one fixed state image, a fresh
 * edit control per request, and a trimmed executor set. Its trace helpers check a shared static
 * TraceSwitch for the requested level before writing anything, so disabled levels cost only the
 * switch lookup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.CrossFire.Client.ClientComponents.JournalTrigger
{
    /// <summary>
    /// DefaultVerb names the edit executor, which stays registered because RegisterExecutors
    /// removes only view executors.
    /// </summary>
    [ClientComponent(typeof(LanneDex.CrossFire.Common.Objects.JournalTrigger), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "JournalTrigger", ImageResourceName = "JournalTrigger256", CategoryLevel = "Configuration")]
    public sealed class JournalTriggerClientComponent : PlatformClientComponent
    {
        public JournalTriggerClientComponent()
        {
            XFTrace(TraceLevel.Verbose, "In JournalTriggerClientComponent constructor");
        }

        /// <summary>
        /// The removals must come after base.RegisterExecutors, since they can only drop entries
        /// the base call has added.
        /// </summary>
        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In JournalTriggerClientComponent RegisterExecutors");

            // first set the default set of exeutors
            base.RegisterExecutors();

            // remove some of the verbs from View menu that PlatformClientComponent supports for homogenity sake.
            // in this case we do not want or support some of the default options that Platform has.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
        }

        /// <summary>
        /// Static, so every instance shares one holder, and resource loading is deferred to the
        /// lambda rather than done at type initialization.
        /// </summary>
        static readonly ImageHolder _imageJournalTriggerActive256 = new ImageHolder(() => Properties.Resources.JournalTrigger256);

        /// <summary>
        /// Returns the same image whatever stateCode holds, so every state looks alike.
        /// </summary>
        public override Image StateImage(string stateCode)
        {
            try
            {
                return _imageJournalTriggerActive256;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Both arguments are ignored, matching the string overload: any enum value and either
        /// defaults flag yield the single image.
        /// </summary>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            return _imageJournalTriggerActive256;
        }

        protected override void BuildMenu(ToolStrip menu)
        {
            base.BuildMenu(menu);
        }

        /// <summary>
        /// Each read builds a new JournalTriggerEditControl, so callers never share an instance
        /// between reads.
        /// </summary>
        [LanneDex.CrossFire.Client.Core.ClientComponentEditUIAttribute]
        public Control ClientComponentEditUI { get { return new JournalTriggerEditControl(); } }

        /// <summary>
        /// Formatting with the invariant culture happens only after the switch allows the level, so
        /// suppressed messages are never formatted. A level outside the four cases, such as
        /// TraceLevel.Off, leaves doTrace false and writes nothing.
        /// </summary>
        private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool doTrace = false;

            switch (level)
            {
                case TraceLevel.Info: doTrace = _traceSwitch.TraceInfo; break;
                case TraceLevel.Warning: doTrace = _traceSwitch.TraceWarning; break;
                case TraceLevel.Error: doTrace = _traceSwitch.TraceError; break;
                case TraceLevel.Verbose: doTrace = _traceSwitch.TraceVerbose; break;
            }

            if (doTrace)
            {
                string output = string.Format( CultureInfo.InvariantCulture, format, args );

                Trace.WriteLine( output );
            }
        }

        /// <summary>
        /// Concatenates each argument's ToString with no separator, so a call with "count=" and 3
        /// writes "count=3".
        /// </summary>
        private static void XFTrace(TraceLevel level, params Object[] source)
        {
            bool doTrace = false;

            switch (level)
            {
                case TraceLevel.Info: doTrace = _traceSwitch.TraceInfo;    break;
                case TraceLevel.Warning: doTrace = _traceSwitch.TraceWarning;    break;
                case TraceLevel.Error: doTrace = _traceSwitch.TraceError;    break;
                case TraceLevel.Verbose: doTrace = _traceSwitch.TraceVerbose;    break;
            }

            if (doTrace)
            {
                var output = new System.Text.StringBuilder();

                foreach (object element in source)
                    output.Append(element.ToString());

                Trace.WriteLine(output.ToString());
            }
        }

        // TraceSwitch controls tracing messages output in the executor.
        static TraceSwitch _traceSwitch = new TraceSwitch("JournalTriggerComponent", "JournalTriggerComponent Trace Switch");
   }
}
