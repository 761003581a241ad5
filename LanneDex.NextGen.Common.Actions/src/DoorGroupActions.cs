/*
 * Defines sixteen door actions, each a SetProperty whose constructor writes one DoorLinkModes
 * member, as invariant-culture integer text, to the DoorLinkModes property and names a matching
 * client action type. Eight cover the normal track: lock, unlock, and enable or disable of the
 * entrance reader, exit reader and request-exit. The other eight use the Reverse-prefixed members
 * for the same operations. Every class carries ActionFilter(ActionFilterTypes.Door), and none adds
 * an interface beyond its SetProperty base.
 */
using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Sets the door's DoorLinkModes property to the Lock mode. Like the other door link mode
    /// actions in this file, it is offered only where the ActionFilter allows door targets.
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.Door)]
    public class DoorLockTrack : SetProperty
    {
        public DoorLockTrack()
        {
            // All sixteen classes write this same property name text, so they differ only in Value
            // and ConfigurationType.
            Property = "DoorLinkModes";
            // Enum.Parse of Lock's own name returns Lock, so the result is that member's
            // underlying integer; because DoorLinkModes.Lock is a compiled member access, renaming
            // the member breaks the build rather than the parse.
            int lockenumber = Convert.ToInt32(Enum.Parse(typeof(DoorLinkModes), DoorLinkModes.Lock.ToString()), CultureInfo.InvariantCulture);
            // If Lock were backed by 4, Value would become "4" on any thread culture, since
            // ToString is given the invariant culture.
            Value = lockenumber.ToString(CultureInfo.InvariantCulture);
            // The client type name matches the class name, but as a string it is not tied to any
            // type by the compiler.
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorLockTrack";
        }
    }

    /// <summary>
    /// Writes the same DoorLinkModes property as DoorLockTrack; the two differ only in the member
    /// written, Unlock here.
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.Door)]
    public class DoorUnlockTrack : SetProperty
    {
        public DoorUnlockTrack()
        {
            Property = "DoorLinkModes";
            int unlockenumber = Convert.ToInt32(Enum.Parse(typeof(DoorLinkModes), DoorLinkModes.Unlock.ToString()), CultureInfo.InvariantCulture);
            Value = unlockenumber.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorUnlockTrack";
        }
    }

    /// <summary>
    /// Entrance-reader pair: this class writes EntranceReaderEnable and
    /// DoorEntranceReaderDisabledTrack writes EntranceReaderDisable, both into DoorLinkModes.
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.Door)]
    public class DoorEntranceReaderEnabledTrack : SetProperty
    {
        public DoorEntranceReaderEnabledTrack()
        {
            Property = "DoorLinkModes";
            int enabled = Convert.ToInt32(Enum.Parse(typeof(DoorLinkModes), DoorLinkModes.EntranceReaderEnable.ToString()), CultureInfo.InvariantCulture);
            Value = enabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorEntranceReaderEnabledTrack";
        }
    }

    [Serializable]
    [ActionFilter(ActionFilterTypes.Door)]
    public class DoorEntranceReaderDisabledTrack : SetProperty
    {
        public DoorEntranceReaderDisabledTrack()
        {
            Property = "DoorLinkModes";
            int disabled = Convert.ToInt32(Enum.Parse(typeof(DoorLinkModes), DoorLinkModes.EntranceReaderDisable.ToString()), CultureInfo.InvariantCulture);
            Value = disabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorEntranceReaderDisabledTrack";
        }
    }

    /// <summary>
    /// Exit-reader counterpart of the entrance-reader pair, writing ExitReaderEnable.
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.Door)]
    public class DoorExitReaderEnabledTrack : SetProperty
    {
        public DoorExitReaderEnabledTrack()
        {
            Property = "DoorLinkModes";
            // Convert.ToInt32 converts the enum value returned by Enum.Parse; it throws
            // OverflowException only if the underlying value does not fit in an int.
            int enabled = Convert.ToInt32(Enum.Parse(typeof(DoorLinkModes), DoorLinkModes.ExitReaderEnable.ToString()), CultureInfo.InvariantCulture);
            Value = enabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorExitReaderEnabledTrack";
        }
    }

    [Serializable]
    [ActionFilter(ActionFilterTypes.Door)]
    public class DoorExitReaderDisabledTrack : SetProperty
    {
        public DoorExitReaderDisabledTrack()
        {
            Property = "DoorLinkModes";
            int disabled = Convert.ToInt32(Enum.Parse(typeof(DoorLinkModes), DoorLinkModes.ExitReaderDisable.ToString()), CultureInfo.InvariantCulture);
            Value = disabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorExitReaderDisabledTrack";
        }
    }

    /// <summary>
    /// The class name says Rex, while the member written is RequestExitEnable; Rex appears only in
    /// the class and client type names.
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.Door)]
    public class DoorRexEnabledTrack : SetProperty
    {
        public DoorRexEnabledTrack()
        {
            Property = "DoorLinkModes";
            int enabled = Convert.ToInt32(Enum.Parse(typeof(DoorLinkModes), DoorLinkModes.RequestExitEnable.ToString()), CultureInfo.InvariantCulture);
            Value = enabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorRexEnabledTrack";
        }
    }

    /// <summary>
    /// Writes RequestExitDisable, the counterpart of DoorRexEnabledTrack.
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.Door)]
    public class DoorRexDisabledTrack : SetProperty
    {
        public DoorRexDisabledTrack()
        {
            Property = "DoorLinkModes";
            int disabled = Convert.ToInt32(Enum.Parse(typeof(DoorLinkModes), DoorLinkModes.RequestExitDisable.ToString()), CultureInfo.InvariantCulture);
            Value = disabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorRexDisabledTrack";
        }
    }

    /// <summary>
    /// First of the reverse track classes: the class name puts Reverse after Lock, while the enum
    /// member is ReverseLockEnable, so search by member name when tracing a value.
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.Door)]
    public class DoorLockReverseTrack : SetProperty
    {
        public DoorLockReverseTrack()
        {
            Property = "DoorLinkModes";
            int revLockEnum = Convert.ToInt32(Enum.Parse(typeof(DoorLinkModes), DoorLinkModes.ReverseLockEnable.ToString()), CultureInfo.InvariantCulture);
            Value = revLockEnum.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorLockReverseTrack";
        }
    }

    /// <summary>
    /// Writes ReverseUnlockEnable; in the normal track Unlock has no Enable suffix, but both
    /// reverse lock members carry one.
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.Door)]
    public class DoorUnlockReverseTrack : SetProperty
    {
        public DoorUnlockReverseTrack()
        {
            Property = "DoorLinkModes";
            int unlockRevEnum = Convert.ToInt32(Enum.Parse(typeof(DoorLinkModes), DoorLinkModes.ReverseUnlockEnable.ToString()), CultureInfo.InvariantCulture);
            Value = unlockRevEnum.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorUnlockReverseTrack";
        }
    }

    /// <summary>
    /// Reverse entrance-reader enable; the member is ReverseEntranceReaderEnable, while the class
    /// name places Reverse just before Track.
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.Door)]
    public class DoorEntranceReaderEnabledReverseTrack : SetProperty
    {
        public DoorEntranceReaderEnabledReverseTrack()
        {
            Property = "DoorLinkModes";
            int enabled = Convert.ToInt32(Enum.Parse(typeof(DoorLinkModes), DoorLinkModes.ReverseEntranceReaderEnable.ToString()), CultureInfo.InvariantCulture);
            Value = enabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorEntranceReaderEnabledReverseTrack";
        }
    }

    /// <summary>
    /// Pairs with the class above, writing ReverseEntranceReaderDisable into the same DoorLinkModes
    /// property.
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.Door)]
    public class DoorEntranceReaderDisabledReverseTrack : SetProperty
    {
        public DoorEntranceReaderDisabledReverseTrack()
        {
            Property = "DoorLinkModes";
            int disabled = Convert.ToInt32(Enum.Parse(typeof(DoorLinkModes), DoorLinkModes.ReverseEntranceReaderDisable.ToString()), CultureInfo.InvariantCulture);
            Value = disabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorEntranceReaderDisabledReverseTrack";
        }
    }

    /// <summary>
    /// Reverse exit-reader enable, taken from ReverseExitReaderEnable.
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.Door)]
    public class DoorExitReaderEnabledReverseTrack : SetProperty
    {
        public DoorExitReaderEnabledReverseTrack()
        {
            Property = "DoorLinkModes";
            int enabled = Convert.ToInt32(Enum.Parse(typeof(DoorLinkModes), DoorLinkModes.ReverseExitReaderEnable.ToString()), CultureInfo.InvariantCulture);
            Value = enabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorExitReaderEnabledReverseTrack";
        }
    }

    /// <summary>
    /// Writes ReverseExitReaderDisable; its client type name repeats the class name unchanged.
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.Door)]
    public class DoorExitReaderDisabledReverseTrack : SetProperty
    {
        public DoorExitReaderDisabledReverseTrack()
        {
            Property = "DoorLinkModes";
            int disabled = Convert.ToInt32(Enum.Parse(typeof(DoorLinkModes), DoorLinkModes.ReverseExitReaderDisable.ToString()), CultureInfo.InvariantCulture);
            Value = disabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorExitReaderDisabledReverseTrack";
        }
    }

    /// <summary>
    /// Like the normal Rex classes, this one writes a RequestExit member, here
    /// ReverseRequestExitEnable.
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.Door)]
    public class DoorRexEnabledReverseTrack : SetProperty
    {
        public DoorRexEnabledReverseTrack()
        {
            Property = "DoorLinkModes";
            int enabled = Convert.ToInt32(Enum.Parse(typeof(DoorLinkModes), DoorLinkModes.ReverseRequestExitEnable.ToString()), CultureInfo.InvariantCulture);
            Value = enabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorRexEnabledReverseTrack";
        }
    }

    /// <summary>
    /// Last of the sixteen; writes ReverseRequestExitDisable and closes the reverse request-exit
    /// pair.
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.Door)]
    public class DoorRexDisabledReverseTrack : SetProperty
    {
        public DoorRexDisabledReverseTrack()
        {
            Property = "DoorLinkModes";
            int disabled = Convert.ToInt32(Enum.Parse(typeof(DoorLinkModes), DoorLinkModes.ReverseRequestExitDisable.ToString()), CultureInfo.InvariantCulture);
            Value = disabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DoorRexDisabledReverseTrack";
        }
    }
}
