/*
 * Marks the selected credentials as temporary by setting their Status property to
 * TemporaryCredentialStatus.Temporary through CredentialClientComponent.SetProperty.
 */
namespace LanneDex.NextGen.Client.ClientComponents.Credentials
{
  using System;

  using LanneDex.NextGen.Common.SecurityObjectDefinitions;
  using LanneDex.NextGen.Common.SecurityObjects;

  public class TemporaryCredentialExecutor : SimpleCredentialExecutor
  {
    public override object Execute(EventArgs args)
    {
      // All keys in the component's selection are updated by one call, and the result is always
      // null.
      CredentialClientComponent.SetProperty(this.Component.DataObjectKeys, "Status", TemporaryCredentialStatus.Temporary);
      return null;
    }
    public override string DisplayName 
    { 
      get 
      { 
        return LanneDex.NextGen.Client.ClientComponents.Properties.Resources.MarkTemporaryVerb; 
      } 
    }
  }
}
