/*
 * Declares the ClusterEditControl part that holds a static TraceSwitch shared by every instance of
 * the control. Code in the class can pass this switch to tracing calls so that messages are
 * filtered by its configured level.
 */
using System.Diagnostics;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using CommonServiceLocator;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
#pragma warning disable 419
    /// <summary>
    /// UserControl for the Cluster Component
    /// </summary>
    public partial class ClusterEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// This switch has the same name, "ClusterComponent", as the one in ClusterRenameControl.
        /// Both therefore read the same configured switch setting, even though each is a separate
        /// instance.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ClusterComponent", "Cluster Editor Trace Switch");
    }
}
