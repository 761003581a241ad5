/*
 * Defines the persisted Sound object, which holds an audio file's raw bytes along with its name,
 * description, partition, source path and load time. LoadSoundFile fills the content, path and
 * timestamp from disk, and the nested import helper attribute calls it when an import sets the
 * "SoundFilePath" value. Validate refuses to save a sound with no content. Delete first detaches
 * every ActionItem that targets this sound and then runs the base delete. Every property reads and
 * writes through the base indexer, and a missing value reads as a sentinel such as int.MinValue,
 * an empty string or PlatformValues.MinDate.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Actions;
using Partition = LanneDex.CrossFire.Common.Objects.Partition;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using IImportContext = LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportContext;
using ImportHelperPropertyAttribute = LanneDex.CrossFire.Common.DataServiceLayer.Import.ImportHelperPropertyAttribute;
using PropertyChangedEventArgs = LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// The private nested SoundFilePathHelperAttribute is applied to its own containing class, so
    /// imports of Sound recognise the extra "SoundFilePath" value.
    /// </summary>
    [Sound.SoundFilePathHelper]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.MasterOnly, ExistOnMAS = true, IsGroupable = false, IsMapable = false)]
    [PersistentClass("Sounds", false)]
    [Guid("44B95DFA-3A32-4CF8-9412-AD96690BEC05")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [ClassDescription(typeof(Sound), "SoundsDescription")]
    [DefaultSelectionColumns("Name,Description,SoundFileName")]
    [UserSelectable(UserSelectableParams.UserSelectable)]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    public class Sound : DataServiceObject, ISound
    {
        /// <summary>
        /// Return name
        /// </summary>
        public override string ToString()
        {
            // An unset name comes back as an empty string, not null, so ToString never returns
            // null.
            return Name;
        }

        /// <summary>
        /// The checks run in this order: null content is rejected first, then the local-only check
        /// runs, and base validation comes last. A zero-length array is not null and passes the
        /// content check.
        /// </summary>
        protected override void Validate()
        {
            if (this.SoundContent == null)
            {
                // "SoundContentCannotBeNull" is passed as a resource key together with the class
                // type, not as literal message text.
                var exception = new DataServiceException("SoundContentCannotBeNull", ClassType) { ReasonCode = DataServiceLayerExceptionCode.OperationFailed };
                throw exception;
            }

            AppServerValidationHelper.ValidateLocalOnlyObject(this);
        
            base.Validate();
        }

        protected override void Delete()
        {
            // Check if there are any action items associated with this sound
            string criteria = "TargetID = ? and TargetType = ?";
            // The arguments bind in order to the two '?' placeholders, so only action items whose
            // target is a Sound with this ObjectID match.
            object[] criteriaArgs = new object[] { ObjectID, typeof(Sound).FullName };

            // The 'as' cast yields null when the result is not an IDataServiceCollection, and the
            // cleanup is then skipped.
            var actionItems = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), criteria, criteriaArgs) as IDataServiceCollection;
            if (actionItems != null && actionItems.Count > 0)
            {
                // Remove the reference to this sound for all action items associated with it
                actionItems.LoadContainerOnEnumeration = false;
                // Items are enumerated as IActionItem so their TargetID can be written.
                foreach (IActionItem actionItem in actionItems)
                {
                    if (actionItem.TargetID == ObjectID)
                    {
                        // Zero replaces the id of the sound being deleted, so the action item no
                        // longer targets it.
                        actionItem.TargetID = 0;
                    }
                    // Every enumerated item is handed to this object's Container, including any
                    // whose TargetID did not match.
                    Container.Add(actionItem);
                }
                actionItems.Dispose();
            }

            // Base deletion runs only after the referencing action items have been handled.
            base.Delete();
        }

        protected override Object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties,
            bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Ids are converted only for field-level audits of "ObjectChanged" messages, and only
            // when both args and auditProperties are present. Otherwise the args reach the base
            // method untouched.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                // The args are passed by ref, so the base call below receives the rewritten array.
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        /// <summary>
        /// Loads sound content from file specified by the <paramref name="filePath"/> into new sound
        /// </summary>
        /// <param name="filePath">Sound file path</param>
        public void LoadSoundFile(string filePath)
        {
            // An empty message means the load succeeded. Each catch below sets a message, and that
            // triggers the throw after the try block.
            string message = "";
            string parameter = "";

            try
            {
                // Open the file and import the data
                using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    if (fileStream != null)
                    {
                        using (BinaryReader reader = new BinaryReader(fileStream))
                        {
                            if (reader != null)
                            {
                                // The buffer is sized from the stream length, and the whole file
                                // is read in a single Read call.
                                SoundContent = new byte[fileStream.Length];
                                // The time is taken in UTC, matching the column's DateTimeKind.Utc
                                // declaration.
                                SoundCreationDate = DateTime.UtcNow;
                                // The path is stored exactly as passed in, directory included, not
                                // just the file name.
                                SoundFileName = filePath;
                                reader.Read(SoundContent, 0, (int)fileStream.Length);
                            }
                        }
                    }
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                // A missing directory and a missing file both map to the same "DataFileNotFound"
                // key.
                message = "DataFileNotFound";
                parameter = ex.Message;
            }
            catch (FileNotFoundException ex)
            {
                message = "DataFileNotFound";
                parameter = ex.Message;
            }
            catch (FileLoadException ex)
            {
                message = "DataFileNotLoad";
                parameter = ex.Message;
            }
            catch (Exception ex)
            {
                // The general catch must come last, because C# rejects a specific catch placed
                // after one that already covers its type. Any other failure is reported as
                // "DataFileInvalid".
                message = "DataFileInvalid";
                parameter = ex.Message;
            }

            if (!String.IsNullOrEmpty(message))
            {
                // The arguments go to the message in a fixed order: the path first, then the
                // caught exception's text. For example, a missing "alarm.wav" throws
                // "DataFileNotFound" with ["alarm.wav", that exception's message].
                object[] oArgs = new object[2];
                oArgs[0] = filePath;
                oArgs[1] = parameter;
                var exception = new DataServiceException(message, typeof(Sound), oArgs) { ReasonCode = DataServiceLayerExceptionCode.OperationFailed };
                throw exception;
            }
        }

        /// <summary>
        /// This property is read-only because the value is generated on persist, and it reads as
        /// int.MinValue until then.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(Sound), "SoundObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object value = this["ObjectID"];
                return value != null ? (int)value : int.MinValue;
            }
        }

        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(Sound), "SoundGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object value = this["GUID"];
                // An unset GUID reads as Guid.Empty.
                return value != null ? (Guid)value : Guid.Empty;
            }
            set { this["GUID"] = value; }
        }

        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(Sound), "SoundLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAudit)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object value = this["LastModifiedByID"];
                // An unset value reads as int.MinValue, even though the column declares a default
                // of 1.
                return value != null ? (int)value : int.MinValue;
            }
            set { this["LastModifiedByID"] = value; }
        }

        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(ActionItem), "SoundLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAudit)]
        [DynamicView(typeof(Sound), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object value = this["LastModifiedTime"];
                return value != null ? (DateTime)value : PlatformValues.MinDate;
            }
            // The value is converted to UTC on write, and .NET treats a DateTime with Kind
            // Unspecified as local time during that conversion.
            set { this["LastModifiedTime"] = value.ToUniversalTime(); }
        }

        [PersistentProperty("Name", DbType.String, Size = 100, Nullable = false, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(Sound), "SoundNameToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAudit)]
        public virtual string Name
        {
            get
            {
                object value = this["Name"];
                // The column is non-nullable with at most 100 characters, and an unset value reads
                // as an empty string.
                return value != null ? (string)value : "";
            }
            set { this["Name"] = value; }
        }

        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(Sound), "SoundDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine", QuickSearch = true)]
        public virtual string Description
        {
            get
            {
                object value = this["Description"];
                return value != null ? (string)value : "";
            }
            set { this["Description"] = value; }
        }

        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = true)]
        [ToolTipText(typeof(Sound), "SoundPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object value = this["PartitionID"];
                // An unset partition reads as int.MinValue.
                return value != null ? (int)value : int.MinValue;
            }
            set { this["PartitionID"] = value; }
        }

        [PersistentProperty("SoundCreationDate", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(Sound), "SoundSoundCreationToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableNoDefault)]
        [Configurable(ConfigurableParams.ReadOnly)]
        [DynamicView(typeof(Sound), DynamicViewColumnType.Date, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime SoundCreationDate
        {
            get
            {
                object value = this["SoundCreationDate"];
                return value != null ? (DateTime)value : PlatformValues.MinDate;
            }
            // Unlike LastModifiedTime, the value is stored as given with no UTC conversion.
            // LoadSoundFile already supplies UtcNow.
            set { this["SoundCreationDate"] = value; }
        }

        [PersistentProperty("Sound", DbType.Binary, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(Sound), "SoundSoundContentToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoValue)]
        public virtual byte[] SoundContent
        {
            // There is no fallback here, so an unset value returns null, which Validate rejects
            // before save.
            get { return (byte[])this["SoundContent"]; }
            set { this["SoundContent"] = value; }
        }

        [PersistentProperty("SoundFileName", DbType.String, Nullable = false, Size = 300, IsIndex = true, DefaultValue = "")]
        [ToolTipText(typeof(DocumentBase), "SoundSoundFileNameFileToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public virtual string SoundFileName
        {
            get
            {
                object value = this["SoundFileName"];
                // The column holds up to 300 characters, and an unset value reads as an empty
                // string.
                return value != null ? (string)value : "";
            }
            set { this["SoundFileName"] = value; }
        }

        /// <summary>
        /// This attribute registers "SoundFilePath" as an import-only value, and it turns that
        /// value into file content instead of storing the path directly.
        /// </summary>
        private sealed class SoundFilePathHelperAttribute : ImportHelperPropertyAttribute
        {
            public SoundFilePathHelperAttribute()
                : base("SoundFilePath")
            {
            }
            public override void AssignValue(IImportContext context, IDataServiceObject targetObject, string value)
            {
                // A target that is not an ISound is ignored without error.
                var sound = targetObject as ISound;
                if (sound != null)
                {
                    // A failed load surfaces as the DataServiceException thrown by LoadSoundFile.
                    sound.LoadSoundFile(value);
                }
            }
        }
    }
}
