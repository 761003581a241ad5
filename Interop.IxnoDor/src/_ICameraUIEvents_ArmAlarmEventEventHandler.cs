/*
 * Handler signature matching _ICameraUIEvents.ArmAlarmEvent; ComVisible(false) hides it from COM.
 */
using System.Runtime.InteropServices;

namespace IxnoDor
{
    [ComVisible(false)]
    public delegate void _ICameraUIEvents_ArmAlarmEventEventHandler([In] int alarmNum, [In] bool arm, [In] short sPane);
}
