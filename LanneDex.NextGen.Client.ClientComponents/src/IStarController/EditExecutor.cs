/*
 * Narrows the base Edit menu check when the client is authorized for multiple servers and
 * connected to the master server. It finds the application server responsible for the operator's
 * active partition. It then hides Edit if a different server is responsible for the partition of
 * the selected iStarController. Outside that mode, the base result stands unchanged.
 */
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
  public class EditExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor
  {
    public override bool ShowOnContextMenu
    {
      get
      {
        bool result = base.ShowOnContextMenu;
        if (result && ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
        {
          int activePartition = ClientComponentsManager.TheCurrentOperator.ActivePartition;
          CoreApplicationServer responsibleAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(activePartition);
          if (base.ClientComponent.DataObjectKeys != null)
          {
            foreach (ObjectKey objectKey in base.ClientComponent.DataObjectKeys)
            {
              if (objectKey.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.iStarController))
              {
                LanneDex.NextGen.Common.SecurityObjectDefinitions.IiStarController controller = ClientServerConnection.Instance.FindObject(objectKey, false) as LanneDex.NextGen.Common.SecurityObjectDefinitions.IiStarController;
                if (controller != null)
                {
                  CoreApplicationServer coreApplicationServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(controller.PartitionID);
                  // Servers are matched by ObjectID; for example, active partition 3 mapped to
                  // server A and controller partition 5 mapped to server B gives false.
                  if (responsibleAppServer.ObjectID != coreApplicationServer.ObjectID)
                  {
                    return false;
                  }
                }

                // Only the first iStarController key is checked; if its object is not found, the
                // base result is kept.
                return result;
              }
            }
          }

          // Reached when no selected key is an iStarController.
          return result;
        }

        return result;
      }
    }
  }
}
