namespace LanneDex.NextGen.Client.ClientComponents.LORMEZA_HandheldComponent
{
    using System.Diagnostics;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponents;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// This is the ClientComponent for LORMEZA_Handheld 
    /// </summary>
    [ClientComponentAttribute(typeof(LORMEZA_Handheld), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "lormeza_handheld", CategoryLevel = "Hardware")]
    public sealed class LORMEZA_HandheldClientComponent : ProductClientComponent
    {
        #region NOTE: KEEP THIS CODE
        static private TraceSwitch _traceSwitch = new TraceSwitch("LORMEZA_HandheldComponent", "LORMEZA_Handheld Component Trace Switch");
        /// <summary>
        /// Creates the LORMEZA_Handheld ClientComponent
        /// </summary>
        public LORMEZA_HandheldClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In LORMEZA_HandheldClientComponent constructor");
        }

        /// <summary>
        /// Communicate to the framework what executors are available
        /// </summary>
        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In LORMEZA_Handheld ClientComponent RegisterExecutors");

            // The base registration must run first so the three standard view executors exist
            // before they are removed.
            base.RegisterExecutors();
            //remove the Executors that we don't need
            this.Executors.Remove(typeof(PopupViewExecutor).FullName);
            this.Executors.Remove(typeof(ViewCurrentTabExecutor).FullName);
            this.Executors.Remove(typeof(ViewExecutor).FullName);

            //now add the executors that we want to have available
            this.Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            this.Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
        }

        /// <summary>
        /// Gets an instance of the UI that will show if the Edit button is clicked in the framework
        /// </summary>
        [ClientComponentEditUIAttribute]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                // Each read of this property builds a new edit control, so callers should fetch it
                // once.
                return new LORMEZA_HandheldEditControl();
            }
        }
        #endregion
    }
}
