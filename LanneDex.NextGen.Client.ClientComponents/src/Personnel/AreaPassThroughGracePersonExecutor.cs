using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    /// <summary>
    /// Summary description for AreaPassThroughGracePersonExecutor
    /// </summary>
    public class AreaPassThroughGracePersonExecutor : ManualActionExecutor
    {
        #region Fields
        /// <summary>
        /// Declared for tracing, but nothing in this class writes to it.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Passthrough Grace executor", "Passthrough grace executor Trace switch");
        #endregion Fields
        /// <summary>
        /// Initialize the class
        /// </summary>
        public AreaPassThroughGracePersonExecutor() : base(Properties.Resources.AreaPassThroughGrace, Properties.Resources.PassThroughGrace, new AreaPassthroughGracePerson(), true, false)
        {
        }

        #region <<      IExecutor Interface Implementation      >>
        /// <summary>
        /// Method calls default implementation to determine visibility of executor in the context menu.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                // Always shown, overriding the default visibility check of the base class.
                return true;
            }
        }

        /// <summary>
        /// Name to be used for the display
        /// </summary>
        public string DisplayName
        {
            // Not marked override, so this name applies only through this class's own type; calls
            // through the base class or an interface may return a different name.
            get
            {
                return Properties.Resources.AreaPassThroughGrace;
            }
        }

        /// <summary>
        /// Icon to be displayed with the Name
        /// </summary>
        public override Icon DisplayIcon
        {
            get
            {
                return Properties.Resources.PassThroughGrace;
            }
        }

        /// <summary>
        /// For the Separator Bar
        /// </summary>
        public bool Separator
        {
            // Returns true, so a separator bar is drawn next to this entry, unlike the badging
            // actions.
            get
            {
                return true;
            }
        }


        #endregion <<       IExecutor Interface Implementation  >>

    }
}
