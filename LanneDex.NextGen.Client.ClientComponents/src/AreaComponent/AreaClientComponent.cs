using System.Diagnostics;
using System.Drawing;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
    [ClientComponent(typeof(Area), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "Area")]
    [PrivilegeClientComponent(false)]
    public class AreaClientComponent : ProductClientComponent
    {
        public AreaClientComponent()
        {
            CrossFire.Common.Shared.Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In AreaClientComponent constructor");
        }

        /// <summary>
        /// Returns the specific image for that state value.  
        /// </summary>
        /// <param name="stateEnumValue">The client state value.</param>
        /// <param name="defaults">True to return the default image locations first if they are defined, not useful for state images.</param>
        /// <returns>Returns the specific image for that state value.</returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            return base.StateImage(stateEnumValue, defaults);
        }

        /// <summary>
        /// Register the specific executors for this Client Component.  
        /// </summary>
        public override void RegisterExecutors()
        {
            CrossFire.Common.Shared.Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In AreaClientComponent RegisterExecutors");
            // The base call comes first, so the view executors it adds exist by the time they are
            // removed below.
            base.RegisterExecutors();
            
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");

            // Keyed by the full type name, so registering it twice would clash on the same key.
            Executors.Add(typeof(DisplayPersonnelExecutor).FullName, new DisplayPersonnelExecutor());
        }

        /// <summary>
        /// Specifies whether this client component should be loaded or not.
        /// </summary>
        public override bool LoadComponent()
        {
            //first filter consider things as the common ProductClientComponent would
            if (CrossFire.Common.Shared.DataUtilities.IsSupportedInVersion(typeof(Area)))
                return true;
            else
                return false;
        }

        public override CrossFire.Client.Core.IExecutor GetRunTimeDetailsExecutor()
        {
            // Run-time details for an area open the personnel display, using a new executor each
            // call.
            return new DisplayPersonnelExecutor();
        }

        /// <summary>
        /// This static switch is shared by AreaClientComponent and ApcAreaClientComponent, so one
        /// setting covers both.
        /// </summary>
        protected static TraceSwitch _traceSwitch = new TraceSwitch("AreaComponent", "AreaComponent Trace Switch");
    }
}
