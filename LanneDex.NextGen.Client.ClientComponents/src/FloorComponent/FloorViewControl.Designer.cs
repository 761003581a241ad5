using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;

using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Client.ClientComponents.FloorComponent
{
    public class FloorViewControl : UserControl
    {
        private static TraceSwitch _traceSwitch = new TraceSwitch("FloorComponent", "FloorView Trace Switch"); //sets tracing level based on .config file


        public FloorViewControl()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In FloorViewControl constructor");

            InitializeComponent();
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In FloorViewControl Dispose");

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloorViewControl));
        }
        #endregion
        private System.ComponentModel.IContainer components;
    }
}
