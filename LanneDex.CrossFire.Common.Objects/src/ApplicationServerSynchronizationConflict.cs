/*
 * Exposes the application server's synchronization conflicts as a searchable, read-only entity
 * that is backed by the ApplicationServerSynchronizationConflictsView view. Each property simply
 * returns the value held by the SynchronizationConflict base class. The attributes placed here
 * decide how each value is stored, searched, shown and converted in the client. No setters are
 * declared in this class, so records of this type are only read. ConflictObjectTypeName turns the
 * stored type id into a Type, which gives searches and lookups a readable type column.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data;
    using System.Runtime.Serialization;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using System.Globalization;
    using LanneDex.CrossFire.Common.Objects.Properties;


    /// <summary>
    /// Entity class, describing Application Server Synchronization Conflict.
    /// </summary>
    [ClassDescription(typeof(ApplicationServerSynchronizationConflict), "ApplicationServerSynchronizationConflictDescription")]
    [UserSelectable(UserSelectableParams.ALL, SupportedByStandalone = false)]
    [LookUpID("ConflictObjectTypeName", "ConflictObjectType", false, IsUserSelectable=true, IsImportable = false, IsExportable = false)]
    [PersistentClass("ApplicationServerSynchronizationConflictsView", false)]
    [DefaultSelectionColumns("ConflictDateTime,ConflictObjectID,ConflictObjectTypeName,ConflictObjectName,CurrentDirection,ErrorText,ConflictType", CanBeLive=false)]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [ConfigurableClass(IsGroupable = false)]
    public class ApplicationServerSynchronizationConflict : SynchronizationConflict
    {
        /// <summary>
        /// Class Constructor
        /// </summary>
        public ApplicationServerSynchronizationConflict()
        {
        }

        #region Database Properties

        /// <summary>
        /// Object identifier of the object in conflict.
        /// </summary>
        [UserSelectable(UserSelectableParams.FOR_SEARCHING)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof(ApplicationServerSynchronizationConflict), "ConflictObjectIDToolTipText")]
        public override int ConflictObjectID
        {
            // Only a getter is given, so this override makes the conflicting object's ID
            // searchable without letting callers assign it.
            get
            {
                return base.ConflictObjectID;
            }
        }

        /// <summary>
        /// Type of the conflict.
        /// </summary>
        [UserSelectable(UserSelectableParams.FOR_SEARCHING)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = true)]
        [ToolTipText(typeof(ApplicationServerSynchronizationConflict), "ConflictTypeToolTipText")]
        public override SynchronizationConflictType ConflictType
        {
            // The value comes from the base class unchanged. The ComboBox control with QuickSearch
            // enabled offers the enum values of SynchronizationConflictType as search choices.
            get
            {
                // Uses the base value so that filtering on ConflictType matches the stored
                // conflict type.
                return base.ConflictType;
            }
        }

        /// <summary>
        /// Date and time of the conflict.
        /// </summary>
        [UserSelectable(UserSelectableParams.FOR_SEARCHING)]
        [PersistentProperty("ConflictDateTime", DbType.DateTime, IsIndex = false, Nullable = false, DateTimeKind = System.DateTimeKind.Utc)]
        [DynamicView(typeof(ApplicationServerSynchronizationConflict), DynamicViewColumnType.DynamicViewDateTime, "G", DateTimeKind = System.DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        [ToolTipText(typeof(ApplicationServerSynchronizationConflict), "ConflictDateTimeToolTipText")]
        public DateTime ConflictDateTime { get { return base.ConflictDateTime; } }

        /// <summary>
        /// Mapped to a nullable ConflictFirstDateTime column that is stored as UTC and shown in
        /// local time through the "G" format. The property type is a non-nullable DateTime, so the
        /// base class decides what a missing value looks like.
        /// </summary>
        [UserSelectable(UserSelectableParams.FOR_SEARCHING)]
        [PersistentProperty("ConflictFirstDateTime", DbType.DateTime, IsIndex = false, Nullable = true, DateTimeKind = System.DateTimeKind.Utc)]
        [DynamicView(typeof(ApplicationServerSynchronizationConflict), DynamicViewColumnType.DynamicViewDateTime, "G", DateTimeKind = System.DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        [ToolTipText(typeof(ApplicationServerSynchronizationConflict), "ConflictFirstDateTimeToolTipText")]
        public DateTime ConflictFirstDateTime { get { return base.ConflictFirstDateTime; } }

        /// <summary>
        /// Name of the object in conflict.
        ///</summary>
        [UserSelectable(UserSelectableParams.FOR_SEARCHING)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof(ApplicationServerSynchronizationConflict), "ConflictObjectNameToolTipText")]
        public string ConflictObjectName
        {
            // The name of the object in conflict is read from the base class. It is listed in
            // DefaultSelectionColumns, so it appears in the default result grid.
            get
            {
                return base.ConflictObjectName;
            }
        }

        /// <summary>
        /// Direction of the current data flow.
        /// </summary>
        [UserSelectable(UserSelectableParams.FOR_SEARCHING)]
        [DynamicView(typeof(ApplicationServerSynchronizationConflict), DynamicViewColumnType.DynamicViewEnumText)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = true)]
        [SimpleQueryValueAdapter(PersistentPropertyName = "CurrentDirection", PropertyTypeName = "LanneDex.CrossFire.Common.Objects.CurrentDirectionRuntimeEnum")]
        [ToolTipText(typeof(ApplicationServerSynchronizationConflict), "CurrentDirectionToolTipText")]
        public string CurrentDirection
        {
            // The value is held as a string, and SimpleQueryValueAdapter maps queries on it to
            // CurrentDirectionRuntimeEnum. This lets the combo box filter by enum names while the
            // persisted CurrentDirection column is queried.
            get
            {
                return base.CurrentDirection;
            }
        }

        /// <summary>
        /// Content of the error text.
        /// </summary>
        [UserSelectable(UserSelectableParams.FOR_SEARCHING)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof(ApplicationServerSynchronizationConflict), "ErrorTextToolTipText")]
        public string ErrorText
        {
            // The error text is searchable through a plain TextBox but is not part of quick
            // search.
            get
            {
                return base.ErrorText;
            }
        }

        /// <summary>
        /// Gets the type of the object in conflict.
        /// </summary>
        [PropertyCacheEnabled("ConflictObjectType")]
        [UserSelectable(UserSelectableParams.FOR_SEARCHING)]
        public Type ConflictObjectTypeName
        {
            // PropertyCacheEnabled keys this property to ConflictObjectType, and the class-level
            // LookUpID pairs ConflictObjectTypeName with ConflictObjectType. Together they let
            // searches on the readable type go through the stored id.
            get
            {
                // TypeManager.Instance resolves the stored type id to a Type on each read.
                // Whatever the indexer returns for an unknown id is passed back to the caller as
                // is.
                return TypeManager.Instance[this.ConflictObjectType];
            }
        }

        #endregion


        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current <see cref="Object"/>.
        /// </returns>
        public override string ToString()
        {
            // Returns the same localized class description, in the current UI culture, for every
            // instance. No conflict-specific data is included, so two conflicts cannot be told
            // apart by their ToString output.
            return string.Format(
                CultureInfo.CurrentUICulture,
                Resources.ApplicationServerSynchronizationConflictDescription);
        }
    }

}
