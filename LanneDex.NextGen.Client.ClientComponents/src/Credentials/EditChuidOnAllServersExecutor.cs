/*
 * Opens the personnel record behind the selected credential's CHUID on every application server
 * that has a match, each in a modeless editor that saves on close. Execute loads the single
 * selected credential, then calls ExecuteOnServer once per server in the client's list.
 * ExecuteOnServer skips servers that are offline or not on the same version. Under a router
 * context pinned to that server, it queries credentials with that CHUID, picks one personnel ID,
 * and runs the personnel component's edit verb. Each form returned is passed to AdjustForm with
 * the server name and a rising offset.
 */
namespace LanneDex.NextGen.Client.ClientComponents.Credentials
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
  using System;
  using System.Linq;
  using System.Windows.Forms;

  using TORLEVO.Enterprise.Common.Services;

  using LanneDex.CrossFire.Common.ClientInterfaceLayer;
  using LanneDex.CrossFire.Common.Core;
  using LanneDex.CrossFire.Common.DataServiceLayer;
  using LanneDex.CrossFire.Common.Objects;

  using LanneDex.CrossFire.Client.ClientComponentsFramework;
  using LanneDex.CrossFire.Client.Core;
  using LanneDex.CrossFire.Common.Shared;
  using LanneDex.NextGen.Common.SecurityObjects;
  using LanneDex.NextGen.Common.SecurityObjectDefinitions;

  public class EditChuidOnAllServersExecutor : EditExecutor
  {
    /// <summary>
    /// Returns the edit result for one server, or null when the server is skipped, no usable match
    /// exists, or the personnel component is unavailable.
    /// </summary>
    private object ExecuteOnServer(string chuid, CoreApplicationServer appserver)
    {
      if (appserver.Status != ApplicationServerStatus.Online)
      {
        return null;
      }

      if (!appserver.SameVersion())
      {
        return null;
      }

      DataServiceCollection collection = null;
      // Inside this context the query goes to this server, not to the default connection.
      using (new ContextActivator<IRouterSwitchContext>(new ExplicitRouterSwitchContext(appserver)))
      {
        CollectionOptions options = default(CollectionOptions);
        collection = ClientServerConnection.Instance.FindCollection(typeof(Credential), "CHUID = ?", new object[] { chuid }, new string[] { "PersonnelID", "PartitionID" }, options) as DataServiceCollection;
      }
      if (collection == null)
      {
        return null;
      }
      int personnelID = 0;

      // Several credentials can share a CHUID on a master server, so rows are tried in order. The
      // first is the first row whose partition lies within RangeStart..RangeEnd inclusive, then
      // the first whose partition this client's own server is responsible for, then row 0. For
      // example, partitions 5 and 12 with range 10–20 pick the row with partition 12.
      if (appserver.IsMasterApplicationServer && collection.Count > 1)
      {
        foreach (System.Data.DataRow row in collection.DataTable.Rows)
        {
          int partitionID = (int)row["PartitionID"];
          if (partitionID >= appserver.RangeStart && partitionID <= appserver.RangeEnd)
          {
            personnelID = (int)row["PersonnelID"];
            break;
          }
        }

        // personnelID stays 0 while no row has matched.
        if (personnelID == 0)
        { 
          foreach (System.Data.DataRow row in collection.DataTable.Rows)
          {
            int partitionID = (int)row["PartitionID"];
            if (ApplicationServerClient.Instance.ApplicationServer.HasPartitionResponsibility(partitionID))
            {
              personnelID = (int)row["PersonnelID"];
              break;
            }
          }
        }

        if (personnelID == 0)
        {
          personnelID = (int)collection.DataTable.Rows[0]["PersonnelID"];
        }

        collection.Dispose();
      }
      else 
      {
        // This branch covers non-master servers and master servers with zero or one row; anything
        // but exactly one match skips the server.
        if (collection.Count != 1)
        {
          collection.Dispose();
          return null;
        }

        personnelID = (int)collection.DataTable.Rows[0]["PersonnelID"];
        collection.Dispose();
      }

      // Open Personnel in Editing Mode
      IClientComponent personnelComponent = ClientComponentsManager.GetComponent(typeof(Personnel));
      if (personnelComponent != null)
      {
        ExecutorEventArgs e = new ExecutorEventArgs();
        e.ModelessForm = true; // Don't Block this program
        e.SaveObjectOnClose = true; // Save when the person closes the form

        // Set the personnel objectkeys so that the right person is opened up for editing
        personnelComponent.DataObjectKeys.Add(new ObjectKey(typeof(Personnel), personnelID));
        // The key is appended to the component's existing key list rather than replacing it.
        personnelComponent.DataObjects.Clear();
        // The edit verb runs under the same server context as the lookup, so it acts on that
        // server's personnel object.
        using (new ContextActivator<IRouterSwitchContext>(new ExplicitRouterSwitchContext(appserver)))
        {
          return personnelComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", e);
        }
      }

      return null;
    }
    public override object Execute(EventArgs args)
    {
      // Needs exactly one selected key, the same condition ShowOnContextMenu checks.
      if (this.ClientComponent.DataObjectKeys.Count != 1)
      {
        return false;
      }

      ObjectKey key = this.ClientComponent.DataObjectKeys[0] as ObjectKey;
      ICredential credential = null;
      credential = ClientServerConnection.Instance.FindObject(key, false) as ICredential;
      if (credential == null)
      {
        return null;
      }

      int positionOffsetX = 0;
      // ToArray copies the server list before the loop begins.
      foreach (DataServiceObject dataServiceObject in ApplicationServerClient.Instance.ApplicationServers.ToArray())
      {
        CoreApplicationServer appserver = (CoreApplicationServer)dataServiceObject;
        FormTemplate form = ExecuteOnServer(credential.CHUID, appserver) as FormTemplate;
        if (form != null)
        {
          // The offset advances only for servers that actually produced a form.
          form.AdjustForm(appserver.Name, positionOffsetX++);
        }
      }

      return null;
    }
    public override string DisplayName 
    {
      get 
      {
        return LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EditPersonnelWithCHUID;
      }
    }

    public override bool ShowOnContextMenu
    {
      get
      {
        if (this.ClientComponent.DataObjectKeys.Count != 1)
        {
          return false;
        }

        // The verb is hidden when only one server is present.
        if (!ApplicationServerClient.Instance.IsMultiServerEnvironment)
        {
          return false;
        }

        return true;
      }
    }
    public override bool Separator
    {
      get
      {
        return true;
      }
    }

  }
}
