/*
 * Defines seven SetProperty actions whose constructors fill in a property name, an enum member's
 * integer as invariant-culture text, and a client action type name. One writes
 * IStarDatabaseBackupStatus.Enable to DatabaseBackupStatus. The other six form enable and disable
 * pairs for RTEEnableStatus, LockTamperAlarmsEnableStatus and LockUnsecuredAlarmsEnableStatus, and
 * all of them draw their values from AdvancedDoorAlarmStatus.
 */
using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// BackupIStarDatabase implements no interfaces beyond its base, and this file has no matching
    /// disable action for DatabaseBackupStatus.
    /// </summary>
    [Serializable]
    public class BackupIStarDatabase : SetProperty
    {
        public BackupIStarDatabase()
        {
            Property = "DatabaseBackupStatus";
            // Enum.Parse on the member's own name returns that member, so the result is its
            // underlying integer; if Enable were backed by 1, Value would be "1".
            int enabled = Convert.ToInt32(Enum.Parse(typeof(IStarDatabaseBackupStatus), IStarDatabaseBackupStatus.Enable.ToString()), CultureInfo.InvariantCulture);
            Value = enabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.BackupIStarDatabase";
        }
    }

    /// <summary>
    /// Of the seven, only DisableRTECommand implements IServerTargetAction; EnableRTECommand lists
    /// ICauseListAction alone.
    /// </summary>
    [Serializable]
    public class DisableRTECommand : SetProperty, IServerTargetAction, ICauseListAction
    {
        public DisableRTECommand()
        {
            Property = "RTEEnableStatus";
            // Three different properties share AdvancedDoorAlarmStatus, so its Enable and Disable
            // members give the same integer text to each; changing those members shifts all six
            // values at once.
            int value = Convert.ToInt32(Enum.Parse(typeof(AdvancedDoorAlarmStatus), AdvancedDoorAlarmStatus.Disable.ToString()), CultureInfo.InvariantCulture);
            Value = value.ToString(CultureInfo.InvariantCulture);
            // The client type name drops the Command suffix, so it does not mirror the class name;
            // the same holds for every Command class in this file.
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DisableRTE";
        }
    }

    [Serializable]
    public class EnableRTECommand : SetProperty, ICauseListAction
    {
        public EnableRTECommand()
        {
            Property = "RTEEnableStatus";
            int enabled = Convert.ToInt32(Enum.Parse(typeof(AdvancedDoorAlarmStatus), AdvancedDoorAlarmStatus.Enable.ToString()), CultureInfo.InvariantCulture);
            Value = enabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.EnableRTE";
        }
    }

    [Serializable]
    public class EnableLockTamperAlarmsCommand : SetProperty, ICauseListAction
    {
        public EnableLockTamperAlarmsCommand()
        {
            // Tamper pair: the property is LockTamperAlarmsEnableStatus, with the value from
            // AdvancedDoorAlarmStatus.Enable here and Disable in the class below.
            Property = "LockTamperAlarmsEnableStatus";
            int enabled = Convert.ToInt32(Enum.Parse(typeof(AdvancedDoorAlarmStatus), AdvancedDoorAlarmStatus.Enable.ToString()), CultureInfo.InvariantCulture);
            Value = enabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.EnableLockTamperAlarms";
        }
    }

    [Serializable]
    public class DisableLockTamperAlarmsCommand : SetProperty, ICauseListAction
    {
        public DisableLockTamperAlarmsCommand()
        {
            Property = "LockTamperAlarmsEnableStatus";
            int disabled = Convert.ToInt32(Enum.Parse(typeof(AdvancedDoorAlarmStatus), AdvancedDoorAlarmStatus.Disable.ToString()), CultureInfo.InvariantCulture);
            Value = disabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DisableLockTamperAlarms";
        }
    }

    [Serializable]
    public class EnableLockUnsecuredAlarmsCommand : SetProperty, ICauseListAction
    {
        public EnableLockUnsecuredAlarmsCommand()
        {
            // The unsecured pair follows the same pattern on LockUnsecuredAlarmsEnableStatus.
            Property = "LockUnsecuredAlarmsEnableStatus";
            int enabled = Convert.ToInt32(Enum.Parse(typeof(AdvancedDoorAlarmStatus), AdvancedDoorAlarmStatus.Enable.ToString()), CultureInfo.InvariantCulture);
            Value = enabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.EnableLockUnsecuredAlarms";
        }
    }

    [Serializable]
    public class DisableLockUnsecuredAlarmsCommand : SetProperty, ICauseListAction
    {
        public DisableLockUnsecuredAlarmsCommand()
        {
            Property = "LockUnsecuredAlarmsEnableStatus";
            int disabled = Convert.ToInt32(Enum.Parse(typeof(AdvancedDoorAlarmStatus), AdvancedDoorAlarmStatus.Disable.ToString()), CultureInfo.InvariantCulture);
            Value = disabled.ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.NextGen.Client.Actions.DisableLockUnsecuredAlarms";
        }
    }
}
