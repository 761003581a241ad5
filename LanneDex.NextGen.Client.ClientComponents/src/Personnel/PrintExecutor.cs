using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    /// <summary>
    /// Print executor
    /// </summary>
    /// 
	[PermissionSet(SecurityAction.Demand, Name="FullTrust")]
	public class PrintExecutor : IExecutor 
	{
        #region Fields
        /// <summary>
        /// Declared for tracing, but nothing in this class writes to it.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Print executor", "Print executor Trace switch");
        private IClientComponent _component;
        #endregion Fields

        #region  <<      Methods		>>

        #region <<      IExecutor Interface Implementation      >>

        /// <summary>
        /// Name to be used for the display
        /// </summary>
        public string DisplayName
        {
            get{
                return Properties.Resources.PrintVerb;
            }
        }

        /// <summary>
        /// Icon to be displayed with the Name
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                return Properties.Resources.BadgingOptionIcon;
            }
        }

        /// <summary>
        /// For the Separator Bar
        /// </summary>
		public bool Separator
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// Client component associated with the executor
        /// </summary>
		public IClientComponent ClientComponent
		{
			get
			{
				return _component;
			}
            set
            {
                // The field is assigned before the null check, so a rejected null still clears the
                // stored component.
                _component = value;
                if (_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
		}

        /// <summary>
        /// Implementation for the Print function.
        /// </summary>
        /// <param name="args">Args not used</param>
        /// <returns>Null</returns>
        public object Execute(EventArgs args)
        {
            // This action does nothing and returns null; ShowOnContextMenu always hides it.
            return null;
        }
        #endregion <<      IExecutor Interface Implementation      > 

        #region <<      IExecutor Interface Implementation      >>

        /// <summary>
        /// Standard execute function
        /// </summary>
		public void Execute(object sender, EventArgs args)
		{
            // Forwards to Execute(EventArgs); unlike batch print, the component is not disposed
            // afterwards.
            Execute(args);
		}

        /// <summary>
        /// Method calls default implementation to determine visibility of executor in the context menu.
        /// </summary>
        public bool ShowOnContextMenu
        {
            // Always false, so this action never appears in the menu whatever is selected.
            get { return false; }
        }


        #endregion <<       IExecutor Interface Implementation  >>

        #endregion <<      Methods		>>
	}
}
