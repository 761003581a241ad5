namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System;

    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    #region Class DSOValidation
    /// <summary>
    /// Validation class for DSO class instances
    /// </summary>
    public class DSOValidation : IValidationInterface
    {
        #region Methods
        #region Method ValidControllerMatch

        /// <summary>
        /// Test to see if the dso (command/action) is attached to the proper controller
        /// </summary>
        /// <param name="dso">DataServiceObject to be tested</param>
        /// <param name="controllerClassType">the valid type of the controller this action should belong to</param>
        /// <returns>false if the type mistmatches the controller assigned to it</returns>
        public Boolean ValidControllerMatch(DataServiceObject dso, Type controllerClassType)
        {
            IActionItem itemObject = dso as IActionItem;

            if (itemObject != null && itemObject.TargetType != null)
            {
                // The target is looked up by type and id. A missing target, a null target type or
                // a null controllerClassType all produce false.
                DataServiceObject TargetDso = ClientServerConnection.Instance.FindObject(itemObject.TargetType, itemObject.TargetID, false) as DataServiceObject;

                if (TargetDso != null && controllerClassType != null)
                {
                    if (TargetDso is IControllerReference)
                    {
                        // Exact Type equality is required, so a subclass of controllerClassType
                        // does not match.
                        if (((IControllerReference)TargetDso).ControllerClassType == controllerClassType)
                        {
                            return true;
                        }
                    }
                    else         // not all target object have controller. ReportDef has no controller so just return true.
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion Method ValidControllerMatch

        #endregion Methods
    }
    #endregion Class DSOValidation
}
