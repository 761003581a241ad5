namespace LanneDex.CrossFire.Common.Interfaces
{
    using System;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// Checks that an object (an action item's target) suits the controller class of the event
    /// that holds it.
    /// </summary>
    public interface IValidationInterface
    {
        bool ValidControllerMatch(DataServiceObject dso, Type controllerClassType);
    }
}
