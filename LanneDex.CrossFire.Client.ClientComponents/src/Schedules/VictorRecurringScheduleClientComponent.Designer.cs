using System;

namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
    [LanneDex.CrossFire.Client.Core.ClientComponent(typeof(LanneDex.CrossFire.Common.Objects.VictorRecurringSchedule), IconResourceName = "Schedule", ImageResourceName = "ScheduleInactive")]
    [LanneDex.CrossFire.Client.Core.PrivilegeClientComponent(false)]
    public sealed partial class VictorRecurringScheduleClientComponent : LanneDex.CrossFire.Client.ClientComponentsFramework.PlatformClientComponent
    {
        public VictorRecurringScheduleClientComponent()
        {
            XFTrace(System.Diagnostics.TraceLevel.Verbose, "In VictorRecurringScheduleClientComponent constructor");
        }
 
        public override void RegisterExecutors()
        {
            XFTrace(System.Diagnostics.TraceLevel.Verbose, "In VictorRecurringScheduleClientComponent RegisterExecutors");
            base.RegisterExecutors();
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
        }
        private static readonly LanneDex.CrossFire.Client.Core.ImageHolder _imageScheduleActive = new LanneDex.CrossFire.Client.Core.ImageHolder(() => LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.ScheduleActive);
        private static readonly LanneDex.CrossFire.Client.Core.ImageHolder _imageScheduleInactive = new LanneDex.CrossFire.Client.Core.ImageHolder(() => LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.ScheduleInactive);

        public override System.Drawing.Image StateImage(string stateCode)
        {
            int value = Convert.ToInt32(Enum.Parse(typeof(LanneDex.CrossFire.Common.Shared.JournalLogStateCode), stateCode), System.Globalization.CultureInfo.InvariantCulture);
            LanneDex.CrossFire.Common.Shared.JournalLogStateCode state = (LanneDex.CrossFire.Common.Shared.JournalLogStateCode)value;

            if (state == LanneDex.CrossFire.Common.Shared.JournalLogStateCode.Active)
            {
                return (System.Drawing.Image)_imageScheduleActive;
            }

            if (state == LanneDex.CrossFire.Common.Shared.JournalLogStateCode.Inactive)
            {
                return (System.Drawing.Image)_imageScheduleInactive;
            }

            return null;
        }

    }
}
