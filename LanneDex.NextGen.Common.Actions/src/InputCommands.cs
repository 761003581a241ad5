/*
 * Defines two input actions, disarm and shunt. Each sets a different status property to the
 * underlying integer of one enum member, written as decimal text, along with a fixed
 * ConfigurationType name. Neither class has an ActionFilter attribute.
 */
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using System;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    [Serializable]
    public class DisarmInput : SetProperty, ICauseListAction, ITargetAction
    {
        public DisarmInput()
        {
            Property = "ArmedStatus";

            // Round-tripping the member through its own name gives back the same member, so the
            // stored text is just that member's number.
            int nInputArmedStatus = Convert.ToInt32(Enum.Parse(typeof(InputArmedStatus), InputArmedStatus.Disarmed.ToString()));
            Value = nInputArmedStatus.ToString();

            ConfigurationType = "LanneDex.NextGen.Client.Actions.DisarmInput";
        }
    }

    [Serializable]
    public class ShuntInput : SetProperty, ICauseListAction, ITargetAction
    {
        public ShuntInput()
        {
            Property = "ShuntedStatus";

            int nInputShuntedStatus = Convert.ToInt32(Enum.Parse(typeof(InputShuntedStatus), InputShuntedStatus.Shunted.ToString()));
            Value = nInputShuntedStatus.ToString();

            ConfigurationType = "LanneDex.NextGen.Client.Actions.ShuntInput";
        }
    }
}
