/*
 * Marks each selected credential as stolen by setting its Stolen property to true through the
 * shared bulk-update dialog in CredentialClientComponent.
 */
using LanneDex.NextGen.Client.ClientComponents.Properties;
using System;

namespace LanneDex.NextGen.Client.ClientComponents.Credentials
{
    public class StolenCredentialExecutor : SimpleCredentialExecutor
    {
        public override string DisplayName { get { return Resources.MarkStolenVerb; } }

        public override object Execute(EventArgs args)
        {
            CredentialClientComponent.SetProperty(Component.DataObjectKeys, "Stolen", true);
            return null;
        }
    }
}
