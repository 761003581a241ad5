using System;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Base type for every system activity format, holding the tag names they share.
    /// JournalSystemActivity.FormatBaseType points here, so any format logged to that journal must
    /// derive from this class.
    /// </summary>
    public class SystemActivityFormat : CoreMessageFormatBase
    {

        #region CrossFire Methods
        /// <summary>
        /// Tag Storage for Log Message Only - do not store in database
        /// </summary>
        public const string TAG_Sys_ActivityCode = "ActivityCode";
        /// <summary>
        /// Tag Storage for Log Message Only - do not store in database
        /// </summary>
        public const string TAG_Sys_NodeName = "NodeName";
        /// <summary>
        /// Tag Storage for Log Message Only - do not store in database
        /// </summary>
        public const string TAG_Sys_MacName = "MacName";
        /// <summary>
        /// Tag Storage for Log Message Only - do not store in database
        /// </summary>
        public const string TAG_Sys_MethodCode = "MethodCode";
        /// <summary>
        /// Tag Storage for Log Message Only - do not store in database
        /// </summary>
        public const string TAG_Sys_ActivityText = "ActivityText";

        /// <summary>
        /// Volume Name
        /// </summary>
        public const string TAG_Volume_Name = "VolumeName";

        /// <summary>
        /// Volume Status
        /// </summary>
        public const string TAG_Volume_Status = "VolumeStatus";

        /// <summary>
        /// Journal Task Type
        /// </summary>
        public const string TAG_Journal_Task_Type = "JournalTaskType";

        #endregion
    }
}
