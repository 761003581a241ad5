/*
 * Configures an action that deactivates an event object. The constructor builds the common
 * DeactivateEvent action aimed at XFEvent. The Editor override attaches ObjectFilter to the
 * inherited SetPropertyControl, so the target picker's where clause can be narrowed according to
 * the controller of the dialog hosting the editor.
 */
using System.Linq;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.CrossFire.Client.Actions
{
    [System.Serializable]
    public class DeactivateEvent : SetPropertyActionBase, LanneDex.CrossFire.Common.Interfaces.IActionConfiguration
    {
        public DeactivateEvent():base()
        {

            //while configuring the action runtime locally
            LanneDex.CrossFire.Common.Actions.DeactivateEvent action = new LanneDex.CrossFire.Common.Actions.DeactivateEvent();

            action.TargetType = typeof (LanneDex.CrossFire.Common.Objects.XFEvent).FullName;
            action.ConfigurationType = typeof (DeactivateEvent).FullName;
            ActionObject = action;
                        
        }

        /// <summary>
        /// Returns the where clause unchanged in these cases: there is no hosting dialog or data
        /// object; ControllerType is 2 or 8; or ControllerClassType is null or names the
        /// iStarController class (compared case-insensitively). Otherwise it limits the selection
        /// to ControllerID &lt;= 0. For example, with ControllerType 5 and "Template != 1" the
        /// result is "Template != 1 AND ControllerID &lt;= 0".
        /// </summary>
        public string ObjectFilter(string whereClause)
        {
            //get the parent dialog
            IClientComponentControlBuilder parentForm = Editor.TopLevelControl as IClientComponentControlBuilder;
            if(parentForm != null && parentForm.DataObject != null)
            {
                LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject dso = parentForm.DataObject;
                if(dso.Property.Contains("ControllerType"))
                {
                    // A ControllerType that is present but not 2 or 8 falls through to the added
                    // filter. The ControllerClassType branch is tried only when ControllerType is
                    // absent.
                    int ctype = (int)dso.Property["ControllerType"];
                    if( ctype == 2 || ctype == 8)
                        return whereClause;     // no additional filters necessary;
                }
                else if(dso.Property.Contains("ControllerClassType"))
                {
                    System.Type ctype = dso.Property["ControllerClassType"] as System.Type;
                    if( ctype == null)
                        return whereClause;

                    if (string.Compare(ctype.FullName, "LanneDex.NextGen.Common.SecurityObjects.iStarController", true) == 0)
                        return whereClause;
                }


                // add the additional filter to the wherelclause
                if(string.IsNullOrEmpty(whereClause))
                {
                    whereClause = "ControllerID <= 0";  // the SQL 2005 does not like it when we send in ">-32768" as a where clause
                }
                else
                {
                    whereClause += " AND ControllerID <= 0";
                }
            }

            return whereClause;
        }

        public override System.Windows.Forms.Control Editor
        {
            get 
            {
                System.Windows.Forms.Control control = base.Editor;

                if (control != null)
                {
                    SetPropertyControl editor = control as SetPropertyControl;

                    // Hooks the filter only once, so repeated reads of Editor keep the filter
                    // already set on the cached control.
                    if (editor.ObjectFilter == null)
                    {
                        editor.ObjectFilter = this.ObjectFilter;
                    }
                }
                return control;
            }
        }


    }
}
