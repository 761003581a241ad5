/*
 * Defines four door actions that fill in the inherited SetProperty members in their constructors:
 * the name of the property to write, an enum member's integer as invariant-culture text, and a
 * client action type name. Two pairs write RandomScreeningStatus and ControlledAccessStatus, and
 * each pair writes opposite members of one enum.
 */
using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    [Serializable]
    public class EnableRandomScreeningOnDoor : SetProperty, IMomentaryAction, ICauseListAction
    {
        public EnableRandomScreeningOnDoor()
        {
            Property = "RandomScreeningStatus";
            // Stores the integer of RandomScreeningStatus.Enabled as invariant-culture text, so the
            // string is the same on every locale.
            int enabled = Convert.ToInt32(Enum.Parse(typeof(RandomScreeningStatus), RandomScreeningStatus.Enabled.ToString()), CultureInfo.InvariantCulture);
            Value = enabled.ToString(CultureInfo.InvariantCulture);
            // ConfigurationType is plain text, so the compiler does not catch a rename of the
            // client type it names; the string has to be changed by hand.
            ConfigurationType = "LanneDex.NextGen.Client.Actions.EnableRandomScreening";
        }
    }

    [Serializable]
    public class DisableRandomScreeningOnDoor : SetProperty, IMomentaryAction, ICauseListAction
    {
        public DisableRandomScreeningOnDoor()
        {
            Property = "RandomScreeningStatus";
            // Enum.Parse on a member's own name returns that same member, so Convert.ToInt32
            // yields its underlying integer; a member backed by 2 would give Value "2".
            int disabled = Convert.ToInt32(Enum.Parse(typeof(RandomScreeningStatus), RandomScreeningStatus.Disabled.ToString()), CultureInfo.InvariantCulture);
            Value = disabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DisableRandomScreening";
        }
    }


    /// <summary>
    /// ControlAccess and UncontrolAccess implement ICauseListAction only, not IMomentaryAction as
    /// the random screening pair does, and take their values from ButtonControlledAccessStatus.
    /// </summary>
    [Serializable]
    public class ControlAccess : SetProperty, ICauseListAction
    {
        public ControlAccess()
        {
            Property = "ControlledAccessStatus";
            int enabled = Convert.ToInt32(Enum.Parse(typeof(ButtonControlledAccessStatus), ButtonControlledAccessStatus.ControlledAccess.ToString()), CultureInfo.InvariantCulture);
            Value = enabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.ControlAccess";
        }
    }

    [Serializable]
    public class UncontrolAccess : SetProperty, ICauseListAction
    {
        public UncontrolAccess()
        {
            Property = "ControlledAccessStatus";
            int disabled = Convert.ToInt32(Enum.Parse(typeof(ButtonControlledAccessStatus), ButtonControlledAccessStatus.UncontrolledAccess.ToString()), CultureInfo.InvariantCulture);
            Value = disabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.UncontrolAccess";
        }
    }
}
