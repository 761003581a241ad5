using System.Reflection;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using TORLEVO.Enterprise.Common.Services;
namespace LanneDex.NextGen.Client.ClientComponents.InputComponent
{
    //---------------------------------------------------------------------
    /// <summary>
    /// Input specific edit executor
    /// Limits edit capability when runnign in MES based on the currently selected Operator partion and the 
    /// object's Master Application Partition
    /// </summary>
    //---------------------------------------------------------------------
    public class EditExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor
    {
        public EditExecutor()
        {
        }
      
        /// <summary>
        /// if MES and partition selected in Operator is the object's Master Application server's partition give them the option to edit
        /// otherwise hide it.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            // Editing is restricted only on a master application server in an authorized
            // multi-server environment; elsewhere the base result stands.
            get
            {
                bool showOnContextMenu = base.ShowOnContextMenu;
                
                if (showOnContextMenu && ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized &&
                    ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    // have a look a see if the Apllication partition of the currently selected
                    // Operator's partition is equal to the Application Server's master partition
                    // if it is give them the opportunity to edit, otherwise hide the option as the selected OPerator's partition
                    // is not a listed authorized partition
                    int selectedOperatorPartitionID = ClientComponentsManager.TheCurrentOperator.ActivePartition;
                    // Server responsible for the operator's active partition; object servers are
                    // compared to it by ObjectID.
                    CoreApplicationServer masterAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(selectedOperatorPartitionID);
                    if (ClientComponent.DataObjectKeys != null)
                    {
                        foreach (ObjectKey objKey in ClientComponent.DataObjectKeys)
                        {
                            // Only the first Input key in the selection decides the result;
                            // non-Input keys are skipped.
                            if (typeof(Input).IsAssignableFrom(objKey.ClassType))
                            {
                                Input objectToEdit = ClientServerConnection.Instance.FindObject(objKey, false) as Input;
                                // An Input not found locally falls through and keeps the base
                                // result.
                                if (objectToEdit != null)
                                {
                                    // check if the passed object is one ofthe selected Operator's authorized partitions
                                    CoreApplicationServer objectMasterServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(objectToEdit.PartitionID);
                                    if (masterAppServer.ObjectID != objectMasterServer.ObjectID)
                                    {
                                        // An input owned by another partition's server hides Edit.
                                        return false;
                                    }
                                }
                                // Returns right after the first Input, so later selected inputs
                                // are never checked.
                                return showOnContextMenu;
                            }
                        }
                    }
                }
                return showOnContextMenu;
            }
        }   
    }
}
