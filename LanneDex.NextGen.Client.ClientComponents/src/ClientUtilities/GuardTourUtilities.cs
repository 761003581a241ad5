using System;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Client.Core;
using System.Windows.Forms;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using SelectionControl = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl;

namespace LanneDex.NextGen.Client.ClientComponents.ClientUtilities
{
    using GuardTour = LanneDex.NextGen.Common.SecurityObjects.GuardTour;
    /// <summary>
    /// Lets an operator add the current object as a stop on a guard tour picked from a list.
    /// </summary>
    public class GuardTourUtilities
    {
        public static object ExecuteAddToGuardTour(IExecutor addToGuardTourExecutor, IClientComponent clientComponent, EventArgs args)
        {
            GuardTour guardTour = null;
            //Make certain we can execute this 
            if (ClientComponentsManager.TheCurrentOperator.CanExecute(addToGuardTourExecutor) )
            {    
                // Use the first open form of the application as owner
                Form ownerForm = null;

                // Reads the first open form if there is one; ownerForm is not used later in this
                // method.
                if (Application.OpenForms.Count > 0)
                {
                    ownerForm = Application.OpenForms[0];
                }

                SelectionControl selCtrl = new SelectionControl();

                //Get all controllers that can go into a guardtour
                string whereClause = "Template = 0 ";

                selCtrl.ObjectsShown = true;
                selCtrl.EnableToolbar = true;
                selCtrl.EnableGroupButton = false;
                selCtrl.EnableObjectsButton = false;
                selCtrl.FormHelpProvider = new HelpProvider();
                selCtrl.FormErrorProvider = new ErrorProvider();
                selCtrl.MultiSelect = false;
                selCtrl.WhereClause = whereClause;
                selCtrl.SetCollectionArgs(null);

                DialogResult results = selCtrl.DoSelectionControl(typeof (GuardTour));
                ObjectKey objKey = null;

                if (DialogResult.OK == results)
                {  
                    //Assume first selected controller was selected.
                    // get the object and and it's name, etc
                    ListViewItem lvi = selCtrl[0];

                    //Extract tag - this should beobjkey within oblect identifier.
                    objKey = lvi.Tag as ObjectKey;

                    //Extract Text - feels like folly not to have this in object key - but
                    //display name and actual name are two different things
                    string guardTourStopName = lvi.Text;

                    // This is a little on a hack until we get an addendum to get rid of the Objkey table
                    int objId = (int)objKey.Values[0];
                    guardTour = ClientServerConnection.Instance.FindObject(typeof(GuardTour), "ObjectID = ?", new object[] { objId }, true) as GuardTour;

                    if (guardTour != null && clientComponent.DataObjectKeys != null)
                    {   // this addtoGuardTour request will have come from either ControllerV1320 or ControllerV1532(DNA Fusion Controllers) only
                        //Should this be Keys, could be Key in object identifier, but not sure why this is a list
                        guardTour.NewStopFromExecutorKey = (ObjectKey)clientComponent.DataObjectKeys[0];

                        //Check the stop does not already exist in the Guard Tour
                        bool stopFound = guardTour.CheckForDuplicateStop(guardTour.NewStopFromExecutorKey);
                        // A duplicate stop shows a message and ends without opening the editor.
                        if (stopFound)
                        {
                            MessageBox.Show(String.Format(Resources.StopAlreadyInTour, guardTour.Name));
                            return null;
                        }
                    }

                    //Is your object identifier an objectkey? based on when you fetch it., or is it an
                    // programattically xray identification thing used internally.
                    if (null != objKey && guardTour != null && null != guardTour.NewStopFromExecutorKey)
                    {          
                        //Find the client component associated with this objects type.
                        IClientComponent component = ClientComponentsManager.GetComponent(objKey.ClassType);
                        if (component != null)
                        {
                            component.DataObjectKeys.Add(objKey);
                            component.DataObjects.Add(guardTour);

                            return FormTemplate.DisplayEditForm(component, args);
                        }
                    }
                }
            }
            return null;
        }
    }
}
