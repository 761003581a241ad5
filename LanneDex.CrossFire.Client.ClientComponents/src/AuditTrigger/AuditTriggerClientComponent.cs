/*
 * Supplies the client-side behaviour for audit trigger objects: how they are opened, which actions
 * they offer, which image they show and which control edits them. The class attribute ties the
 * component to the audit trigger type and makes editing the default action. RegisterExecutors
 * keeps the base set of actions but drops the three view actions. Both StateImage overloads return
 * one shared image whatever the state. Trace output from the component passes through a single
 * static TraceSwitch, which decides what gets written.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.AuditTrigger
{
    /// <summary>
    /// Binds this component to the audit trigger object type, uses the edit executor as the default
    /// verb and files it under the Configuration category.
    /// </summary>
    [ClientComponent(typeof(Common.Objects.AuditTrigger), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "AuditTriggerIcon", ImageResourceName = "JournalTrigger256",
        CategoryLevel = "Configuration")]

    public sealed class AuditTriggerClientComponent : PlatformClientComponent
    {
        #region Private Variables

        /// <summary>
        /// Static, so every instance shares this one holder; the delegate names the resource that
        /// supplies its image.
        /// </summary>
        private static readonly ImageHolder _imageAuditTriggerActive256 = new ImageHolder(() =>
            Properties.Resources.JournalTrigger256);

        /// <summary>
        /// The level set on this switch decides which XFTrace and XFFormattedTrace calls actually
        /// write output.
        /// </summary>
        private static TraceSwitch _traceSwitch =
            new TraceSwitch("AuditTriggerComponent", "AuditTriggerComponent Trace Switch");

        #endregion

        #region Constructor

        /// <summary>
        ///     AuditTriggerClientComponent constructor
        /// </summary>
        public AuditTriggerClientComponent()
        {
            XFTrace(TraceLevel.Verbose, "In AuditTriggerClientComponent constructor");
        }
        #endregion Constructor

        #region Overrides of ClientComponent

        public override void  RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In AuditTriggerClientComponent RegisterExecutors");
            // The removals below rely on this call having filled Executors first, so the order of
            // these steps matters.
            base.RegisterExecutors();

            Executors.Remove(ViewExecutor.Name);
            Executors.Remove(PopupViewExecutor.Name);
            Executors.Remove(ViewCurrentTabExecutor.Name);

        }

        /// <summary>
        /// stateCode is ignored, so every state gets the same image; if returning it throws, the
        /// caller gets null instead.
        /// </summary>
        public sealed override Image StateImage(string stateCode)
        {
            try
            {
                return _imageAuditTriggerActive256;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Both arguments are ignored and the same shared image is returned, as in the other
        /// overload.
        /// </summary>
        public sealed override Image StateImage(int stateEnumValue, bool defaults)
        {
            return _imageAuditTriggerActive256;
        }


        protected override void BuildMenu(ToolStrip menu)
        {
            base.BuildMenu(menu);
        }


        #region ClientComponentEditUI

        /// <summary>
        /// This defines this client component's edit UI
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // Each read builds a new control, so no edit UI shares an instance with another.
            get { return new AuditTriggerEditControl(); }
        }

        #endregion

        /// <summary>
        /// Tracing utility method for XF.
        /// </summary>
        /// <param name="level"></param>
        /// <param name="format"></param>
        /// <param name="args"></param>
        static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool isEnabled = false;
            // TraceLevel.Off matches no case, so isEnabled stays false and nothing is written.
            // With the switch set to Warning, Error and Warning calls write while Info and Verbose
            // calls do not.
            switch (level)
            {
                case TraceLevel.Info:
                    isEnabled = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    isEnabled = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    isEnabled = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    isEnabled = _traceSwitch.TraceVerbose;
                    break;
            }
            if (isEnabled)
            {
                // Formats with the invariant culture, so numbers in the message do not change with
                // the user's locale.
                string source = string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args);
                System.Diagnostics.Trace.WriteLine(source);
            }
        }

        static void XFTrace(TraceLevel level, params object[] source)
        {
            bool isEnabled = false;
            switch (level)
            {
                case TraceLevel.Info:
                    isEnabled = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    isEnabled = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    isEnabled = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    isEnabled = _traceSwitch.TraceVerbose;
                    break;
            }
            if (isEnabled)
            {                
                // Joins each argument's ToString with no separator, so the arguments ("count ", 5)
                // give "count 5".
                System.Text.StringBuilder strbTraceOut = new System.Text.StringBuilder();
                foreach (object o in source)
                {
                    strbTraceOut.Append((o.ToString()));
                }
                System.Diagnostics.Trace.WriteLine(strbTraceOut.ToString());
            }
        }
        #endregion
    }

  
}
