using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.Shared
{
    /// <summary>
    /// Journal message type for a device's activity (a door service router's download progress):
    /// the entry names the device and carries its JournalLogDeviceActivityCode, whose low 16 bits
    /// pick the format.
    /// </summary>
    public class DeviceActivity : JournalLogTypeBase
    {
        public override Type FormatBaseType
        {
            get { return typeof(DeviceActivityFormat); }
        }

        public override string Name
        {
            get { return GetType().Name; }
        }
    }

    /// <summary>
    /// A device activity: the device's name and its translated activity code.
    /// </summary>
    public class DeviceActivityFormat : MessageFormatBase
    {
        public override string FormatKey
        {
            get { return "DeviceActivityFormat"; }
        }

        public override string DefaultFormatString
        {
            get { return "'{0}' {1}"; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new[]
                {
                    new FormatTagData(TAG_PrimaryObjectName, LogFormatTranslationOptions.None),
                    new FormatTagData(JournalXmlTagDeviceActivity.DeviceJournalCode.ToString(), LogFormatTranslationOptions.Enum),
                };
            }
        }
    }

    /// <summary>The download's begin, end and start entries, by the low bits of their codes.</summary>
    public class DeviceActivityDownloadBeginFormat : DeviceActivityFormat
    {
        public override int MessageId { get { return unchecked((short)JournalLogDeviceActivityCode.DownloadStarted); } }
    }

    public class DeviceActivityDownloadEndFormat : DeviceActivityFormat
    {
        public override int MessageId { get { return unchecked((short)JournalLogDeviceActivityCode.DownloadCompleted); } }
    }

    public class DeviceActivityDownloadStartFormat : DeviceActivityFormat
    {
        public override int MessageId { get { return unchecked((short)JournalLogDeviceActivityCode.DownloadStarted); } }
    }
}
