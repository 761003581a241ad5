/*
 * Defines an action whose constructor sets Property to ActiveStatus, sets Value to the text of
 * OutputStateStatus.Inactive's underlying integer, and sets a fixed ConfigurationType name. The
 * class carries no ActionFilter attribute.
 */
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using System;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    [Serializable]
    public class DeactivateOutput : SetProperty, ICauseListAction, ITargetAction
    {
        public DeactivateOutput()
        {
            Property = "ActiveStatus";

            int nOutputStateStatus = Convert.ToInt32(Enum.Parse(typeof(OutputStateStatus), OutputStateStatus.Inactive.ToString()));
            Value = nOutputStateStatus.ToString();

            ConfigurationType = "LanneDex.NextGen.Client.Actions.DeactivateOutput";
        }
    }
}
