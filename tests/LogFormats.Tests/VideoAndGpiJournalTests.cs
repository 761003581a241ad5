using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using CalmeLio.Common.VideoEdge4.Common;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.JournalDbObjects;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.GPI.JournalMessage;
using LanneDex.CrossFire.Video.JournalMessage;
using Xunit;

namespace LogFormats.Tests
{
    /// <summary>
    /// The journal types of the video recorder (028), general purpose interface (099) and video
    /// alarm (103) parts, rendered by the journal's renderer, and the checks the journal database
    /// objects (084) make before a save.
    /// </summary>
    public class VideoAndGpiJournalTests
    {
        static VideoAndGpiJournalTests()
        {
            // as the program starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        /// <summary>
        /// A journal entry names its log type and the object id of its format; the renderer finds
        /// the format through the log type and reads its sentence in that format's own resources.
        /// The recorder's type goes by its class name; its driver formats share the id 5540 and
        /// are told apart by the log type (SystemActivity, SystemError) their base class joins.
        /// </summary>
        [Fact]
        public void RecorderEntriesReadAsSentencesWithTheEntrysValues()
        {
            CultureInfo c = CultureInfo.InvariantCulture;

            Assert.Equal("NetVideo Activity: camera dry contact alarm started on VideoEdge4.0 Video Camera 'Lobby Cam'.",
                JournalMessageFormats.Format("NVR4DeviceActivity", 7, new object[] { "Lobby Cam", "BeginDryContact" }, c));
            Assert.Equal("System Activity: VideoEdge4.0 Integration driver Started on computer 'SRV01'.",
                JournalMessageFormats.Format("SystemActivity", 5540, new object[] { "Started", "SRV01" }, c));
            Assert.Equal("VideoEdge4.0 Integration driver Started error: no disk on computer 'SRV01'.",
                JournalMessageFormats.Format("SystemError", 5540, new object[] { "Started", "no disk", "SRV01" }, c));
        }

        [Fact]
        public void GeneralPurposeInterfaceEntriesReadAsSentencesWithTheEntrysValues()
        {
            Assert.Equal("'GPI 1' Port 2 GeneralPurposeInterfaceStarted.",
                JournalMessageFormats.Format(typeof(GeneralPurposeInterfaceActivity).FullName, 3, new object[] { "GPI 1", "Port 2", "GeneralPurposeInterfaceStarted" }, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void VideoAlarmAndStateEntriesReadAsSentencesWithTheEntrysValues()
        {
            CultureInfo c = CultureInfo.InvariantCulture;

            Assert.Equal("Motion alert 'Door' begun for Camera 'Lobby Cam' on Server 'NVR 1' with reason 'forced'.",
                JournalMessageFormats.Format(typeof(JournalVideoAlarm).FullName, 10012, new object[] { "Camera", "Lobby Cam", "Server", "NVR 1", "Motion", "Door", "forced" }, c));
            Assert.Equal("Camera 'Lobby Cam' on Server 'NVR 1' Online",
                JournalMessageFormats.Format(typeof(JournalStateChange).FullName, 11006, new object[] { "Camera", "Lobby Cam", "Server", "NVR 1", "Online" }, c));
        }

        /// <summary>
        /// A log type keeps the first format it finds for an id, so each format must have an id
        /// of its own; its key must give a sentence in its resources (not the key itself) that
        /// names no placeholder beyond its tags (the renderer passes one value a tag). The recorder's
        /// message-format enum is kept in step with its formats' ids.
        /// </summary>
        [Fact]
        public void EachFormatIsFoundUnderItsOwnIdWithItsKeyAndFitsItsTags()
        {
            foreach (Type logTypeClass in new[] { typeof(NVR4DeviceActivity), typeof(GeneralPurposeInterfaceActivity), typeof(JournalVideoAlarm), typeof(JournalStateChange) })
            {
                var logType = (MessageTypeBase)Activator.CreateInstance(logTypeClass);
                Type[] formatTypes = TypeManager.Instance.FindTypesByBase(logType.FormatBaseType);
                Assert.NotEmpty(formatTypes);
                foreach (Type formatType in formatTypes)
                {
                    var format = (MessageFormatBase)Activator.CreateInstance(formatType);
                    Assert.IsType(formatType, logType.FormatDataFromID(format.ObjectID));
                    var resources = new ResourceManager(format.ResourceName, formatType.Assembly);
                    string text = resources.GetString(format.FormatKey, CultureInfo.InvariantCulture);
                    Assert.False(string.IsNullOrEmpty(text) || text == format.FormatKey, format.FormatKey);
                    string.Format(text, new object[format.MessageItemTags.Length]);
                }
            }

            var recorder = new NVR4DeviceActivity();
            foreach (string name in Enum.GetNames(typeof(DeviceActivityMessageFormats)))
            {
                int id = (int)Enum.Parse(typeof(DeviceActivityMessageFormats), name);
                Assert.EndsWith(name, recorder.FormatDataFromMessageID(id).GetType().Name);
            }
        }

        // DataServiceObject.Validate as the persist step calls it before a save; the refusal's
        // message key, or null when the object may be saved.
        private static string Refusal(DataServiceObject journalObject, DataServiceLayerExceptionCode reason)
        {
            MethodInfo validate = journalObject.GetType().GetMethod("Validate", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(IDataServiceObject) }, null);
            try
            {
                validate.Invoke(journalObject, new object[] { null });
                return null;
            }
            catch (TargetInvocationException e)
            {
                DataServiceException refusal = Assert.IsType<DataServiceException>(e.InnerException);
                Assert.Equal(reason, refusal.ReasonCode);
                return refusal.ResourceId;
            }
        }

        [Fact]
        public void SignatureStatusIsSavedOnlyWithATarget()
        {
            var status = new JournalLogSignatureStatus();
            Assert.Equal("JournalSignatureStatusValidation", Refusal(status, DataServiceLayerExceptionCode.DSIException_ObjectValidationFailed));

            status.TargetObjectID = 1;
            Assert.Null(Refusal(status, DataServiceLayerExceptionCode.DSIException_ObjectValidationFailed));
        }

        /// <summary>
        /// Backup categories and message volumes refuse a text longer than its column before the
        /// database sees it; a text of the column's full size is saved.
        /// </summary>
        [Fact]
        public void BackupCategoryAndVolumeRefuseTextLongerThanItsColumn()
        {
            var category = new JournalLogBackupCategory { BackupFullPathName = new string('p', 256), LogType = new string('t', 300), Name = new string('n', 100) };
            Assert.Null(Refusal(category, DataServiceLayerExceptionCode.ValidationFailed));
            category.BackupFullPathName += "p";
            Assert.Equal("LogBackupCategoryValidation", Refusal(category, DataServiceLayerExceptionCode.ValidationFailed));

            var volume = new JournalLogMessageVolume { Name = new string('n', 100), LogType = new string('t', 300), GroupName = new string('g', 100) };
            Assert.Null(Refusal(volume, DataServiceLayerExceptionCode.ValidationFailed));
            volume.GroupName += "g";
            Assert.Equal("LogMessageVolumeValidation", Refusal(volume, DataServiceLayerExceptionCode.ValidationFailed));
        }
    }
}
