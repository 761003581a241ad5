/*
 * Declares the static trace switch for the encryption options form, shared by every instance of
 * the partial class.
 */
using System.Diagnostics;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.NextGen.Client.ClientComponents.DigitalCertificateComponent
{
    public partial class EncryptionOptionsForm : ContextForm
    {
        private static TraceSwitch _traceSwitch = new TraceSwitch("Encryption Options Form", "Encryption Options Trace Switch");
    }
}
