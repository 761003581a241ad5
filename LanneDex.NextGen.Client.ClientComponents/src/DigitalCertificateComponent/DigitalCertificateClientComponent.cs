using System.Diagnostics;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.DigitalCertificateComponent
{
    /// <summary>
    /// Client component for Digital Certificate
    /// </summary>
    [ClientComponentAttribute(typeof(DigitalCertificate),
        DefaultVerb = "", 
        IconResourceName="digitalCertificate",
        CategoryLevel="Hardware|HardwareRelated")]
    public sealed class DigitalCertificateClientComponent : ProductClientComponent
    {
        /// <summary>
        /// A single static switch, named "DigitalCertificateComponent", controls tracing for every
        /// instance of this component.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("DigitalCertificateComponent", "DigitalCertificateComponent Trace Switch");

        /// <summary>
        /// Digital Certificate Client Component constructor
        /// </summary>
        public DigitalCertificateClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In DigitalCertificateClientComponent constructor");
        }

        /// <summary>
        /// Inherited method to RegisterExecutors
        /// </summary>
        public override void RegisterExecutors()
        {
            // This override does not call the base method, so this component registers no
            // executors, which matches its empty DefaultVerb.
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In DigitalCertificateClientComponent RegisterExecutors");
        }

        /// <summary>
        /// Inherited property to associate the DigitalCertificate Client Component with a user interface
        /// </summary>
        [ClientComponentEditUIAttribute]
        public Control ClientComponentEditUI { get { return null; } }
    }
}
