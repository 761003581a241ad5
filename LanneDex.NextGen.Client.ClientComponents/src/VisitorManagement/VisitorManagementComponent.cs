/*
 * Registers a client component for Visit objects and builds its executor table. It starts from the
 * framework's executors, removes three view executors, and adds a partition-change executor plus
 * the visitor check-in and check-out executors. It supplies a new VisitEditControl as the edit UI.
 * Both trace helpers check a static TraceSwitch against the requested level before they build any
 * message text, so disabled levels cost only that check.
 */
#region PrecompiledHeader
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.DataServiceLayer;
#endregion
namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
    /// <summary>
    /// The attribute ties this component to the Visit type. It names the framework edit executor as
    /// the default verb and VisitorManagementQuickSearch as the custom quick-search type.
    /// </summary>
    [LanneDex.CrossFire.Client.Core.ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.Visit), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "VisitorManagementIcon", ImageResourceName = "Visit256", CategoryLevel = "VisitorManagementCategory", OtherRelatedCategories = "", UseThisComponentImageForCategory = true, CustomQuickSearchType = typeof(VisitorManagementQuickSearch))]
    public sealed class VisitorManagementComponent : ProductClientComponent
    {
        /// <summary>
        /// Static, so every instance shares one switch; its configured level decides which trace
        /// calls produce output.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("VisitorManagementComponent", "VisitorManagementComponent Trace Switch");
        /// <summary>
        /// Constructor.
        /// </summary>
        public VisitorManagementComponent()
        {
            XFTrace(TraceLevel.Verbose, "In VisitorManagementComponent constructor");
        }
        public override void RegisterExecutors()
        {
            XFTrace(TraceLevel.Verbose, "In VisitorManagementComponent RegisterExecutors");
            // The base call runs first so that the Remove calls below act on the entries it
            // registered.
            base.RegisterExecutors();
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            base.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            // Framework executors are keyed by their full type-name string, while the two local
            // executors below are keyed by their Type.
            base.Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor());
            base.Executors.Add(typeof(CheckVisitorsInExecutor), new CheckVisitorsInExecutor());
            base.Executors.Add(typeof(CheckVisitorsOutExecutor), new CheckVisitorsOutExecutor());
        }
        /// <summary>
        /// Get control for creating new component.
        /// </summary>
        /// <returns>Return visit edit control.</returns>
        [LanneDex.CrossFire.Client.Core.ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // Each read of this property returns a fresh control, so callers do not share an
                // instance.
                return new VisitEditControl();
            }
        }
        private void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool allowed = false;
            // A level with no case here, such as TraceLevel.Off, leaves allowed false, so nothing
            // is written.
            switch (level)
            {
                case TraceLevel.Info:
                    allowed = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    allowed = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    allowed = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    allowed = _traceSwitch.TraceVerbose;
                    break;
            }
            if (allowed)
            {
                // The arguments are formatted with the current culture, so a format of "{0}
                // visitors" with args {3} gives "3 visitors".
                string returnString = String.Format(System.Globalization.CultureInfo.CurrentCulture, format, args);
                Trace.WriteLine(returnString);
            }//End if
        }
        private void XFTrace(TraceLevel level, params object[] source)
        {
            bool allowed = false;
            switch (level)
            {
                case TraceLevel.Info:
                    allowed = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    allowed = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    allowed = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    allowed = _traceSwitch.TraceVerbose;
                    break;
            }
            if (allowed)
            {
                // Each item's ToString result is appended with no separator, so ("Visit ", 42) is
                // written as "Visit 42".
                StringBuilder returnString = new StringBuilder();
                foreach (object item in source)
                {
                    returnString.Append(item.ToString());
                }
                Trace.WriteLine(returnString.ToString());
            }//End if
        }
    }//End of class VisitorManagementComponent
}//End of namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
