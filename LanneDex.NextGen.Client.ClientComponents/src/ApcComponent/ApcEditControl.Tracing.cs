/*
 * Declares the trace switch for the ApcEditControl partial class.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Diagnostics;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.ApcComponent
{
    public partial class ApcEditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// The switch name "ApcComponent" matches the one in ApcAddOnBoardClientComponent, so a
        /// single configuration entry sets the trace level for both.
        /// </summary>
        private static TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch("ApcComponent", "apCEdit Trace Switch");
    }
}
