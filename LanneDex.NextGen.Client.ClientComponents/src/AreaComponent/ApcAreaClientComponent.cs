using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
    /// <summary>
    /// Custom area client component to focus on APC information via the Hardware tab.
    /// </summary>
    [ClientComponent(typeof(ApcArea), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor",
        IconResourceName = "Area")]
    [PrivilegeClientComponent(false)]
    sealed public class ApcAreaClientComponent : AreaClientComponent
    {
        public ApcAreaClientComponent()
        {
            CrossFire.Common.Shared.Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ApcAreaClientComponent constructor");
        }

        /// <summary>
        /// Do not allow the status image to be used by the APC.  It overwrites the status image.
        /// </summary>
        public override Image StateImage(string stateCode)
        {                                   
            // A null image leaves the area icon without a state overlay, for both the string and
            // the int forms.
            return null;
        }

        /// <summary>
        /// Do not allow the status image to be used by the APC.  It overwrites the status image.
        /// </summary>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {            
            return null;
        }

        /// <summary>
        /// Register the specific executors for this Client Component.  
        /// </summary>
        public override void RegisterExecutors()
        {
            CrossFire.Common.Shared.Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ApcAreaClientComponent RegisterExecutors");
            // Adds no executors of its own; the area executors, among them
            // DisplayPersonnelExecutor, come from AreaClientComponent.
            base.RegisterExecutors();
        }

        /// <summary>
        /// Return if specific visual components should be used.
        /// </summary> 
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // Replaces the base area edit UI with the APC-specific control, built fresh on
                // each read.
                return new ApcAreaEditControl();
            }
        }
    }
}
